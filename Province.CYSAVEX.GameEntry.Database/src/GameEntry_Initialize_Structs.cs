/*
 * Reads per-game configuration switches for team members and athletes into two value-type
 * snapshots. Each constructor calls the matching GameConfigGlobal getter once per field, casting
 * integer switches to their enum types, and stores the results. Nothing is re-read later, so a
 * copy keeps the values it was built with until a new instance is constructed. Each struct has
 * three constructors, for WSConnection, OleDbConnection and WDOleDbConnection, which make the same
 * calls in the same order, and AGameID defaults to 0 when omitted.
 */
using System;
using Synelix.Database;
using Synelix.Framework;
using System.Data.OleDb;

using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
  /// <summary>
  /// Holds the photo and data-source settings for team members. default or new TeamMemberParams()
  /// runs none of the constructors, leaving the source at its zero enum value, the size 0 and the
  /// flag false, without reading any configuration.
  /// </summary>
  public struct TeamMemberParams
  {
    /// <summary>
    /// 人员数据源类型
    /// </summary>
    public TeamMemberSourceType.DataType Team_Source;

    /// <summary>
    /// 人员照片大小上限
    /// </summary>
    public Int32 Team_PhotoSize;

    /// <summary>
    /// 人员照片允许缺失标志
    /// </summary>
    public Boolean Team_AllowNullPhoto;

    /// <summary>
    /// 参数初始化
    /// </summary>
    /// <param name="Connection">数据库连接对象</param>
    /// <param name="AGameID">运动会ID</param>
    public TeamMemberParams(WSConnection Connection, int AGameID = 0)
    {
      // The cast does not check the value, so a stored number with no named member still becomes
      // an unnamed TeamMemberSourceType.DataType value.
      Team_Source = (TeamMemberSourceType.DataType)GameConfigGlobal
        .Get_Switch_TeamData_Source_Value(Connection, AGameID);

      // Passed through as the stored integer; no range is checked here, so 0 or a negative value
      // reaches callers unchanged.
      Team_PhotoSize = GameConfigGlobal
        .Get_Switch_TeamData_PhotoSize_Value(Connection, AGameID);

      Team_AllowNullPhoto = GameConfigGlobal
        .Get_Switch_TeamData_Photo_AllowNull_Value(Connection, AGameID);
    }

    /// <summary>
    /// 参数初始化
    /// </summary>
    /// <param name="Connection">数据库连接对象</param>
    /// <param name="AGameID">运动会ID</param>
    public TeamMemberParams(OleDbConnection Connection, int AGameID = 0)
    {
      // Same three reads for an OleDbConnection. A new field must be assigned in all three
      // constructors: before C# 11 a struct constructor must assign each field, and from C# 11 on
      // an unassigned field is left at its default.
      Team_Source = (TeamMemberSourceType.DataType)GameConfigGlobal
        .Get_Switch_TeamData_Source_Value(Connection, AGameID);

      Team_PhotoSize = GameConfigGlobal
        .Get_Switch_TeamData_PhotoSize_Value(Connection, AGameID);

      Team_AllowNullPhoto = GameConfigGlobal
        .Get_Switch_TeamData_Photo_AllowNull_Value(Connection, AGameID);
    }

    /// <summary>
    /// 参数初始化
    /// </summary>
    /// <param name="Connection">本地用户库连接对象</param>
    /// <param name="AGameID">运动会ID</param>
    public TeamMemberParams(WDOleDbConnection Connection, int AGameID = 0)
    {
      // Same three reads through a WDOleDbConnection, in the same order as the other two
      // constructors.
      Team_Source = (TeamMemberSourceType.DataType)GameConfigGlobal
        .Get_Switch_TeamData_Source_Value(Connection, AGameID);


      Team_PhotoSize = GameConfigGlobal
        .Get_Switch_TeamData_PhotoSize_Value(Connection, AGameID);

      Team_AllowNullPhoto = GameConfigGlobal
        .Get_Switch_TeamData_Photo_AllowNull_Value(Connection, AGameID);
    }

  }

  /// <summary>
  /// Holds the athlete entry rules for one game: the bone-age limit, data source, county handling,
  /// which fields may be edited or changed, photo limits and the age-group type. As with
  /// TeamMemberParams, a default instance has every flag false, every number 0 and every enum at
  /// its zero value, without reading configuration.
  /// </summary>
  public struct AthleteParams
  {
    /// <summary>
    /// 允许的最大骨龄差
    /// </summary>
    public Int32 Athlete_MaxBoneDIFF;

    /// <summary>
    /// 允许的人员数据来源类型
    /// </summary>
    public AthleteSourceType.DataType Athlete_Source;

    /// <summary>
    /// 允许编辑县市
    /// </summary>
    public Boolean Athlete_CanEditCounty;

    /// <summary>
    /// 允许的“县市”数据构造类型
    /// </summary>
    public AthleteCountyType.DataType Athlete_CountyType;

    /// <summary>
    /// “县市”是否从所属代表团“区划”获取
    /// </summary>
    public Boolean Athlete_CountyLinkToDelegation;

    /// <summary>
    /// 从身份证号获取区划代码
    /// </summary>
    public Boolean Athlete_GetCountyByCardID;

    /// <summary>
    /// 强制使用本地证件号码
    /// </summary>
    public Boolean Athlete_CheckLocalCardID;

    /// <summary>
    /// 允许编辑报名号
    /// </summary>
    public Boolean Athlete_CanEditRegCode;

    /// <summary>
    /// 允许更改项目
    /// </summary>
    public Boolean Athlete_CanChangeEvent;

    /// <summary>
    /// 允许更改代表团
    /// </summary>
    public Boolean Athlete_CanChangeDelegation;

    /// <summary>
    /// 允许编辑骨龄
    /// </summary>
    public Boolean Athlete_CanEditBone;

    /// <summary>
    /// 允许编辑号码簿号码
    /// </summary>
    public Boolean Athlete_CanEditBib;

    /// <summary>
    /// 允许编辑证件照
    /// </summary>
    public Boolean Athlete_CanEditPhoto;

    /// <summary>
    /// 允许上传的证件照片大小上限
    /// </summary>
    public Int32 Athlete_PhotoSize;

    /// <summary>
    /// 运动员照片允许缺失标志
    /// </summary>
    public Boolean Athlete_AllowNullPhoto;

    /// <summary>
    /// 允许的人员数据项目群组类型
    /// </summary>
    public EntryAgeGroupType.DataType Athlete_EntryAgeGroupType;

    /// <summary>
    /// 参数初始化
    /// </summary>
    /// <param name="Connection">数据库连接对象</param>
    /// <param name="AGameID">运动会ID</param>
    public AthleteParams(WSConnection Connection, int AGameID = 0)
    {
      // Integer switch stored as is; the struct keeps the limit but does not itself compare any
      // bone ages.
      Athlete_MaxBoneDIFF = GameConfigGlobal
        .Get_Switch_AthelteMaxBone_DIFF_Value(Connection, AGameID);

      // Unchecked cast, as with the team source: an unknown stored number becomes an unnamed
      // AthleteSourceType.DataType value.
      Athlete_Source = (AthleteSourceType.DataType)GameConfigGlobal
        .Get_Switch_AthleteData_Source_Value(Connection, AGameID);

      Athlete_CanEditCounty = GameConfigGlobal
        .Get_Switch_AthleteData_County_CanEdit_Value(Connection, AGameID);

      // Second unchecked enum cast. Together with the two flags read next, it gives three separate
      // county settings, and the struct does not combine them.
      Athlete_CountyType = (AthleteCountyType.DataType)GameConfigGlobal
        .Get_Switch_AthleteData_County_Param_Value(Connection, AGameID);

      Athlete_CountyLinkToDelegation = GameConfigGlobal
        .Get_Switch_AthleteData_County_LinkTo_Delegation_Value(Connection, AGameID);

      Athlete_GetCountyByCardID = GameConfigGlobal
        .Get_Switch_AthleteData_GetCounty_ByCardID_Value(Connection, AGameID);

      Athlete_CheckLocalCardID = GameConfigGlobal
        .Get_Switch_AthleteData_CheckLocalCardID_Value(Connection, AGameID);

      // Six edit or change permissions follow, each a separate boolean switch read in the same
      // order in all three constructors.
      Athlete_CanEditRegCode = GameConfigGlobal
        .Get_Switch_AthleteData_RegCode_Value(Connection, AGameID);

      Athlete_CanChangeEvent = GameConfigGlobal
        .Get_Switch_AthleteData_Event_Value(Connection, AGameID);

      Athlete_CanChangeDelegation = GameConfigGlobal
        .Get_Switch_AthleteData_Delegation_Value(Connection, AGameID);

      Athlete_CanEditBone = GameConfigGlobal
        .Get_Switch_AthleteData_Bone_Value(Connection, AGameID);

      Athlete_CanEditBib = GameConfigGlobal
        .Get_Switch_AthleteData_Bib_Value(Connection, AGameID);

      Athlete_CanEditPhoto = GameConfigGlobal
        .Get_Switch_AthleteData_Photo_Value(Connection, AGameID);

      // Photo size limit as a plain integer, read from a different getter than the team member
      // photo size, so athletes and team members can have different limits.
      Athlete_PhotoSize = GameConfigGlobal
        .Get_Switch_AthleteData_PhotoSize_Value(Connection, AGameID);

      Athlete_AllowNullPhoto = GameConfigGlobal
        .Get_Switch_AthleteData_Photo_AllowNull_Value(Connection, AGameID);

      // The only switch here from the entry-data group rather than the athlete-data group; it is
      // cast to EntryAgeGroupType.DataType without a check.
      Athlete_EntryAgeGroupType = (EntryAgeGroupType.DataType)GameConfigGlobal
        .Get_Switch_EntryData_AgeGroup_Value(Connection, AGameID);
    }

    /// <summary>
    /// 参数初始化
    /// </summary>
    /// <param name="Connection">数据库连接对象</param>
    /// <param name="AGameID">运动会ID</param>
    public AthleteParams(OleDbConnection Connection, int AGameID = 0)
    {
      // Same sixteen reads in the same order for an OleDbConnection; keep the three constructors
      // in step when adding or removing a field.
      Athlete_MaxBoneDIFF = GameConfigGlobal
        .Get_Switch_AthelteMaxBone_DIFF_Value(Connection, AGameID);

      Athlete_Source = (AthleteSourceType.DataType)GameConfigGlobal
        .Get_Switch_AthleteData_Source_Value(Connection, AGameID);

      Athlete_CanEditCounty = GameConfigGlobal
        .Get_Switch_AthleteData_County_CanEdit_Value(Connection, AGameID);

      Athlete_CountyType = (AthleteCountyType.DataType)GameConfigGlobal
        .Get_Switch_AthleteData_County_Param_Value(Connection, AGameID);

      Athlete_CountyLinkToDelegation = GameConfigGlobal
        .Get_Switch_AthleteData_County_LinkTo_Delegation_Value(Connection, AGameID);

      Athlete_GetCountyByCardID = GameConfigGlobal
        .Get_Switch_AthleteData_GetCounty_ByCardID_Value(Connection, AGameID);

      Athlete_CheckLocalCardID = GameConfigGlobal
        .Get_Switch_AthleteData_CheckLocalCardID_Value(Connection, AGameID);

      Athlete_CanEditRegCode = GameConfigGlobal
        .Get_Switch_AthleteData_RegCode_Value(Connection, AGameID);

      Athlete_CanChangeEvent = GameConfigGlobal
        .Get_Switch_AthleteData_Event_Value(Connection, AGameID);

      Athlete_CanChangeDelegation = GameConfigGlobal
        .Get_Switch_AthleteData_Delegation_Value(Connection, AGameID);

      Athlete_CanEditBone = GameConfigGlobal
        .Get_Switch_AthleteData_Bone_Value(Connection, AGameID);

      Athlete_CanEditBib = GameConfigGlobal
        .Get_Switch_AthleteData_Bib_Value(Connection, AGameID);

      Athlete_CanEditPhoto = GameConfigGlobal
        .Get_Switch_AthleteData_Photo_Value(Connection, AGameID);

      Athlete_PhotoSize = GameConfigGlobal
        .Get_Switch_AthleteData_PhotoSize_Value(Connection, AGameID);

      Athlete_AllowNullPhoto = GameConfigGlobal
        .Get_Switch_AthleteData_Photo_AllowNull_Value(Connection, AGameID);

      Athlete_EntryAgeGroupType = (EntryAgeGroupType.DataType)GameConfigGlobal
        .Get_Switch_EntryData_AgeGroup_Value(Connection, AGameID);
    }

    /// <summary>
    /// 参数初始化
    /// </summary>
    /// <param name="Connection">本地用户库连接对象</param>
    /// <param name="AGameID">运动会ID</param>
    public AthleteParams(WDOleDbConnection Connection, int AGameID = 0)
    {
      // Same sixteen reads through a WDOleDbConnection; the only difference from the other
      // constructors is the connection type passed to each getter.
      Athlete_MaxBoneDIFF = GameConfigGlobal
        .Get_Switch_AthelteMaxBone_DIFF_Value(Connection, AGameID);

      Athlete_Source = (AthleteSourceType.DataType)GameConfigGlobal
        .Get_Switch_AthleteData_Source_Value(Connection, AGameID);

      Athlete_CanEditCounty = GameConfigGlobal
        .Get_Switch_AthleteData_County_CanEdit_Value(Connection, AGameID);

      Athlete_CountyType = (AthleteCountyType.DataType)GameConfigGlobal
        .Get_Switch_AthleteData_County_Param_Value(Connection, AGameID);

      Athlete_CountyLinkToDelegation = GameConfigGlobal
        .Get_Switch_AthleteData_County_LinkTo_Delegation_Value(Connection, AGameID);

      Athlete_GetCountyByCardID = GameConfigGlobal
        .Get_Switch_AthleteData_GetCounty_ByCardID_Value(Connection, AGameID);

      Athlete_CheckLocalCardID = GameConfigGlobal
        .Get_Switch_AthleteData_CheckLocalCardID_Value(Connection, AGameID);

      Athlete_CanEditRegCode = GameConfigGlobal
        .Get_Switch_AthleteData_RegCode_Value(Connection, AGameID);

      Athlete_CanChangeEvent = GameConfigGlobal
        .Get_Switch_AthleteData_Event_Value(Connection, AGameID);

      Athlete_CanChangeDelegation = GameConfigGlobal
        .Get_Switch_AthleteData_Delegation_Value(Connection, AGameID);

      Athlete_CanEditBone = GameConfigGlobal
        .Get_Switch_AthleteData_Bone_Value(Connection, AGameID);

      Athlete_CanEditBib = GameConfigGlobal
        .Get_Switch_AthleteData_Bib_Value(Connection, AGameID);

      Athlete_CanEditPhoto = GameConfigGlobal
        .Get_Switch_AthleteData_Photo_Value(Connection, AGameID);

      Athlete_PhotoSize = GameConfigGlobal
        .Get_Switch_AthleteData_PhotoSize_Value(Connection, AGameID);

      Athlete_AllowNullPhoto = GameConfigGlobal
        .Get_Switch_AthleteData_Photo_AllowNull_Value(Connection, AGameID);

      Athlete_EntryAgeGroupType = (EntryAgeGroupType.DataType)GameConfigGlobal
        .Get_Switch_EntryData_AgeGroup_Value(Connection, AGameID);
    }
  }
}
