/*
 * Defines the numeric keys of game-management configuration switches, the integer codes each
 * switch can hold, and typed readers that fetch a switch's stored integer through
 * GameManageIntf.GameConfig.GetIntegerValueByOrder. Every reader comes in three overloads, for
 * WSConnection, OleDbConnection and WDOleDbConnection, and the three bodies are the same apart
 * from the connection type passed to the lookup. Integer readers return the stored value
 * unchanged. Boolean readers return true only when that value equals 0, and the SameRanking
 * readers fold it into one of two codes. Check_* methods sit on top of the boolean readers and
 * throw when a switch reads false, while GetGameConfigList builds the catalogue of switches with
 * display names, default strings and value descriptions.
 */
using System;
using System.Data.OleDb;
using Synelix;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;

namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// The class keeps no fields that change: every member is a compile-time constant or a static
    /// method. Nothing here caches a result, so each reader call goes back to
    /// GetIntegerValueByOrder with the same three arguments: connection, id and order number.
    /// </summary>
    public static class GameConfigGlobal
    {
        //100001- 运动员骨龄与出生日期正负差   默认5,
        public const int Switch_Athelte_MaxBone_DIFF_Order = 100001;
        /// <summary>
        /// Default bone-age tolerance, in years according to the catalogue description at index 0.
        /// GetGameConfigList turns it into the string "5" with ToString, so changing this constant
        /// also changes the catalogue default.
        /// </summary>
        public const int Switch_Athelte_MaxBone_DIFF_Default = 5;

        #region 运动员数据的来源

        //100002-运动员数据来源方式
        public const int Switch_AthleteData_Source_Order = 100002;
        /// <summary>
        /// Codes for the value stored under order 100002. The catalogue text maps 0 to the
        /// registration library, 1 to the second-generation ID card, and 2 to card or manual entry.
        /// Get_Switch_AthleteData_Source_Value returns the raw integer, so callers compare it with
        /// these constants themselves.
        /// </summary>
        public const int Switch_AthleteData_Source_Registration = 0;
        public const int Switch_AthleteData_Source_CardII = 1;
        public const int Switch_AthleteData_Source_Input = 2;

        #endregion

        #region 运动员与代表区县

        //100003-是否允许运动员修改代表区县
        public const int Switch_AthleteData_County_CanEdit_Order = 100003;

        //100004-运动员代表区县字段的判断依据
        public const int Switch_AthleteData_County_Param_Order = 100004;
        /// <summary>
        /// Codes for order 100004: 0 means the county field must be filled, 1 accepts any value,
        /// and 2 requires it to be empty, matching the catalogue description. The reader does not
        /// map the value, so a stored number outside 0 to 2 reaches callers unchanged.
        /// </summary>
        public const int Switch_AthleteData_County_Param_NotNull = 0;
        public const int Switch_AthleteData_County_Param_AnyValue = 1;
        public const int Switch_AthleteData_County_Param_Null = 2;

        //100005-运动员与代表区县是否需要与代表团进行关联
        public const int Switch_AthleteData_County_LinkTo_Delegation_Order = 100005;

        #endregion

        #region 运动的二代证的相关校验

        //100006-运动员通过二代证输入证件号码获取运动员所属的区县
        public const int Switch_AthleteData_GetCounty_ByCardID_Order = 100006;

        //100007-运动员二代证检查是否是本地户口
        public const int Switch_AthleteData_CheckLocalCardID_Order = 100007;

        #endregion

        #region 运动员注册证号

        //100008-是否允许更改运动员注册证号
        public const int Switch_AthleteData_RegCode_Order = 100008;

        #endregion

        #region 运动员的参赛项目

        //100009-运动报名后,是否允许通过运动员登记功能修改参赛项目与团队的关联信息
        public const int Switch_AthleteData_Event_Order = 100009;

        #endregion

        #region 运动员的代表团

        //100010-是否允许修改运动员的代表团
        public const int Switch_AthleteData_Delegation_Order = 100010;

        #endregion

        #region 运动员的骨龄

        //100011-是否允许修改运动员的骨龄
        public const int Switch_AthleteData_Bone_Order = 100011;

        #endregion

        #region 运动员的参赛号(背号)

        //100012-是否允许修改运动的参赛号(背号)
        public const int Switch_AthleteData_Bib_Order = 100012;

        #endregion

        #region 运动员的照片

        //100013-是否允许修改运动员的照片
        public const int Switch_AthleteData_Photo_Order = 100013;

        //100014-运动员的照片长度限制
        public const int Switch_AthleteData_PhotoSize_Order = 100014;
        /// <summary>
        /// Default athlete photo limit. The catalogue describes the value as a size in K, where 0
        /// means no limit, so 50 here stands for 50 K.
        /// </summary>
        public const int Switch_AthleteData_PhotoSize_Default = 50;

        //100015-运动员的照片是否允许为空       true-允许；false-不允许
        public const int Switch_AthleteData_Photo_AllowNull_Order = 100015;

        #endregion

        #region 赛事报项

        //100016 报项时年龄组的判断依据
        public const int Switch_EntryData_AgeGroup_Order = 100016;
        /// <summary>
        /// Codes for order 100016, which decide how the age group is judged at entry: bone age,
        /// birth date, either one, or no check. Switch_EntryData_AgeGroup_Default further down
        /// equals the bone-age code, 0.
        /// </summary>
        public const int Switch_EntryData_AgeGroup_Bone = 0;
        public const int Switch_EntryData_AgeGroup_Birthday = 1;
        public const int Switch_EntryData_AgeGroup_BoneFirst = 2;
        public const int Switch_EntryData_AgeGroup_None = 3;
        public const int Switch_EntryData_AgeGroup_Default = 0;

        #endregion

        #region 团部人员的数据来源

        //100101-团部人员数据来源方式
        public const int Switch_DelegationData_Source_Order = 100101;
        /// <summary>
        /// Source codes for delegation staff. Unlike the athlete source codes, 0 here means the ID
        /// card and not the registration library, so the two constant sets cannot be swapped for
        /// each other.
        /// </summary>
        public const int Switch_DelegationData_Source_CardII = 0;
        public const int Switch_DelegationData_Source_Input = 1;
        /// <summary>
        /// Defined through the card constant, so this default follows
        /// Switch_DelegationData_Source_CardII if that value changes. GetGameConfigList writes it
        /// into the catalogue as "0".
        /// </summary>
        public const int Switch_DelegationData_Source_Default = Switch_DelegationData_Source_CardII;

        #endregion

        #region 团部人员的照片

        //100102-团部人员的照片长度限制
        public const int Switch_DelegationData_PhotoSize_Order = 100102;
        public const int Switch_DelegationData_PhotoSize_Value = 0;
        /// <summary>
        /// Default photo limit in K for delegation staff, written into the catalogue at index 17.
        /// </summary>
        public const int Switch_DelegationData_PhotoSize_Default = 50;

        // 100103 - 团部人员的照片是否允许为空          true-允许；false-不允许
        public const int Switch_DelegationData_Photo_AllowNull_Order = 100103;

        #endregion

        #region 队部人员的数据来源

        //100201-队部人员数据来源方式
        public const int Switch_TeamData_Source_Order = 100201;
        /// <summary>
        /// Source codes for team staff, with the same layout as the delegation staff codes: 0 means
        /// card only and 1 means card or manual input.
        /// </summary>
        public const int Switch_TeamData_Source_CardII = 0;
        public const int Switch_TeamData_Source_Input = 1;
        /// <summary>
        /// A literal 0 and not a reference to Switch_TeamData_Source_CardII, so it has to be kept
        /// equal to that constant by hand.
        /// </summary>
        public const int Switch_TeamData_Source_Default = 0;

        #endregion

        #region 队部人员的照片

        //100202-队部人员的照片长度限制
        public const int Switch_TeamData_PhotoSize_Order = 100202;
        public const int Switch_TeamData_PhotoSize_Value = 0;
        /// <summary>
        /// Default photo limit in K for team staff, written into the catalogue at index 20.
        /// </summary>
        public const int Switch_TeamData_PhotoSize_Default = 50;

        // 100203 - 队部人员的照片是否允许为空          true-允许；false-不允许
        public const int Switch_TeamData_Photo_AllowNull_Order = 100203;

        #endregion

        #region 赛事成绩采集的相关设置

        // 100301-成绩采集时是否检查成员人数   true-检测；false-不检测
        public const int Switch_GameGather_Input_CheckCompetitorMember_Order = 100301;

        // 100302 赛事成绩中如果存在名次并列的情况处理方式(奖牌,积分)
        public const int Switch_GameGather_Input_SameRanking_Order = 100302;
        /// <summary>
        /// Return codes of Get_Switch_GameGather_Input_SameRanking_Value. Tied places either share
        /// medals and points by averaging (0) or follow configured rules (1). The reader maps every
        /// stored integer onto one of these two codes.
        /// </summary>
        public const int Switch_GameGather_Input_SameRanking_Average = 0;
        public const int Switch_GameGather_Input_SameRanking_Config = 1;

        #endregion

        #region 赛事管理的开关设定

        //0 赛事信息录入开关
        public const int Switch_Game_Order = 100900;

        #endregion

        #region 报名管理的开关设定

        //2 团部人员申请开关
        public const int Switch_DelegationMember_Apply_Order = 100902;

        //3 团部人员审核开关
        public const int Switch_DelegationMember_Audit_Order = 100903;

        //4 团部管理员设定
        public const int Switch_DelegationMember_Admin_Order = 100904;

        #endregion

        #region 成绩统计的开关设定
        
		//11 成绩统计开关
        public const int Switch_ResultStat_Order = 100911;

        #endregion

        #region 运动员骨龄正负差判断原则

        /// <summary>
        /// Returns the bone-age tolerance stored under order 100001 as a plain integer. The value
        /// is passed through unchanged, so callers get whatever number is stored, including 0 or a
        /// negative number.
        /// </summary>
        public static int Get_Switch_AthelteMaxBone_DIFF_Value(WSConnection Connection, int AGameID = 0)
        {
            // AGameID is forwarded unchanged as the lookup's second argument and defaults to 0
            // when the caller leaves it out.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_Athelte_MaxBone_DIFF_Order);
        }

        /// <summary>
        /// Same lookup as the WSConnection overload. Only the connection type differs, so a change
        /// to one of the three bodies has to be repeated in the other two.
        /// </summary>
        public static int Get_Switch_AthelteMaxBone_DIFF_Value(OleDbConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_Athelte_MaxBone_DIFF_Order);
        }

        /// <summary>
        /// Overload for WDOleDbConnection, with the same body as the two above.
        /// </summary>
        public static int Get_Switch_AthelteMaxBone_DIFF_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_Athelte_MaxBone_DIFF_Order);
        }
        #endregion
 
        #region 运动员数据来源
        
        /// <summary>
        /// Returns the code stored under order 100002 without mapping it. A caller that compares it
        /// with the Switch_AthleteData_Source_* constants finds no match for an unlisted value such
        /// as 5.
        /// </summary>
        public static int Get_Switch_AthleteData_Source_Value(WSConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Source_Order);
        }

        /// <summary>
        /// Same as the WSConnection overload, for OleDbConnection callers.
        /// </summary>
        public static int Get_Switch_AthleteData_Source_Value(OleDbConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Source_Order);
        }

        /// <summary>
        /// Same as the WSConnection overload, for WDOleDbConnection callers.
        /// </summary>
        public static int Get_Switch_AthleteData_Source_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Source_Order);
        }

        #endregion
 
        #region 运动员的代表区县

        /// <summary>
        /// 获取是否允许运动员修改代表区县的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_County_CanEdit_Value(WSConnection Connection, int AGameID = 0)
        {
            // Returns true only when the stored integer is exactly 0. A stored 1, which
            // GetGameConfigList uses as this switch's default, gives false, and so does any other
            // nonzero value such as -1 or 2.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_County_CanEdit_Order) == 0;
        }

        /// <summary>
        /// 获取是否允许运动员修改代表区县的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_County_CanEdit_Value(OleDbConnection Connection, int AGameID = 0)
        {
            // Same comparison for OleDbConnection callers. All three overloads must keep the == 0
            // rule, or the same stored setting would read differently depending on the connection
            // type.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_County_CanEdit_Order) == 0;
        }

        /// <summary>
        /// 获取是否允许运动员修改代表区县的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_County_CanEdit_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for WDOleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_County_CanEdit_Order) == 0;
        }
        
        //100004-运动员代表区县字段的判断依据
        public static int Get_Switch_AthleteData_County_Param_Value(WSConnection Connection, int AGameID = 0)
        {
            // Returns the raw integer for order 100004. Compare it with the
            // Switch_AthleteData_County_Param_* codes; 0 (NotNull) is the catalogue default.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_County_Param_Order);
        }

        //100004-运动员代表区县字段的判断依据
        public static int Get_Switch_AthleteData_County_Param_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            // The overloads are declared in a different order here, with WDOleDbConnection before
            // OleDbConnection. That does not matter to callers, because C# picks the overload from
            // the argument's static type.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_County_Param_Order);
        }

        //100004-运动员代表区县字段的判断依据
        public static int Get_Switch_AthleteData_County_Param_Value(OleDbConnection Connection, int AGameID = 0)
        {
            // Same raw read for OleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_County_Param_Order);
        }

        /// <summary>
        /// 获取运动员与代表区县是否需要与代表团进行关联的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-关联，false-不关联</returns>
        public static bool Get_Switch_AthleteData_County_LinkTo_Delegation_Value(WSConnection Connection, int AGameID = 0)
        {
            // Returns true only for a stored 0 (linked). The catalogue default "1" reads as false,
            // so county and delegation stay unlinked until the stored value is set to 0.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_County_LinkTo_Delegation_Order) == 0;
        }
        
        /// <summary>
        /// 获取运动员与代表区县是否需要与代表团进行关联的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-关联，false-不关联</returns>
        public static bool Get_Switch_AthleteData_County_LinkTo_Delegation_Value(OleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for OleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_County_LinkTo_Delegation_Order) == 0;
        }

        /// <summary>
        /// 获取运动员与代表区县是否需要与代表团进行关联的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-关联，false-不关联</returns>
        public static bool Get_Switch_AthleteData_County_LinkTo_Delegation_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for WDOleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_County_LinkTo_Delegation_Order) == 0;
        }


        #endregion
 
        #region 通过二代证输入证件号码获取运动员所属的区县

        /// <summary>
        /// 获取是否通过二代证证件号码自动获取运动员所属区县的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-自动获取，false-不自动获取</returns>
        public static bool Get_Switch_AthleteData_GetCounty_ByCardID_Value(WSConnection Connection, int AGameID = 0)
        {
            // A stored 0 turns on taking the county from the ID card number. With the catalogue
            // default of 1, this returns false.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_GetCounty_ByCardID_Order) == 0;
        }

        /// <summary>
        /// 获取是否通过二代证证件号码自动获取运动员所属区县的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-自动获取，false-不自动获取</returns>
        public static bool Get_Switch_AthleteData_GetCounty_ByCardID_Value(OleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for OleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_GetCounty_ByCardID_Order) == 0;
        }

        /// <summary>
        /// 获取是否通过二代证证件号码自动获取运动员所属区县的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-自动获取，false-不自动获取</returns>
        public static bool Get_Switch_AthleteData_GetCounty_ByCardID_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for WDOleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_GetCounty_ByCardID_Order) == 0;
        }

        #endregion
 
        #region 运动员的二代证检查是否是本地户口

        /// <summary>
        /// 获取是否需要运动员的二代证检查是否是本地户口的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-检查，false-不检查</returns>
        public static bool Get_Switch_AthleteData_CheckLocalCardID_Value(WSConnection Connection, int AGameID = 0)
        {
            // Returns true for a stored 0, which the catalogue describes as checking for a local
            // household registration. The default of 1 reads as false, so the check is off unless
            // reconfigured.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_CheckLocalCardID_Order) == 0;
        }

        /// <summary>
        /// 获取是否需要运动员的二代证检查是否是本地户口的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-检查，false-不检查</returns>
        public static bool Get_Switch_AthleteData_CheckLocalCardID_Value(OleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for OleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_CheckLocalCardID_Order) == 0;
        }

        /// <summary>
        /// 获取是否需要运动员的二代证检查是否是本地户口的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-检查，false-不检查</returns>
        public static bool Get_Switch_AthleteData_CheckLocalCardID_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for WDOleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_CheckLocalCardID_Order) == 0;
        }

        #endregion
 
        #region 运动员的注册证号

        /// <summary>
        /// 获取是否允许运动员的修改注册证号的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_RegCode_Value(WSConnection Connection, int AGameID = 0)
        {
            // A stored 0 means the registration number may be edited. The catalogue default of 1
            // gives false, which keeps the number fixed.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_RegCode_Order) == 0;
        }

        /// <summary>
        /// 获取是否允许运动员的修改注册证号的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_RegCode_Value(OleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for OleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_RegCode_Order) == 0;
        }

        /// <summary>
        /// 获取是否允许运动员的修改注册证号的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_RegCode_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for WDOleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_RegCode_Order) == 0;
        }
        
        #endregion
 
        #region 运动员的参赛项目

        /// <summary>
        /// 获取是否允许运动员的修改参赛项目的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_Event_Value(WSConnection Connection, int AGameID = 0)
        {
            // A stored 0 allows event and team links to be changed through athlete registration
            // after entry. The catalogue default of 1 gives false.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Event_Order) == 0;
        }

        /// <summary>
        /// 获取是否允许运动员的修改参赛项目的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_Event_Value(OleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for OleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Event_Order) == 0;
        }

        /// <summary>
        /// 获取是否允许运动员的修改参赛项目的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_Event_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for WDOleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Event_Order) == 0;
        }
        
        #endregion
 
        #region 运动员的代表团

        /// <summary>
        /// 获取是否允许运动员的修改代表团关联的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_Delegation_Value(WSConnection Connection, int AGameID = 0)
        {
            // A stored 0 allows an athlete's delegation to be changed. The catalogue default of 1
            // gives false.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Delegation_Order) == 0;
        }
        
        /// <summary>
        /// 获取是否允许运动员的修改代表团关联的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_Delegation_Value(OleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for OleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Delegation_Order) == 0;
        }
        
        /// <summary>
        /// 获取是否允许运动员的修改代表团关联的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_Delegation_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for WDOleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Delegation_Order) == 0;
        }
        
        #endregion
 
        #region 运动员的骨龄

        /// <summary>
        /// 获取是否允许运动员的修改骨龄的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_Bone_Value(WSConnection Connection, int AGameID = 0)
        {
            // A stored 0 allows bone age to be edited. The catalogue default of 1 gives false.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Bone_Order) == 0;
        }

        /// <summary>
        /// 获取是否允许运动员的修改骨龄的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_Bone_Value(OleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for OleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Bone_Order) == 0;
        }

        /// <summary>
        /// 获取是否允许运动员的修改骨龄的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_Bone_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for WDOleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Bone_Order) == 0;
        }
        
        #endregion
 
        #region 运动员的参赛号

        /// <summary>
        /// 获取是否允许运动员的修改参赛号的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_Bib_Value(WSConnection Connection, int AGameID = 0)
        {
            // A stored 0 allows the bib number to be edited. The catalogue default of 1 gives
            // false.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Bib_Order) == 0;
        }

        /// <summary>
        /// 获取是否允许运动员的修改参赛号的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_Bib_Value(OleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for OleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Bib_Order) == 0;
        }

        /// <summary>
        /// 获取是否允许运动员的修改参赛号的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_Bib_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for WDOleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Bib_Order) == 0;
        }
        
        #endregion

        #region 运动员的照片
        
        /// <summary>
        /// 获取是否允许运动员的修改照片的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_Photo_Value(WSConnection Connection, int AGameID = 0)
        {
            // A stored 0 allows the athlete photo to be replaced. The catalogue default of 1 gives
            // false.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Photo_Order) == 0;
        }

        /// <summary>
        /// 获取是否允许运动员的修改照片的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_Photo_Value(OleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for OleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Photo_Order) == 0;
        }

        /// <summary>
        /// 获取是否允许运动员的修改照片的开关设置
        /// </summary>
        /// <param name="AGameID">如果AGameID等于0时，为全局定制；如果大于0时，为专属唯一的赛事GameID请求</param>
        /// <returns>true-允许，false-不允许</returns>
        public static bool Get_Switch_AthleteData_Photo_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for WDOleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Photo_Order) == 0;
        }
        
        #region 运动员的照片长度限制

        //100014-运动员的照片长度限制
        public static int Get_Switch_AthleteData_PhotoSize_Value(WSConnection Connection, int AGameID = 0)
        {
            // Returns the athlete photo limit as a raw integer. Per the catalogue description, 0
            // means unlimited and a positive number is the cap in K, so callers must treat 0 as
            // "no cap" and not as a zero-size limit.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_PhotoSize_Order);
        }

        //100014-运动员的照片长度限制
        public static int Get_Switch_AthleteData_PhotoSize_Value(OleDbConnection Connection, int AGameID = 0)
        {
            // Same raw read for OleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_PhotoSize_Order);
        }

        //100014-运动员的照片长度限制
        public static int Get_Switch_AthleteData_PhotoSize_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            // Same raw read for WDOleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_PhotoSize_Order);
        }

        #endregion

        #region 运动员的照片是否允许为空

        /// <summary>
        /// 运动员的照片是否允许为空       true-允许；false-不允许
        /// </summary>
        public static bool Get_Switch_AthleteData_Photo_AllowNull_Value(WSConnection Connection, int AGameID = 0)
        {
            // Returns true for a stored 0, which the catalogue text describes as allowing an empty
            // photo. Because the catalogue default is 1, a photo is required unless the setting is
            // changed.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Photo_AllowNull_Order) == 0;
        }

        /// <summary>
        /// 运动员的照片是否允许为空       true-允许；false-不允许
        /// </summary>
        public static bool Get_Switch_AthleteData_Photo_AllowNull_Value(OleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for OleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Photo_AllowNull_Order) == 0;
        }

        /// <summary>
        /// 运动员的照片是否允许为空       true-允许；false-不允许
        /// </summary>
        public static bool Get_Switch_AthleteData_Photo_AllowNull_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for WDOleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_AthleteData_Photo_AllowNull_Order) == 0;
        }

        #endregion

        #endregion
        
        #region 赛事报项
        /// <summary>
        /// Returns the raw age-group rule code for order 100016, which should be one of the
        /// Switch_EntryData_AgeGroup_* values; 0 (bone age) is the catalogue default.
        /// </summary>
        public static int Get_Switch_EntryData_AgeGroup_Value(WSConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_EntryData_AgeGroup_Order);
        }

        /// <summary>
        /// Same raw read for OleDbConnection callers.
        /// </summary>
        public static int Get_Switch_EntryData_AgeGroup_Value(OleDbConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_EntryData_AgeGroup_Order);
        }

        /// <summary>
        /// Same raw read for WDOleDbConnection callers.
        /// </summary>
        public static int Get_Switch_EntryData_AgeGroup_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_EntryData_AgeGroup_Order);
        }
        #endregion

        #region 团部人员的数据来源

        /// <summary>
        /// Returns the raw source code for delegation staff. Compare it with
        /// Switch_DelegationData_Source_CardII and Switch_DelegationData_Source_Input.
        /// </summary>
        public static int Get_Switch_DelegationData_Source_Value(WSConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_DelegationData_Source_Order);
        }

        /// <summary>
        /// Same raw read for OleDbConnection callers.
        /// </summary>
        public static int Get_Switch_DelegationData_Source_Value(OleDbConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_DelegationData_Source_Order);
        }

        /// <summary>
        /// Same raw read for WDOleDbConnection callers.
        /// </summary>
        public static int Get_Switch_DelegationData_Source_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_DelegationData_Source_Order);
        }
        
        #endregion

        #region 团部人员的照片

        #region 照片的长度限制

        /// <summary>
        /// Returns the delegation staff photo limit in K as stored, where 0 means unlimited
        /// according to the catalogue text.
        /// </summary>
        public static int Get_Switch_DelegationData_PhotoSize_Value(WSConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_DelegationData_PhotoSize_Order);
        }

        /// <summary>
        /// Same raw read for OleDbConnection callers.
        /// </summary>
        public static int Get_Switch_DelegationData_PhotoSize_Value(OleDbConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_DelegationData_PhotoSize_Order);
        }

        /// <summary>
        /// Same raw read for WDOleDbConnection callers.
        /// </summary>
        public static int Get_Switch_DelegationData_PhotoSize_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_DelegationData_PhotoSize_Order);
        }      
        #endregion

        #region 照片是否允许为空

        // 100103 - 团部人员的照片是否允许为空          true-允许；false-不允许
        public static bool Get_Switch_DelegationData_Photo_AllowNull_Value(WSConnection Connection, int AGameID = 0)
        {
            // Uses the same == 0 rule as the athlete photo switch: a stored 0 allows an empty
            // photo, and the default 1 requires one.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_DelegationData_Photo_AllowNull_Order) == 0;
        }
        // 100103 - 团部人员的照片是否允许为空          true-允许；false-不允许
        public static bool Get_Switch_DelegationData_Photo_AllowNull_Value(OleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for OleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_DelegationData_Photo_AllowNull_Order) == 0;
        }
        // 100103 - 团部人员的照片是否允许为空          true-允许；false-不允许
        public static bool Get_Switch_DelegationData_Photo_AllowNull_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for WDOleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_DelegationData_Photo_AllowNull_Order) == 0;
        }
        
        #endregion

        #endregion
        
        #region 队部人员的数据来源

        /// <summary>
        /// Returns the raw source code for team staff. Compare it with
        /// Switch_TeamData_Source_CardII and Switch_TeamData_Source_Input.
        /// </summary>
        public static int Get_Switch_TeamData_Source_Value(WSConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_TeamData_Source_Order);
        }

        /// <summary>
        /// Same raw read for OleDbConnection callers.
        /// </summary>
        public static int Get_Switch_TeamData_Source_Value(OleDbConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_TeamData_Source_Order);
        }

        /// <summary>
        /// Same raw read for WDOleDbConnection callers.
        /// </summary>
        public static int Get_Switch_TeamData_Source_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_TeamData_Source_Order);
        }
        
        #endregion

        #region 队部人员的照片

        #region 照片的长度限制

        /// <summary>
        /// Returns the team staff photo limit in K as stored, where 0 means unlimited according to
        /// the catalogue text.
        /// </summary>
        public static int Get_Switch_TeamData_PhotoSize_Value(WSConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_TeamData_PhotoSize_Order);
        }

        /// <summary>
        /// Same raw read for OleDbConnection callers.
        /// </summary>
        public static int Get_Switch_TeamData_PhotoSize_Value(OleDbConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_TeamData_PhotoSize_Order);
        }

        /// <summary>
        /// Same raw read for WDOleDbConnection callers.
        /// </summary>
        public static int Get_Switch_TeamData_PhotoSize_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_TeamData_PhotoSize_Order);
        }
        #endregion

        #region 照片是否允许为空
        // 100203 - 队部人员的照片是否允许为空          true-允许；false-不允许
        public static bool Get_Switch_TeamData_Photo_AllowNull_Value(WSConnection Connection, int AGameID = 0)
        {
            // A stored 0 allows a team staff member to have no photo. The catalogue default of 1
            // makes this return false.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_TeamData_Photo_AllowNull_Order) == 0;
        }
        // 100203 - 队部人员的照片是否允许为空          true-允许；false-不允许
        public static bool Get_Switch_TeamData_Photo_AllowNull_Value(OleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for OleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_TeamData_Photo_AllowNull_Order) == 0;
        }
        // 100203 - 队部人员的照片是否允许为空          true-允许；false-不允许
        public static bool Get_Switch_TeamData_Photo_AllowNull_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for WDOleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_TeamData_Photo_AllowNull_Order) == 0;
        }
        #endregion

        #endregion

        #region 赛事成绩采集

        /// <summary>
        /// Returns true when the stored value is 0, meaning member counts are checked during result
        /// collection. Unlike most switches above, its catalogue default is "0", so it reads true
        /// unless changed.
        /// </summary>
        public static bool Get_Switch_GameGather_Input_CheckCompetitorMember_Value(WSConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_GameGather_Input_CheckCompetitorMember_Order) == 0;
        }

        /// <summary>
        /// Same == 0 rule for OleDbConnection callers.
        /// </summary>
        public static bool Get_Switch_GameGather_Input_CheckCompetitorMember_Value(OleDbConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_GameGather_Input_CheckCompetitorMember_Order) == 0;
        }

        /// <summary>
        /// Same == 0 rule for WDOleDbConnection callers.
        /// </summary>
        public static bool Get_Switch_GameGather_Input_CheckCompetitorMember_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_GameGather_Input_CheckCompetitorMember_Order) == 0;
        }

        /// <summary>
        /// Folds any stored integer into one of two codes: 0 or any negative number gives Average,
        /// and any positive number gives Config. For example, a stored 0 or -3 returns 0, while a
        /// stored 1 or 7 returns 1, so callers only ever see the two defined constants.
        /// </summary>
        public static int Get_Switch_GameGather_Input_SameRanking_Value(WSConnection Connection, int AGameID = 0)
        {
            var config = GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_GameGather_Input_SameRanking_Order);
            // Uses <= and not ==, so negative values take the averaging branch together with 0.
            if (config <= 0) return Switch_GameGather_Input_SameRanking_Average;
            else return Switch_GameGather_Input_SameRanking_Config;
        }

        /// <summary>
        /// Same two-way mapping for OleDbConnection callers.
        /// </summary>
        public static int Get_Switch_GameGather_Input_SameRanking_Value(OleDbConnection Connection, int AGameID = 0)
        {
            var config = GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_GameGather_Input_SameRanking_Order);
            // Same boundary as the WSConnection overload. Keep the three in step, or a value such
            // as -1 would map differently by connection type.
            if (config <= 0) return Switch_GameGather_Input_SameRanking_Average;
            else return Switch_GameGather_Input_SameRanking_Config;
        }

        /// <summary>
        /// Same two-way mapping for WDOleDbConnection callers.
        /// </summary>
        public static int Get_Switch_GameGather_Input_SameRanking_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            var config = GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_GameGather_Input_SameRanking_Order);
            // Same <= 0 boundary as the other two overloads.
            if (config <= 0) return Switch_GameGather_Input_SameRanking_Average;
            else return Switch_GameGather_Input_SameRanking_Config;
        }

        #endregion

        #region 赛事信息管理

        //0 开关
        public static bool Get_Switch_Game_Value(WSConnection Connection, int AGameID = 0)
        {
            // Returns true when the game switch is open. The catalogue describes 0 as open and 1
            // as closed, and its default is "0".
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_Game_Order) == 0;
        }

        //0 开关
        public static bool Get_Switch_Game_Value(OleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for OleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_Game_Order) == 0;
        }

        //0 开关
        public static bool Get_Switch_Game_Value(WDOleDbConnection Connection, int AGameID = 0)
        {
            // Same == 0 rule for WDOleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AGameID, Switch_Game_Order) == 0;
        }

        //0 检测开关
        public static void Check_Game_Switch(WSConnection Connection, int AGameID = 0)
        {
            // Throws when the switch reads closed, which means any stored value other than 0, and
            // otherwise returns without effect. It goes through Get_Switch_Game_Value, so the
            // open/closed rule lives in the reader and not here.
            if (!Get_Switch_Game_Value(Connection, AGameID))
            {
                // Throws a plain System.Exception, so a caller that wants to catch it has to catch
                // Exception. The message is the only information attached.
                throw new Exception("赛事开关已经关闭!");
            }
        }

        //0 检测开关
        public static void Check_Game_Switch(OleDbConnection Connection, int AGameID = 0)
        {
            // Same guard for OleDbConnection callers; it resolves to the OleDbConnection reader.
            if (!Get_Switch_Game_Value(Connection, AGameID))
            {
                throw new Exception("赛事开关已经关闭!");
            }
        }

        //0 检测开关
        public static void Check_Game_Switch(WDOleDbConnection Connection, int AGameID = 0)
        {
            // Same guard for WDOleDbConnection callers.
            if (!Get_Switch_Game_Value(Connection, AGameID))
            {
                throw new Exception("赛事开关已经关闭!");
            }
        }

        #endregion

        #region 报名管理
        //2 开关
        public static bool Get_Switch_DelegationMember_Apply_Value(WSConnection Connection, int ADelegationMemberID = 0)
        {
            // The id passed in reaches the lookup in the same argument position that the game
            // readers use for AGameID, and defaults to 0. A stored 0 reads as open.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, ADelegationMemberID, Switch_DelegationMember_Apply_Order) == 0;
        }

        //2 开关
        public static bool Get_Switch_DelegationMember_Apply_Value(OleDbConnection Connection, int ADelegationMemberID = 0)
        {
            // Same == 0 rule for OleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, ADelegationMemberID, Switch_DelegationMember_Apply_Order) == 0;
        }

        //2 开关
        public static bool Get_Switch_DelegationMember_Apply_Value(WDOleDbConnection Connection, int ADelegationMemberID = 0)
        {
            // Same == 0 rule for WDOleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, ADelegationMemberID, Switch_DelegationMember_Apply_Order) == 0;
        }

        //2 检测开关
        public static void Check_DelegationMember_Apply_Switch(WSConnection Connection, int ADelegationMemberID = 0)
        {
            // Throws when the apply switch reads closed (any nonzero stored value) and otherwise
            // returns without effect.
            if (!Get_Switch_DelegationMember_Apply_Value(Connection, ADelegationMemberID))
            {
                // Throws a plain Exception that carries only this message.
                throw new Exception("团部人员申请开关已经关闭!");
            }
        }

        //2 检测开关
        public static void Check_DelegationMember_Apply_Switch(OleDbConnection Connection, int ADelegationMemberID = 0)
        {
            // Same guard for OleDbConnection callers.
            if (!Get_Switch_DelegationMember_Apply_Value(Connection, ADelegationMemberID))
            {
                throw new Exception("团部人员申请开关已经关闭!");
            }
        }

        //2 检测开关
        public static void Check_DelegationMember_Apply_Switch(WDOleDbConnection Connection, int ADelegationMemberID = 0)
        {
            // Same guard for WDOleDbConnection callers.
            if (!Get_Switch_DelegationMember_Apply_Value(Connection, ADelegationMemberID))
            {
                throw new Exception("团部人员申请开关已经关闭!");
            }
        }

        //3 开关
        public static bool Get_Switch_DelegationMember_Audit_Value(WSConnection Connection, int ADelegationMemberID = 0)
        {
            // Reads order 100903 and returns true for a stored 0. The catalogue default "0" makes
            // it open at first.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, ADelegationMemberID, Switch_DelegationMember_Audit_Order) == 0;
        }

        //3 开关
        public static bool Get_Switch_DelegationMember_Audit_Value(OleDbConnection Connection, int ADelegationMemberID = 0)
        {
            // Same == 0 rule for OleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, ADelegationMemberID, Switch_DelegationMember_Audit_Order) == 0;
        }

        //3 开关
        public static bool Get_Switch_DelegationMember_Audit_Value(WDOleDbConnection Connection, int ADelegationMemberID = 0)
        {
            // Same == 0 rule for WDOleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, ADelegationMemberID, Switch_DelegationMember_Audit_Order) == 0;
        }

        //3 检测开关
        public static void Check_DelegationMember_Audit_Switch(WSConnection Connection, int ADelegationMemberID = 0)
        {
            // Throws when the audit switch reads closed and otherwise returns without effect.
            if (!Get_Switch_DelegationMember_Audit_Value(Connection, ADelegationMemberID))
            {
                throw new Exception("团部人员审核开关已经关闭!");
            }
        }

        //3 检测开关
        public static void Check_DelegationMember_Audit_Switch(OleDbConnection Connection, int ADelegationMemberID = 0)
        {
            // Same guard for OleDbConnection callers.
            if (!Get_Switch_DelegationMember_Audit_Value(Connection, ADelegationMemberID))
            {
                throw new Exception("团部人员审核开关已经关闭!");
            }
        }

        //3 检测开关
        public static void Check_DelegationMember_Audit_Switch(WDOleDbConnection Connection, int ADelegationMemberID = 0)
        {
            // Same guard for WDOleDbConnection callers.
            if (!Get_Switch_DelegationMember_Audit_Value(Connection, ADelegationMemberID))
            {
                throw new Exception("团部人员审核开关已经关闭!");
            }
        }

        //4 开关
        public static bool Get_Switch_DelegationMember_Admin_Value(WSConnection Connection, int ADelegationMemberID = 0)
        {
            // Reads order 100904 with the same == 0 rule, so only a stored 0 returns true.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, ADelegationMemberID, Switch_DelegationMember_Admin_Order) == 0;
        }

        //4 开关
        public static bool Get_Switch_DelegationMember_Admin_Value(OleDbConnection Connection, int ADelegationMemberID = 0)
        {
            // Same == 0 rule for OleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, ADelegationMemberID, Switch_DelegationMember_Admin_Order) == 0;
        }

        //4 开关
        public static bool Get_Switch_DelegationMember_Admin_Value(WDOleDbConnection Connection, int ADelegationMemberID = 0)
        {
            // Same == 0 rule for WDOleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, ADelegationMemberID, Switch_DelegationMember_Admin_Order) == 0;
        }

        //4 检测开关
        public static void Check_DelegationMember_Admin_Switch(WSConnection Connection, int ADelegationMemberID = 0)
        {
            // Throws when the order 100904 switch reads nonzero and otherwise returns without
            // effect.
            if (!Get_Switch_DelegationMember_Admin_Value(Connection, ADelegationMemberID))
            {
                throw new Exception("团部人员审核开关已经关闭!");
            }
        }

        //4 检测开关
        public static void Check_DelegationMember_Admin_Switch(OleDbConnection Connection, int ADelegationMemberID = 0)
        {
            // Same guard for OleDbConnection callers.
            if (!Get_Switch_DelegationMember_Admin_Value(Connection, ADelegationMemberID))
            {
                throw new Exception("团部人员审核开关已经关闭!");
            }
        }

        //4 检测开关
        public static void Check_DelegationMember_Admin_Switch(WDOleDbConnection Connection, int ADelegationMemberID = 0)
        {
            // Same guard for WDOleDbConnection callers.
            if (!Get_Switch_DelegationMember_Admin_Value(Connection, ADelegationMemberID))
            {
                throw new Exception("团部人员审核开关已经关闭!");
            }
        }

        #endregion

        #region 成绩统计

		//11 开关
		public static bool Get_Switch_ResultStat_Value(WSConnection Connection, int AResultStatID = 0)
        {
            // AResultStatID goes into the same argument position as AGameID in the other readers.
            // A stored 0 on order 100911 reads as open.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AResultStatID, Switch_ResultStat_Order) == 0;
        }
        //11 开关
		public static bool Get_Switch_ResultStat_Value(OleDbConnection Connection, int AResultStatID = 0)
        {
            // Same == 0 rule for OleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AResultStatID, Switch_ResultStat_Order) == 0;
        }
        //11 开关
		public static bool Get_Switch_ResultStat_Value(WDOleDbConnection Connection, int AResultStatID = 0)
        {
            // Same == 0 rule for WDOleDbConnection callers.
            return GameManageIntf.GameConfig.GetIntegerValueByOrder(Connection, AResultStatID, Switch_ResultStat_Order) == 0;
        }

        //11 检测开关
        public static void Check_ResultStat_Switch(WSConnection Connection, int AResultStatID = 0)
        {
            // Throws when the value stored for order 100911 is nonzero and otherwise returns
            // without effect.
            if (!Get_Switch_ResultStat_Value(Connection, AResultStatID))
            {
                throw new Exception("赛事开关已经关闭!");
            }
        }

        //11 检测开关
        public static void Check_ResultStat_Switch(OleDbConnection Connection, int AResultStatID = 0)
        {
            // Same guard for OleDbConnection callers.
            if (!Get_Switch_ResultStat_Value(Connection, AResultStatID))
            {
                throw new Exception("赛事开关已经关闭!");
            }
        }

        //11 检测开关
        public static void Check_ResultStat_Switch(WDOleDbConnection Connection, int AResultStatID = 0)
        {
            // Same guard for WDOleDbConnection callers.
            if (!Get_Switch_ResultStat_Value(Connection, AResultStatID))
            {
                throw new Exception("赛事开关已经关闭!");
            }
        }

        #endregion


        /// <summary>
        /// Builds a new array on every call. Each entry holds an order number, a display name, a
        /// default value as a string, and a description of the allowed codes. Each caller gets its
        /// own array, so changing entries does not affect later calls.
        /// </summary>
        public static GameConfigItem[] GetGameConfigList()
        {
            // The length is fixed at 28, and every index from 0 to 27 is filled below. Adding a
            // switch means raising this size, or the new assignment throws
            // IndexOutOfRangeException.
            var aItems = new GameConfigItem[28];
            // The default is built from the constant with ToString and becomes "5". Entries that
            // use a literal string such as "1" are not tied to any constant.
            aItems[0] = new GameConfigItem(Switch_Athelte_MaxBone_DIFF_Order, @"骨龄正负差", Switch_Athelte_MaxBone_DIFF_Default.ToString(), @"骨龄与出生年份最大正负差，默认为5年。");

            // The default comes from the Registration code, 0.
            aItems[1] = new GameConfigItem(Switch_AthleteData_Source_Order, @"运动员数据来源", Switch_AthleteData_Source_Registration.ToString(), @"0-注册库，1-二代证，2-二代证或人工录入。");

            // The default "1", together with the == 0 rule in
            // Get_Switch_AthleteData_County_CanEdit_Value, keeps county editing off until the
            // stored value becomes 0.
            aItems[2] = new GameConfigItem(Switch_AthleteData_County_CanEdit_Order, @"是否允许修改运动员代表区县", "1", @"0-允许修改，1-不允许修改。");
            // The default is NotNull (0), so the county is required unless reconfigured.
            aItems[3] = new GameConfigItem(Switch_AthleteData_County_Param_Order, @"运动员的代表区县是否必需", Switch_AthleteData_County_Param_NotNull.ToString(), @"0-必需，不得为空，1-任意，2-必须为空。");
            aItems[4] = new GameConfigItem(Switch_AthleteData_County_LinkTo_Delegation_Order, @"代表区县就否与代表团关联", "1", @"0-关联，1-不关联。");
            // The default "1" leaves automatic county lookup from the card off, since the reader
            // tests for 0.
            aItems[5] = new GameConfigItem(Switch_AthleteData_GetCounty_ByCardID_Order, @"读卡时是否自动获取代表区县", "1", @"0-自动获取，1-不自动获取。");

            aItems[6] = new GameConfigItem(Switch_AthleteData_CheckLocalCardID_Order, @"是否检查运动员是否本地户口", "1", @"0-检查，1-不检查。");

            aItems[7] = new GameConfigItem(Switch_AthleteData_RegCode_Order, @"是否允许修改运动员的注册证号", "1", @"0-允许，1-不允许。");

            aItems[8] = new GameConfigItem(Switch_AthleteData_Event_Order, @"是否允许修改运动员的参赛项目", "1", @"0-允许，1-不允许。");
            aItems[9] = new GameConfigItem(Switch_AthleteData_Delegation_Order, @"是否允许修改运动员的代表团", "1", @"0-允许，1-不允许。");
            aItems[10] = new GameConfigItem(Switch_AthleteData_Bone_Order, @"是否允许修改运动员的骨龄", "1", @"0-允许，1-不允许。");
            aItems[11] = new GameConfigItem(Switch_AthleteData_Bib_Order, @"是否允许修改运动员的参赛号", "1", @"0-允许，1-不允许。");
            aItems[12] = new GameConfigItem(Switch_AthleteData_Photo_Order, @"是否允许修改运动员的照片", "1", @"0-允许，1-不允许。");
            // The default is 50, taken from the constant. The description defines 0 as no limit
            // and positive values as K.
            aItems[13] = new GameConfigItem(Switch_AthleteData_PhotoSize_Order, @"运动员的照片长度限制", Switch_AthleteData_PhotoSize_Default.ToString(), @"0-不限制， 大于0为限制的大小，以K为单位。");
            // The default "1" makes Get_Switch_AthleteData_Photo_AllowNull_Value return false, so
            // a photo is required.
            aItems[14] = new GameConfigItem(Switch_AthleteData_Photo_AllowNull_Order, @"运动员的照片是否允许为空", "1", @"0-允许， 1-不允许。");

            // The default 0 selects bone age as the basis for the age group.
            aItems[15] = new GameConfigItem(Switch_EntryData_AgeGroup_Order, @"运动员报项时年龄组判断依据", Switch_EntryData_AgeGroup_Default.ToString(), @"0-骨龄，1-出生日期，2-骨龄或出生日期，3-不判断。");

            // The default comes from Switch_DelegationData_Source_Default, which resolves to the
            // card code 0.
            aItems[16] = new GameConfigItem(Switch_DelegationData_Source_Order, @"团部人员数据来源", Switch_DelegationData_Source_Default.ToString(), @"0-二代证，1-二代证或手工录入。");
            // The default is 50 K, taken from the delegation photo default constant.
            aItems[17] = new GameConfigItem(Switch_DelegationData_PhotoSize_Order, @"团部人员的照片长度限制", Switch_DelegationData_PhotoSize_Default.ToString(), @"0-不限制， 大于0为限制的大小，以K为单位。");
            aItems[18] = new GameConfigItem(Switch_DelegationData_Photo_AllowNull_Order, @"团部人员的照片是否允许为空", "1", @"0-允许， 1-不允许。");

            // The default comes from the literal-0 team source default.
            aItems[19] = new GameConfigItem(Switch_TeamData_Source_Order, @"队部人员数据来源", Switch_TeamData_Source_Default.ToString(), @"0-二代证，1-二代证或手工录入。");
            aItems[20] = new GameConfigItem(Switch_TeamData_PhotoSize_Order, @"队部人员的照片长度限制", Switch_TeamData_PhotoSize_Default.ToString(), @"0-不限制， 大于0为限制的大小，以K为单位。");
            aItems[21] = new GameConfigItem(Switch_TeamData_Photo_AllowNull_Order, @"队部人员的照片是否允许为空", "1", @"0-允许， 1-不允许。");

            // The default "0" makes Get_Switch_GameGather_Input_CheckCompetitorMember_Value return
            // true.
            aItems[22] = new GameConfigItem(Switch_GameGather_Input_CheckCompetitorMember_Order, @"成绩采集时是否检测成员人数", "0", @"0-检测，1-不检测。");
            // The default is Average (0). The reader also maps negative values to this code.
            aItems[23] = new GameConfigItem(Switch_GameGather_Input_SameRanking_Order, @"名次并列时奖牌与积分计算方法", Switch_GameGather_Input_SameRanking_Average.ToString(), @"0-平均，1-按配置。");

            // From here on the switches default to "0", which the readers treat as open, so
            // Check_Game_Switch passes until the value is set to something nonzero.
            aItems[24] = new GameConfigItem(Switch_Game_Order, @"赛事开关", "0", @"0-开启，1-关闭。");

            aItems[25] = new GameConfigItem(Switch_DelegationMember_Apply_Order, @"团部人员申请开关", "0", @"0-开启，1-关闭。");
            aItems[26] = new GameConfigItem(Switch_DelegationMember_Audit_Order, @"团部人员审核开关", "0", @"0-开启，1-关闭。");
            // This is the last filled index, 27, and it must stay below the array length set at
            // the top.
            aItems[27] = new GameConfigItem(Switch_ResultStat_Order, @"成绩统计开关", "0", @"0-开启，1-关闭。");
            // No slot is left null, because every index below the length has been assigned.
            return aItems;
        }
    }
}
