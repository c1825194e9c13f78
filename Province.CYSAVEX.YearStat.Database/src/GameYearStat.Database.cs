/*
 * Server-side handlers for the yearly statistics tables. A caller reaches each one by name,
 * passing a connection object, user credentials and a positional object array. The plain insert,
 * update and delete handlers hand a field list to CommonImpl. The Induct handlers copy one
 * medal-module row into a yearly table, after GetYearOrgID maps its delegation to a YearOrg row.
 * The RK_Calc handlers read per-organisation totals, rank them three ways with SortRankTool and
 * rewrite a ranking table. Register must run before any handler can be called by name. The custom
 * handlers log each failure and rethrow it with a composed message.
 */
using System;
using System.Data;

using Synelix.Database;                //用于公共的数据库操作
using Synelix.Enterprise.Tools;  //用来进行排序
using Synelix.Enterprise;        //用于数据类型转换


using Province.CYSAVEX.GameManage.Database;
using Province.CYSAVEX.Medal.Database;

namespace Province.CYSAVEX.YearStat.Database
{
  /// <summary>
  ///  执行相关的当地数据逻辑的操作
  /// </summary>
  public static class GameYearStatImpl
  {

    #region  YearOrg 相关操作

    /// <summary>
    /// 从doNet端的插入操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数</param>
    /// <returns>结果</returns>
    private static object YearOrg_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      // The order of this array fixes the positional mapping: InputParams[i] is written to
      // FieldNames[i]. For example, an input of [3, 5, 11] stores Order 3, YearStatID 5 and OrgID
      // 11. The caller must send values in exactly this order.
      string[] FieldNames = new string[] {Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearOrg.Order.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearOrg.YearStatID.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearOrg.OrgID.FieldName};
      // Sender is cast directly to WDOleDbConnection, so any other object type throws
      // InvalidCastException here. This handler has no try block of its own. The credentials are
      // passed unchanged for CommonImpl.Insert to use.
      return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                                Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearOrg,
                                 FieldNames, InputParams, true);
    }

    /// <summary>
    /// 从.Net端的更新操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数</param>
    /// <returns>结果</returns>
    private static object YearOrg_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      // The update uses the same field list as the insert, so the values that follow the record ID
      // line up with the insert's layout.
      string[] FieldNames = new string[] {Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearOrg.Order.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearOrg.YearStatID.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearOrg.OrgID.FieldName};
      // InputParams[0] is the ID of the row to change, not a field value. An empty array throws
      // IndexOutOfRangeException here, before anything else runs.
      object AID = InputParams[0];
      // The copy is one element shorter than the input because the leading ID is split off. For
      // example, [7, 2, 5, 11] becomes AID 7 and values [2, 5, 11], which are written as Order 2,
      // YearStatID 5 and OrgID 11 on row 7.
      object[] NewInputParams = new object[InputParams.Length - 1];
      // This shifts every element after the ID down by one position, so that NewInputParams[0]
      // pairs with FieldNames[0].
      for (int I = 0; (I < NewInputParams.Length); I++)
      {
        NewInputParams[I] = InputParams[I + 1];
      }
      // The ID travels as its own argument, so CommonImpl.Update gets a value list that matches
      // FieldNames one to one.
      return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                                Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearOrg,
                                 FieldNames, NewInputParams, AID, true);
    }

    /// <summary>
    /// 从.Net端的删除操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数</param>
    /// <returns>结果</returns>
    public static object YearOrg_Delete(object Sender, string UserCode, string Password, string AuthorityCode,
                                         object[] InputParams)
    {
      // Only InputParams[0], the row ID, is used, and any further elements are ignored. The delete
      // itself and its checks are left to CommonImpl.Delete.
      return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                                Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearOrg,
                                 InputParams[0], true);
    }
    #endregion
    
    #region  YearByBefore 相关操作

    /// <summary>
    /// 从doNet端的插入操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数</param>
    /// <returns>结果</returns>
    private static object YearByBefore_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      // Seven fields in this fixed order: Order, YearOrgID, Gold, Silver, Bronze, Score,
      // Description. InputParams must supply seven values positioned to match, for example [1, 42,
      // 3, 2, 0, 18.5, "text"].
      string[] FieldNames = new string[] {Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.Order.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.YearOrgID.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.Gold.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.Silver.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.Bronze.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.Score.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.Description.FieldName};
      // The insert goes through CommonImpl, unlike YearByBefore_Induct, which builds the row
      // itself from a medal-module record.
      return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                                Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore,
                                 FieldNames, InputParams, true);
    }

    /// <summary>
    /// 从.Net端的更新操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数</param>
    /// <returns>结果</returns>
    public static object YearByBefore_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      // The list is the same as the insert list, so the values after the leading ID follow the
      // same seven-field order.
      string[] FieldNames = new string[] {Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.Order.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.YearOrgID.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.Gold.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.Silver.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.Bronze.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.Score.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.Description.FieldName};
      // The leading element is the YearByBefore row ID. The rest is shifted into NewInputParams,
      // so an eight-element input yields seven field values.
      object AID = InputParams[0];
      object[] NewInputParams = new object[InputParams.Length - 1];
      for (int I = 0; (I < NewInputParams.Length); I++)
      {
        NewInputParams[I] = InputParams[I + 1];
      }
      // CommonImpl.Update receives the split-off ID and the seven shifted values.
      return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                                Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore,
                                 FieldNames, NewInputParams, AID, true);
    }

    /// <summary>
    /// 从.Net端的删除操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数</param>
    /// <returns>结果</returns>
    public static object YearByBefore_Delete(object Sender, string UserCode, string Password, string AuthorityCode,
                                         object[] InputParams)
    {
      // Only the first element, the row ID, is read.
      return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                                Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore,
                                 InputParams[0], true);
    }

    #endregion
     
    #region  YearByBefore 相关的归集操作

    /// <summary>
    /// 从doNet端的归集操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数
    /// InputParams[0] 基础统计
    /// InputParams[1] 代表队奖牌
    /// </param>
    /// <returns>结果</returns>
    public static object YearByBefore_Induct(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      //执行权限检查
      try
      {
        //检查是否具备权限
        ServerImpl.InnerCheckUserWriteAuthority((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode);

        //获取参数
        int AYearStatID = Convert.ToInt32(InputParams[0].ToString());  //年度统计ID
        // The second parameter is a DelegationBefore row ID from the medal module, not a
        // delegation ID. The delegation ID is read from that row below. A non-integer value makes
        // Convert.ToInt32 throw, and the catch block handles it.
        int ADelegationBeforeID = Convert.ToInt32(InputParams[1].ToString());  //代表队ID

        //获取代表队表中的数据
        DataTable DT = DatabaseUtils.GetData((WDOleDbConnection)Sender,
                                             Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.
                                                GetCommandText_ByID(ADelegationBeforeID));
        //获取部门
        int ADelegationID = Convert.ToInt32(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.DelegationID.FieldName].ToString());
        // Two lookups map the delegation to this year's organisation entry: first the delegation's
        // OrgID, then the YearOrg row whose YearStatID and OrgID both match. DT.Rows[0] above
        // assumes the ID query returned a row; an empty result throws and is handled by the catch.
        object AYearOrgID = GetYearOrgID((WDOleDbConnection)Sender, AYearStatID, ADelegationID);
        // A null YearOrg ID means the delegation's organisation is not enrolled in this yearly
        // statistic. In that case nothing is inserted and null is returned, with no error.
        if (!object.ReferenceEquals(AYearOrgID, null))
        {
          // Each value is read through ToString and then converted. An empty cell reads as an
          // empty string, which makes Convert.ToInt32 or Convert.ToSingle throw; that ends the
          // method in the catch block, and no row is written.
          int AOrder = Convert.ToInt32(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.Order.FieldName].ToString());
          // The medal counts are converted to float, matching the float handling in the ranking
          // code. Fractional values survive, for example 0.5 for a shared medal.
          float TheGold = Convert.ToSingle(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.Gold.FieldName].ToString());
          float TheSilver = Convert.ToSingle(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.Silver.FieldName].ToString());
          float TheBronze = Convert.ToSingle(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.Bronze.FieldName].ToString());
          float TheScore = Convert.ToSingle(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.Score.FieldName].ToString());
          // Description is kept as text, so an empty cell becomes an empty string instead of
          // causing an error.
          string TheDescription = DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBefore.Description.FieldName].ToString();
          // The field names and values are paired by position. Here YearOrgID comes first and
          // Order second, which differs from the order used by YearByBefore_Insert; both arrays
          // must change together. The result of InsertRecord is returned to the caller.
          return DatabaseUtils.InsertRecord((WDOleDbConnection)Sender, Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.TableName,
                                          Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.ID.FieldName,
                                          new string[] { Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.YearOrgID.FieldName,
                                                         Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.Order.FieldName,
                                                         Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.Gold.FieldName,
                                                         Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.Silver.FieldName,
                                                         Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.Bronze.FieldName,
                                                         Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.Score.FieldName,
                                                         Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.Description.FieldName},
                                          new object[] { AYearOrgID, AOrder, TheGold, TheSilver, TheBronze, TheScore, TheDescription },
                                          true);
        }
        else
        {
          // There is no matching YearOrg row, so the delegation's figures are left out without
          // raising an error.
          return null;
        }
      }
      catch (Exception E)
      {
        // Every failure from the steps above, including the authority check, conversion errors and
        // an empty DT, is logged under this method's name as an insert on the YearByBefore table.
        DatabaseServer.ServerLog.WriteLog("YearByBefore_Induct",
                                          Synelix.Database.ServerOperate.OperateType.Insert,
                                          Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.DisplayName,
                                          E.Message);
        // The rethrown exception has a message in the form "caution,\nmessage". The caution is
        // built from the operation type and the table's display name, and the message from the
        // original exception's text.
        throw (new Exception(String.Format("{0},\n{1}",
                       Synelix.Database.ServerOperate.GetErrorCaution(Synelix.Database.ServerOperate.OperateType.Insert,
                                                                      Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBefore.DisplayName),
                       Synelix.Database.ServerOperate.GetErrorMessage(E.Message))));
      }
    }

    #endregion
     
    #region  YearByGame 相关操作

    /// <summary>
    /// 从doNet端的插入操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数</param>
    /// <returns>结果</returns>
    private static object YearByGame_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      // The YearByGame columns mirror YearByBefore: Order, YearOrgID, Gold, Silver, Bronze, Score,
      // Description. InputParams must follow this order.
      string[] FieldNames = new string[] {Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.Order.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.YearOrgID.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.Gold.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.Silver.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.Bronze.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.Score.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.Description.FieldName};
      // A positional insert through CommonImpl, using the field list above.
      return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                                Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame,
                                 FieldNames, InputParams, true);
    }

    /// <summary>
    /// 从.Net端的更新操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数</param>
    /// <returns>结果</returns>
    public static object YearByGame_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      // The list is identical to the insert list, so the values after the ID keep the same
      // seven-field layout.
      string[] FieldNames = new string[] {Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.Order.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.YearOrgID.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.Gold.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.Silver.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.Bronze.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.Score.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.Description.FieldName};
      // The first element is the YearByGame row ID, and it is split off before the update.
      object AID = InputParams[0];
      // Example: [9, 1, 42, 3, 2, 0, 18.5, "text"] gives AID 9 and seven field values.
      object[] NewInputParams = new object[InputParams.Length - 1];
      for (int I = 0; (I < NewInputParams.Length); I++)
      {
        NewInputParams[I] = InputParams[I + 1];
      }
      // The shifted values and the separate ID go to CommonImpl.Update.
      return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                                Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame,
                                 FieldNames, NewInputParams, AID, true);
    }

    /// <summary>
    /// 从.Net端的删除操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数</param>
    /// <returns>结果</returns>
    public static object YearByGame_Delete(object Sender, string UserCode, string Password, string AuthorityCode,
                                         object[] InputParams)
    {
      // Only the row ID in InputParams[0] is used.
      return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                                Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame,
                                 InputParams[0], true);
    }

    #endregion
     
    #region  YearByGame 相关的归集操作

    /// <summary>
    /// 从doNet端的归集操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数
    /// InputParams[0] 基础统计
    /// InputParams[1] 代表队奖牌
    /// </param>
    /// <returns>结果</returns>
    public static object YearByGame_Induct(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      //执行权限检查
      try
      {
        //检查是否具备权限
        ServerImpl.InnerCheckUserWriteAuthority((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode);

        //获取参数
        int AYearStatID = Convert.ToInt32(InputParams[0].ToString());  //年度统计ID
        // The second parameter is a DelegationGame row ID. The delegation is resolved from that
        // row, as in YearByBefore_Induct.
        int ADelegationGameID = Convert.ToInt32(InputParams[1].ToString());  //代表队ID

        //获取代表队表中的数据
        DataTable DT = DatabaseUtils.GetData((WDOleDbConnection)Sender,
                                             Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationGame.
                                                GetCommandText_ByID(ADelegationGameID));
        //获取部门
        int ADelegationID = Convert.ToInt32(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationGame.DelegationID.FieldName].ToString());
        // This is the same delegation, organisation and YearOrg lookup that YearByBefore_Induct
        // uses, restricted to the given YearStatID.
        object AYearOrgID = GetYearOrgID((WDOleDbConnection)Sender, AYearStatID, ADelegationID);
        // When no YearOrg row exists for this statistic and organisation, the method returns null
        // and nothing is written.
        if (!object.ReferenceEquals(AYearOrgID, null))
        {
          // The values come from the first DelegationGame row. An empty cell in any converted
          // column throws, and control goes to the catch.
          int AOrder = Convert.ToInt32(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationGame.Order.FieldName].ToString());
          float TheGold = Convert.ToSingle(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationGame.Gold.FieldName].ToString());
          float TheSilver = Convert.ToSingle(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationGame.Silver.FieldName].ToString());
          float TheBronze = Convert.ToSingle(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationGame.Bronze.FieldName].ToString());
          float TheScore = Convert.ToSingle(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationGame.Score.FieldName].ToString());
          // Description is copied as its string form.
          string TheDescription = DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationGame.Description.FieldName].ToString();
          // Columns and values are paired by index. YearOrgID replaces the delegation link, and
          // the other six values are copied over unchanged.
          return DatabaseUtils.InsertRecord((WDOleDbConnection)Sender, Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.TableName,
                                          Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.ID.FieldName,
                                          new string[] { Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.YearOrgID.FieldName,
                                                         Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.Order.FieldName,
                                                         Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.Gold.FieldName,
                                                         Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.Silver.FieldName,
                                                         Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.Bronze.FieldName,
                                                         Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.Score.FieldName,
                                                         Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.Description.FieldName},
                                          new object[] { AYearOrgID, AOrder, TheGold, TheSilver, TheBronze, TheScore, TheDescription },
                                          true);
        }
        else
        {
          // Null signals that the delegation had no matching yearly organisation.
          return null;
        }
      }
      catch (Exception E)
      {
        // Failures are logged as inserts on the YearByGame display name before the exception is
        // rethrown.
        DatabaseServer.ServerLog.WriteLog("YearByGame_Induct",
                                          Synelix.Database.ServerOperate.OperateType.Insert,
                                          Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.DisplayName,
                                          E.Message);
        // The caller sees a composed "caution,\nmessage" text rather than the original exception
        // type.
        throw (new Exception(String.Format("{0},\n{1}",
                       Synelix.Database.ServerOperate.GetErrorCaution(Synelix.Database.ServerOperate.OperateType.Insert,
                                                                      Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByGame.DisplayName),
                       Synelix.Database.ServerOperate.GetErrorMessage(E.Message))));
      }
    }

    #endregion
     
    #region  YearByRanking 相关的操作

    /// <summary>
    /// 清除数据表中对应年度统计ID的数据
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">Server端的用户代号</param>
    /// <param name="Password">Server端的用户密码</param>
    /// <param name="AuthorityCode">用户操作权限代号</param>
    /// <param name="InputParams">参数</param>
    /// <returns>执行结果</returns>
    public static object YearByRanking_ClearByYearGameID(object Sender, string UserCode, string Password,
                                                         string AuthorityCode, object[] InputParams)
    {
      //执行权限检查
      try
      {
        //检查是否具备权限
        ServerImpl.InnerCheckUserWriteAuthority((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode);
        //执行数据检查
        int AYearGameID = Convert.ToInt32(InputParams[0].ToString());
        // The delete command comes from GameYearStatIntf, and the whole InputParams array is
        // handed to it as command parameters. AYearGameID is only converted, so a first element
        // that is not an integer throws before the delete runs.
        string CMD = GameYearStatIntf.YearByRanking.GetCommandText_ByDeleteByYearGameID();
        // Which YearByRanking rows are removed depends on the command text and on the parameters
        // in InputParams. The method adds no filter of its own.
        DatabaseUtils.ExecuteCommand((WDOleDbConnection)Sender, CMD, InputParams);
        // Null is returned whether or not any rows were removed.
        return null;
      }
      catch (Exception E)
      {
        // Failures here are logged as deletes on the YearByRanking table.
        DatabaseServer.ServerLog.WriteLog("YearByRanking_ClearByYearGameID",
                                          Synelix.Database.ServerOperate.OperateType.Delete,
                                          Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByRanking.DisplayName,
                                          E.Message);
        // The rethrown message uses the delete caution text for the YearByRanking display name.
        throw (new Exception(String.Format("{0},\n{1}",
                       Synelix.Database.ServerOperate.GetErrorCaution(Synelix.Database.ServerOperate.OperateType.Delete,
                                                                      Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByRanking.DisplayName),
                       Synelix.Database.ServerOperate.GetErrorMessage(E.Message))));
      }
    }

    /// <summary>
    /// 从doNet端的归集操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数
    /// InputParams[0] 基础统计
    /// InputParams[1] 代表队排名
    /// </param>
    /// <returns>结果</returns>
    public static object YearByRanking_Induct(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      //执行权限检查
      try
      {
        //检查是否具备权限
        ServerImpl.InnerCheckUserWriteAuthority((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode);

        //获取参数
        int AYearStatID = Convert.ToInt32(InputParams[0].ToString());  //基础统计ID
        // The second parameter is a DelegationRanking row ID in the medal module. Its DelegationID
        // column drives the YearOrg lookup below.
        int ADelegationRankingID = Convert.ToInt32(InputParams[1].ToString());  //代表队排名ID

        //获取代表队
        DataTable DT = DatabaseUtils.GetData((WDOleDbConnection)Sender,
                                             Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.
                                                GetCommandText_ByID(ADelegationRankingID));
        //获取部门
        int ADelegationID = Convert.ToInt32(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.DelegationID.FieldName].ToString());
        // The delegation is mapped to the YearOrg row that belongs to AYearStatID. A null result
        // means nothing is inserted.
        object AYearOrgID = GetYearOrgID((WDOleDbConnection)Sender, AYearStatID, ADelegationID);
        // Null from GetYearOrgID skips the insert, and the method returns null.
        if (!object.ReferenceEquals(AYearOrgID, null))
        {
          // The event item, name, property, date, medals, score and ranking link are copied from
          // the first DelegationRanking row.
          int AEventItemID = Convert.ToInt32(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.EventItemID.FieldName].ToString());
          string AName = DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.Name.FieldName].ToString();
          // Rank is kept as the raw cell object, without conversion. An empty rank therefore
          // passes through unchanged, while the converted columns around it throw on empty cells.
          object ARank = DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.Rank.FieldName];
          int AProperty = Convert.ToInt32(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.Property.FieldName].ToString());
          // Date goes through its string form into Convert.ToDateTime, so the parse depends on how
          // the cell formats as text in the current culture.
          DateTime ADate = Convert.ToDateTime(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.Date.FieldName].ToString());
          float AGold = Convert.ToSingle(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.Gold.FieldName].ToString());
          float ASilver = Convert.ToSingle(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.Silver.FieldName].ToString());
          float ABronze = Convert.ToSingle(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.Bronze.FieldName].ToString());
          float AScore = Convert.ToSingle(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.Score.FieldName].ToString());
          // RankingID is copied along, which keeps a link from the yearly row back to the source
          // ranking.
          int ARankingID = Convert.ToInt32(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationRanking.RankingID.FieldName].ToString());

          // Eleven columns paired with eleven values by index: YearOrgID, Name, EventItemID, Rank,
          // Property, Date, Gold, Silver, Bronze, Score, RankingID. The two arrays must stay
          // aligned.
          return DatabaseUtils.InsertRecord((WDOleDbConnection)Sender, Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByRanking.TableName,
                                          Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByRanking.ID.FieldName,
                                          new string[] { GameYearStatIntf.YearByRanking.YearOrgID.FieldName,
                                                         GameYearStatIntf.YearByRanking.Name.FieldName,
                                                         GameYearStatIntf.YearByRanking.EventItemID.FieldName,
                                                         GameYearStatIntf.YearByRanking.Rank.FieldName,
                                                         GameYearStatIntf.YearByRanking.Property.FieldName,
                                                         GameYearStatIntf.YearByRanking.Date.FieldName,
                                                         GameYearStatIntf.YearByRanking.Gold.FieldName,
                                                         GameYearStatIntf.YearByRanking.Silver.FieldName,
                                                         GameYearStatIntf.YearByRanking.Bronze.FieldName,
                                                         GameYearStatIntf.YearByRanking.Score.FieldName,
                                                         GameYearStatIntf.YearByRanking.RankingID.FieldName},
                                          new object[] { AYearOrgID,AName,AEventItemID, ARank, AProperty, ADate, 
                                                          AGold, ASilver, ABronze, AScore, ARankingID },
                                          true);
        }
        else
        {
          // The delegation is not enrolled in this yearly statistic, so null is returned and no
          // ranking row is added.
          return null;
        }
      }
      catch (Exception E)
      {
        // Any failure is logged as an insert on YearByRanking, including a failed authority check.
        DatabaseServer.ServerLog.WriteLog("YearByRanking_Induct",
                                          Synelix.Database.ServerOperate.OperateType.Insert,
                                          Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByRanking.DisplayName,
                                          E.Message);
        // The exception is rethrown with the insert caution for YearByRanking and the original
        // message text.
        throw (new Exception(String.Format("{0},\n{1}",
                       Synelix.Database.ServerOperate.GetErrorCaution(Synelix.Database.ServerOperate.OperateType.Insert,
                                                                      Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByRanking.DisplayName),
                       Synelix.Database.ServerOperate.GetErrorMessage(E.Message))));
      }
    }
    #endregion

    #region  YearByBreaking 相关的操作


    /// <summary>
    /// 清除数据表中对应年度统计ID的数据
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">Server端的用户代号</param>
    /// <param name="Password">Server端的用户密码</param>
    /// <param name="AuthorityCode">用户操作权限代号</param>
    /// <param name="InputParams">参数</param>
    /// <returns>执行结果</returns>
    public static object YearByBreaking_ClearByYearGameID(object Sender, string UserCode, string Password,
                                                         string AuthorityCode, object[] InputParams)
    {
      //执行权限检查
      try
      {
        //检查是否具备权限
        ServerImpl.InnerCheckUserWriteAuthority((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode);
        //执行数据检查
        int AYearGameID = Convert.ToInt32(InputParams[0].ToString());
        // This uses the YearByBreaking delete command with the whole InputParams array as
        // parameters. The integer conversion above serves only as a type check on the first
        // element.
        string CMD = GameYearStatIntf.YearByBreaking.GetCommandText_ByDeleteByYearGameID();
        // The command runs directly, with no row count checked, and null is returned after it.
        DatabaseUtils.ExecuteCommand((WDOleDbConnection)Sender, CMD, InputParams);
        // The return value carries no information; a failure shows only as an exception.
        return null;
      }
      catch (Exception E)
      {
        // Failures are logged as deletes on the YearByBreaking display name.
        DatabaseServer.ServerLog.WriteLog("YearByBreaking_ClearByYearGameID",
                                          Synelix.Database.ServerOperate.OperateType.Delete,
                                          Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBreaking.DisplayName,
                                          E.Message);
        // The rethrown message combines the delete caution and the original error text.
        throw (new Exception(String.Format("{0},\n{1}",
                       Synelix.Database.ServerOperate.GetErrorCaution(Synelix.Database.ServerOperate.OperateType.Delete,
                                                                      Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBreaking.DisplayName),
                       Synelix.Database.ServerOperate.GetErrorMessage(E.Message))));
      }
    }

    /// <summary>
    /// 从doNet端的归集操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数
    /// InputParams[0] 基础统计
    /// InputParams[1] 代表队破纪录
    /// </param>
    /// <returns>结果</returns>
    public static object YearByBreaking_Calc(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      //执行权限检查
      try
      {
        //检查是否具备权限
        ServerImpl.InnerCheckUserWriteAuthority((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode);

        //获取参数
        int AYearStatID = Convert.ToInt32(InputParams[0].ToString());  //基础统计ID
        // The second parameter is a DelegationBreaking row ID. Register exposes this method under
        // the name "YearByBreaking_Induct".
        int ADelegationBreakingID = Convert.ToInt32(InputParams[1].ToString());  //代表队破纪录ID

        //获取代表队
        DataTable DT = DatabaseUtils.GetData((WDOleDbConnection)Sender,
                                             Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.
                                                GetCommandText_ByID(ADelegationBreakingID));
        //获取部门
        int ADelegationID = Convert.ToInt32(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.DelegationID.FieldName].ToString());
        // The delegation is mapped to the YearOrg row for this statistic, using the same two-step
        // lookup as the other Induct handlers.
        object AYearOrgID = GetYearOrgID((WDOleDbConnection)Sender, AYearStatID, ADelegationID);
        // Without a matching YearOrg row the method returns null and writes nothing.
        if (!object.ReferenceEquals(AYearOrgID, null))
        {
          // The record fields are read from the first DelegationBreaking row. Each integer, float
          // or date conversion throws on an empty cell.
          int AEventItemID = Convert.ToInt32(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.EventItemID.FieldName].ToString());
          string AName = DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.Name.FieldName].ToString();
          // RecordTypeID and BreakingType are copied as integers, while RecordName is kept as
          // text.
          int ARecordTypeID = Convert.ToInt32(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.RecordTypeID.FieldName].ToString());
          int ABreakingType = Convert.ToInt32(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.BreakingType.FieldName].ToString());
          string ARecordName = DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.RecordName.FieldName].ToString();
          int AProperty = Convert.ToInt32(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.Property.FieldName].ToString());
          // The date is parsed from its string form, in the same way as in YearByRanking_Induct.
          DateTime ADate = Convert.ToDateTime(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.Date.FieldName].ToString());
          float AGold = Convert.ToSingle(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.Gold.FieldName].ToString());
          float ASilver = Convert.ToSingle(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.Silver.FieldName].ToString());
          float ABronze = Convert.ToSingle(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.Bronze.FieldName].ToString());
          float AScore = Convert.ToSingle(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.Score.FieldName].ToString());
          // BreakingID links the yearly row back to the source breaking record.
          int ABreakingID = Convert.ToInt32(DT.Rows[0][Province.CYSAVEX.Medal.Database.GameMedalIntf.DelegationBreaking.BreakingID.FieldName].ToString());

          // Thirteen column names and thirteen values, paired by position. RecordTypeID,
          // RecordName and BreakingType appear here in that order, and the value array follows the
          // same order.
          return DatabaseUtils.InsertRecord((WDOleDbConnection)Sender, Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBreaking.TableName,
                                          Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBreaking.ID.FieldName,
                                          new string[] { GameYearStatIntf.YearByBreaking.YearOrgID.FieldName,
                                                         GameYearStatIntf.YearByBreaking.Name.FieldName,
                                                         GameYearStatIntf.YearByBreaking.EventItemID.FieldName,
                                                         GameYearStatIntf.YearByBreaking.RecordTypeID.FieldName,
                                                         GameYearStatIntf.YearByBreaking.RecordName.FieldName,
                                                         GameYearStatIntf.YearByBreaking.BreakingType.FieldName,
                                                         GameYearStatIntf.YearByBreaking.Property.FieldName,
                                                         GameYearStatIntf.YearByBreaking.Date.FieldName,
                                                         GameYearStatIntf.YearByBreaking.Gold.FieldName,
                                                         GameYearStatIntf.YearByBreaking.Silver.FieldName,
                                                         GameYearStatIntf.YearByBreaking.Bronze.FieldName,
                                                         GameYearStatIntf.YearByBreaking.Score.FieldName,
                                                         GameYearStatIntf.YearByBreaking.BreakingID.FieldName},
                                          new object[] { AYearOrgID,AName,AEventItemID, ARecordTypeID, ARecordName, ABreakingType,
                                                          AProperty, ADate, AGold, ASilver, ABronze, AScore, ABreakingID },
                                          true);
        }
        else
        {
          // Null means the delegation's organisation has no YearOrg row in this statistic.
          return null;
        }
      }
      catch (Exception E)
      {
        // This handler logs under the name "YearByBreaking_ClearByYearGameID" with the delete
        // operation type, even though it inserts. Logs for this method therefore appear under that
        // name.
        DatabaseServer.ServerLog.WriteLog("YearByBreaking_ClearByYearGameID",
                                          Synelix.Database.ServerOperate.OperateType.Delete,
                                          Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBreaking.DisplayName,
                                          E.Message);
        // The rethrown text uses the delete caution for YearByBreaking and the original error
        // text.
        throw (new Exception(String.Format("{0},\n{1}",
                       Synelix.Database.ServerOperate.GetErrorCaution(Synelix.Database.ServerOperate.OperateType.Delete,
                                                                      Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearByBreaking.DisplayName),
                       Synelix.Database.ServerOperate.GetErrorMessage(E.Message))));
      }
    }
    #endregion

    #region  YearBeforeRK 相关的操作
    /// <summary>
    /// Rebuilds the YearBeforeRK ranking for one yearly statistic. It reads per-organisation gold,
    /// silver, bronze and score totals, ranks them by a gold-first key, by total medals and by
    /// score, deletes the statistic's existing YearBeforeRK rows, and inserts one row per
    /// organisation with each rank and its 1-based position. It is reachable only through the name
    /// registered in Register.
    /// </summary>
    private static object YearBeforeRK_Calc(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      //执行权限检查
      try
      {

        //检查是否具备权限
        ServerImpl.InnerCheckUserWriteAuthority((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode);

        //获取参数
        int AYearStatID = Convert.ToInt32(InputParams[0].ToString());  //年度统计ID

        //获取年度统计排名
        DataTable SYDT = DatabaseUtils.GetData((WDOleDbConnection)Sender, GameYearStatIntf.YearBeforeRK.GetCommandText_ByStat(AYearStatID));
        //进行排序组装处理
        SortRankTool GoldT = new SortRankTool();
        // There are three separate rankings, each keyed by YearOrgID: GoldT uses the
        // gold-silver-bronze key, MedalT the medal total and ScoreT the score.
        SortRankTool MedalT = new SortRankTool();
        SortRankTool ScoreT = new SortRankTool();
        // The first pass only builds the sort keys. Nothing is written yet, so a conversion
        // failure here leaves the table untouched.
        for (int I = 0; I < SYDT.Rows.Count; I++)
        {
          // YearOrgID must be an integer, otherwise Convert.ToInt32 throws. The medal columns go
          // through TryToSingle with 0 as the fallback argument.
          int AYearOrgID = Convert.ToInt32(SYDT.Rows[I][GameYearStatIntf.YearBeforeRK.YearOrgID.FieldName].ToString());
          float TheGold = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearBeforeRK.Gold.FieldName], 0);
          float TheSilver = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearBeforeRK.Silver.FieldName], 0);
          float TheBronze = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearBeforeRK.Bronze.FieldName], 0);
          float TheScore = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearBeforeRK.Score.FieldName], 0);
          // Each key is a zero-padded text value. For example, gold 3, silver 1, bronze 2 gives
          // three 20-character fields, so gold decides first, then silver, then bronze.
          object AGoldResult = GetGoldSortResult(TheGold, TheSilver, TheBronze);           //获取金牌排序结果 
          GoldT.Add(AYearOrgID, AGoldResult);
          // The medal key is the padded sum. With 3, 1 and 2 it is the text of 6.0000, left-padded
          // to 20 characters.
          object AMedalResult = GetMedalSortResult(TheGold, TheSilver, TheBronze);           //获取奖牌排序结果 
          MedalT.Add(AYearOrgID, AMedalResult);
          // The score key is the padded score alone. For example, 12.5 becomes the text of 12.5000
          // left-padded with zeros to 20 characters.
          object AScoreResult = GetScoreSortResult(TheScore);                                //获取积分排序结果
          ScoreT.Add(AYearOrgID, AScoreResult);
        }


        //执行排序
        GoldT.Sort(SortMode.DESC, true);
        // Every tool is sorted descending before any position is read, so IndexOfKey in the second
        // pass returns the position in that order.
        MedalT.Sort(SortMode.DESC, true);
        GoldT.Sort(SortMode.DESC, true);
        ScoreT.Sort(SortMode.DESC, true);

        //清除数据表中的数据
        DatabaseUtils.ExecuteCommand((WDOleDbConnection)Sender, GameYearStatIntf.YearBeforeRK.
                                     GetCommandText_ByDeleteByYearStatID(), new object[] { AYearStatID });


        // This pass runs only after the existing YearBeforeRK rows for AYearStatID have been
        // deleted. That deletion comes after all keys are built and sorted, so earlier failures
        // stop before anything is removed.
        for (int I = 0; I < SYDT.Rows.Count; I++)
        {
          // The same YearOrgID is read again to locate its entry in each sorted tool.
          int AYearOrgID = Convert.ToInt32(SYDT.Rows[I][GameYearStatIntf.YearBeforeRK.YearOrgID.FieldName].ToString());

          // IndexOfKey gives the zero-based position after sorting, and the Rank of the entry at
          // that position is read as Sort assigned it.
          int AGoldOrder = GoldT.IndexOfKey(AYearOrgID);
          int AGoldRank = GoldT[AGoldOrder].Rank;

          // The medal position and rank are looked up the same way in MedalT.
          int AMedalOrder = MedalT.IndexOfKey(AYearOrgID);
          int AMedalRank = MedalT[AMedalOrder].Rank;

          // The score position and rank come from ScoreT.
          int AScoreOrder = ScoreT.IndexOfKey(AYearOrgID);
          int AScoreRank = ScoreT[AScoreOrder].Rank;

          // The totals are recomputed from the same row with the same fallback, so the stored
          // figures match those that were ranked.
          float TheGold = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearBeforeRK.Gold.FieldName], 0);
          float TheSilver = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearBeforeRK.Silver.FieldName], 0);
          float TheBronze = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearBeforeRK.Bronze.FieldName], 0);
          float TheScore = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearBeforeRK.Score.FieldName], 0);

          // The stored orders are 1-based: position 0 in a tool is saved as order 1. Names and
          // values are paired by index across eleven columns, with the three rank and order pairs
          // first.
          DatabaseUtils.InsertRecord((WDOleDbConnection)Sender, GameYearStatIntf.YearBeforeRK.TableName, GameYearStatIntf.YearBeforeRK.ID.FieldName,
                                 new string[] {GameYearStatIntf.YearBeforeRK.GoldRank.FieldName,
                                               GameYearStatIntf.YearBeforeRK.GoldOrder.FieldName,
                                               GameYearStatIntf.YearBeforeRK.MedalRank.FieldName,
                                               GameYearStatIntf.YearBeforeRK.MedalOrder.FieldName,
                                               GameYearStatIntf.YearBeforeRK.ScoreRank.FieldName,
                                               GameYearStatIntf.YearBeforeRK.ScoreOrder.FieldName,
                                               GameYearStatIntf.YearBeforeRK.YearOrgID.FieldName,
                                               GameYearStatIntf.YearBeforeRK.Gold.FieldName,
                                               GameYearStatIntf.YearBeforeRK.Silver.FieldName,
                                               GameYearStatIntf.YearBeforeRK.Bronze.FieldName,
                                               GameYearStatIntf.YearBeforeRK.Score.FieldName },
                                  new object[] { AGoldRank, AGoldOrder + 1, AMedalRank, AMedalOrder + 1, AScoreRank, AScoreOrder + 1, AYearOrgID, 
                                                TheGold, TheSilver, TheBronze, TheScore}, true);
        }
        // Null is returned after every source row has been written back as a ranking row.
        return null;
      }
      catch (Exception E)
      {
        // Failures are logged under this method's name with the delete operation type and the
        // YearBeforeRK display name.
        DatabaseServer.ServerLog.WriteLog("YearBeforeRK_Calc",
                                  Synelix.Database.ServerOperate.OperateType.Delete,
                                  Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearBeforeRK.DisplayName,
                                  E.Message);
        // The rethrown message uses the delete caution and the original text.
        throw (new Exception(String.Format("{0},\n{1}",
                       Synelix.Database.ServerOperate.GetErrorCaution(Synelix.Database.ServerOperate.OperateType.Delete,
                                                                      Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearBeforeRK.DisplayName),
                       Synelix.Database.ServerOperate.GetErrorMessage(E.Message))));
      }
    }
    #endregion
    #region  OperatorYearStat 相关操作

    /// <summary>
    /// 从doNet端的插入操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数</param>
    /// <returns>结果</returns>
    private static object OperatorYearStat_Insert(object Sender, string UserCode, string Password,
                                            string AuthorityCode, object[] InputParams)
    {
      // Two positional fields: OperatorID first, then YearStatID.
      string[] FieldNames = new string[] { GameYearStatIntf.OperatorYearStat.OperatorID.FieldName,
                                           GameYearStatIntf.OperatorYearStat.YearStatID.FieldName};
      // The insert is delegated to CommonImpl with the two-field list. No update handler exists
      // for this table in this class.
      return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                                Province.CYSAVEX.YearStat.Database.GameYearStatIntf.OperatorYearStat,
                                 FieldNames, InputParams, true);
    }

    /// <summary>
    /// 从.Net端的删除操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数</param>
    /// <returns>结果</returns>
    public static object OperatorYearStat_Delete(object Sender, string UserCode, string Password, string AuthorityCode,
                                         object[] InputParams)
    {
      // The row is removed by the ID in InputParams[0].
      return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                                Province.CYSAVEX.YearStat.Database.GameYearStatIntf.OperatorYearStat,
                                 InputParams[0], true);
    }
    #endregion

    #region  YearRK 相关的操作
    /// <summary>
    /// Rebuilds the YearRK ranking for one statistic. It works like YearBeforeRK_Calc, but each
    /// total is the sum of four source columns whose names are the base field name with the suffix
    /// 1, 2, 3 or 4.
    /// </summary>
    private static object YearRK_Calc(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      //执行权限检查
      try
      {

        //检查是否具备权限
        ServerImpl.InnerCheckUserWriteAuthority((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode);

        //获取参数
        int AYearStatID = Convert.ToInt32(InputParams[0].ToString());  //年度统计ID

        //获取年度统计排名
        DataTable SYDT = DatabaseUtils.GetData((WDOleDbConnection)Sender, GameYearStatIntf.YearRK.GetCommandText_ByStat(AYearStatID));
        //进行排序组装处理
        SortRankTool GoldT = new SortRankTool();
        // Three rankings keyed by YearOrgID, as in YearBeforeRK_Calc: gold-first, medal total and
        // score.
        SortRankTool MedalT = new SortRankTool();
        SortRankTool ScoreT = new SortRankTool();
        // AYearOrgID is declared outside the loops and overwritten on every row in both passes.
        int AYearOrgID = 0;
        // The first pass sums the suffixed columns and builds the sort keys, and writes nothing.
        for (int I = 0; I < SYDT.Rows.Count; I++)
        {
          AYearOrgID = Convert.ToInt32(SYDT.Rows[I][GameYearStatIntf.YearRK.YearOrgID.FieldName].ToString());
          // Gold is summed across Gold1 to Gold4, each read with 0 as the TryToSingle fallback.
          // For example, 2, 0, 1 and an empty cell give 3 if the empty cell falls back to 0.
          float TheGold = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Gold.FieldName + "1"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Gold.FieldName + "2"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Gold.FieldName + "3"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Gold.FieldName + "4"], 0);
          // Silver is summed over its four suffixed columns in the same way.
          float TheSilver = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Silver.FieldName + "1"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Silver.FieldName + "2"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Silver.FieldName + "3"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Silver.FieldName + "4"], 0);
          // Bronze is summed over its four suffixed columns.
          float TheBronze = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Bronze.FieldName + "1"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Bronze.FieldName + "2"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Bronze.FieldName + "3"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Bronze.FieldName + "4"], 0);
          // Score is the sum of Score1 to Score4. The result feeds only the score key.
          float TheScore = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Score.FieldName + "1"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Score.FieldName + "2"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Score.FieldName + "3"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Score.FieldName + "4"], 0);
          // The gold-first key is built from the summed values, so an organisation's four parts
          // count as one total.
          object AGoldResult = GetGoldSortResult(TheGold, TheSilver, TheBronze);           //获取金牌排序结果 
          GoldT.Add(AYearOrgID, AGoldResult);
          // The medal key is the padded sum of the three summed medal counts.
          object AMedalResult = GetMedalSortResult(TheGold, TheSilver, TheBronze);           //获取奖牌排序结果 
          MedalT.Add(AYearOrgID, AMedalResult);
          object AScoreResult = GetScoreSortResult(TheScore);                                //获取积分排序结果
          ScoreT.Add(AYearOrgID, AScoreResult);
        }


        //执行排序
        GoldT.Sort(SortMode.DESC, true);
        // The tools are sorted descending before any index is read.
        MedalT.Sort(SortMode.DESC, true);
        GoldT.Sort(SortMode.DESC, true);
        ScoreT.Sort(SortMode.DESC, true);

        //清除数据表中的数据
        DatabaseUtils.ExecuteCommand((WDOleDbConnection)Sender, GameYearStatIntf.YearRK.
                                     GetCommandText_ByDeleteByYearStatID(), new object[] { AYearStatID });


        // The second pass runs after the old YearRK rows for AYearStatID are deleted. It writes
        // one row per source row, using the sorted positions.
        for (int I = 0; I < SYDT.Rows.Count; I++)
        {
          AYearOrgID = Convert.ToInt32(SYDT.Rows[I][GameYearStatIntf.YearRK.YearOrgID.FieldName].ToString());

          // The zero-based position in GoldT becomes GoldOrder after adding one, and the entry's
          // Rank becomes GoldRank.
          int AGoldOrder = GoldT.IndexOfKey(AYearOrgID);
          int AGoldRank = GoldT[AGoldOrder].Rank;

          // The medal position and rank are looked up in MedalT.
          int AMedalOrder = MedalT.IndexOfKey(AYearOrgID);
          int AMedalRank = MedalT[AMedalOrder].Rank;

          // The score position and rank are looked up in ScoreT.
          int AScoreOrder = ScoreT.IndexOfKey(AYearOrgID);
          int AScoreRank = ScoreT[AScoreOrder].Rank;

          // The four-part sums are recomputed, so the stored Gold equals the value that was
          // ranked.
          float TheGold = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Gold.FieldName + "1"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Gold.FieldName + "2"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Gold.FieldName + "3"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Gold.FieldName + "4"], 0);
          float TheSilver = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Silver.FieldName + "1"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Silver.FieldName + "2"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Silver.FieldName + "3"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Silver.FieldName + "4"], 0);
          float TheBronze = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Bronze.FieldName + "1"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Bronze.FieldName + "2"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Bronze.FieldName + "3"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Bronze.FieldName + "4"], 0);
          // Score is recomputed from the four suffixed columns.
          float TheScore = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Score.FieldName + "1"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Score.FieldName + "2"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Score.FieldName + "3"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearRK.Score.FieldName + "4"], 0);

          // The combined totals are stored under the unsuffixed Gold, Silver, Bronze and Score
          // field names, next to the three rank and 1-based order pairs.
          DatabaseUtils.InsertRecord((WDOleDbConnection)Sender, GameYearStatIntf.YearRK.TableName, GameYearStatIntf.YearRK.ID.FieldName,
                                 new string[] {GameYearStatIntf.YearRK.GoldRank.FieldName,
                                               GameYearStatIntf.YearRK.GoldOrder.FieldName,
                                               GameYearStatIntf.YearRK.MedalRank.FieldName,
                                               GameYearStatIntf.YearRK.MedalOrder.FieldName,
                                               GameYearStatIntf.YearRK.ScoreRank.FieldName,
                                               GameYearStatIntf.YearRK.ScoreOrder.FieldName,
                                               GameYearStatIntf.YearRK.YearOrgID.FieldName,
                                               GameYearStatIntf.YearRK.Gold.FieldName,
                                               GameYearStatIntf.YearRK.Silver.FieldName,
                                               GameYearStatIntf.YearRK.Bronze.FieldName,
                                               GameYearStatIntf.YearRK.Score.FieldName },
                                  new object[] { AGoldRank, AGoldOrder + 1, AMedalRank, AMedalOrder + 1, AScoreRank, AScoreOrder + 1, AYearOrgID, 
                                                TheGold, TheSilver, TheBronze, TheScore}, true);
        }
        // Null is returned once all rows are written.
        return null;
      }
      catch (Exception E)
      {
        // Failures are logged as deletes on the YearRK display name.
        DatabaseServer.ServerLog.WriteLog("YearRK_Calc",
                                  Synelix.Database.ServerOperate.OperateType.Delete,
                                  Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearRK.DisplayName,
                                  E.Message);
        // The rethrown message joins the delete caution and the original error text.
        throw (new Exception(String.Format("{0},\n{1}",
                       Synelix.Database.ServerOperate.GetErrorCaution(Synelix.Database.ServerOperate.OperateType.Delete,
                                                                      Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearRK.DisplayName),
                       Synelix.Database.ServerOperate.GetErrorMessage(E.Message))));
      }
    }
    #endregion
     
    #region  YearStat 相关操作

    /// <summary>
    /// 从doNet端的插入操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数</param>
    /// <returns>结果</returns>
    private static object YearStat_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      // Three positional fields: Order, Name, YearID.
      string[] FieldNames = new string[] {Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearStat.Order.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearStat.Name.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearStat.YearID.FieldName};
      // The insert goes through CommonImpl with these three fields.
      return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                                Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearStat,
                                 FieldNames, InputParams, true);
    }

    /// <summary>
    /// 从.Net端的更新操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数</param>
    /// <returns>结果</returns>
    private static object YearStat_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      // The same three fields as the insert. The values must follow the leading row ID in this
      // order.
      string[] FieldNames = new string[] {Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearStat.Order.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearStat.Name.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearStat.YearID.FieldName};
      // The first element is the YearStat row ID.
      object AID = InputParams[0];
      // For example, [4, 2, "name", 10] gives AID 4 and the values [2, "name", 10].
      object[] NewInputParams = new object[InputParams.Length - 1];
      for (int I = 0; (I < NewInputParams.Length); I++)
      {
        NewInputParams[I] = InputParams[I + 1];
      }
      // The shifted values and the separate ID are passed to CommonImpl.Update.
      return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                                Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearStat,
                                 FieldNames, NewInputParams, AID, true);
    }

    /// <summary>
    /// 从.Net端的删除操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数</param>
    /// <returns>结果</returns>
    public static object YearStat_Delete(object Sender, string UserCode, string Password, string AuthorityCode,
                                         object[] InputParams)
    {
      // Deletes by the ID in InputParams[0].
      return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                                Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearStat,
                                 InputParams[0], true);
    }

    #endregion

    #region  YearGame 相关操作

    /// <summary>
    /// 从doNet端的插入操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数</param>
    /// <returns>结果</returns>
    private static object YearGame_Insert(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      // Three positional fields: Order, YearStatID, GameID.
      string[] FieldNames = new string[] {Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearGame.Order.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearGame.YearStatID.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearGame.GameID.FieldName };
      // Inserts through CommonImpl with these three fields.
      return CommonImpl.Insert((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                                Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearGame,
                                 FieldNames, InputParams, true);
    }

    /// <summary>
    /// 从.Net端的更新操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数</param>
    /// <returns>结果</returns>
    private static object YearGame_Update(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      // The update list holds only Order, so after insert only the order can change here. A valid
      // input is [ID, Order].
      string[] FieldNames = new string[] {Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearGame.Order.FieldName};
      // The first element is the YearGame row ID.
      object AID = InputParams[0];
      // With [6, 3], AID is 6 and the single value 3 is written to Order.
      object[] NewInputParams = new object[InputParams.Length - 1];
      for (int I = 0; (I < NewInputParams.Length); I++)
      {
        NewInputParams[I] = InputParams[I + 1];
      }
      // CommonImpl.Update gets the one-field list, the shifted values and the ID.
      return CommonImpl.Update((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                                Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearGame,
                                 FieldNames, NewInputParams, AID, true);
    }

    /// <summary>
    /// 从.Net端的删除操作
    /// </summary>
    /// <param name="Sender">Sender</param>
    /// <param name="UserCode">用户代码</param>
    /// <param name="Password">用户密码</param>
    /// <param name="AuthorityCode">用户权限代码</param>
    /// <param name="InputParams">参数</param>
    /// <returns>结果</returns>
    public static object YearGame_Delete(object Sender, string UserCode, string Password, string AuthorityCode,
                                         object[] InputParams)
    {
      // Deletes by the ID in InputParams[0].
      return CommonImpl.Delete((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode,
                                Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearGame,
                                 InputParams[0], true);
    }

    #endregion

    #region  YearGameRK 相关的操作
    /// <summary>
    /// Rebuilds the YearGameRK ranking for one statistic. It follows YearRK_Calc, but sums three
    /// suffixed source columns per figure instead of four.
    /// </summary>
    private static object YearGameRK_Calc(object Sender, string UserCode, string Password, string AuthorityCode, object[] InputParams)
    {
      //执行权限检查
      try
      {

        //检查是否具备权限
        ServerImpl.InnerCheckUserWriteAuthority((WDOleDbConnection)Sender, UserCode, Password, AuthorityCode);

        //获取参数
        int AYearStatID = Convert.ToInt32(InputParams[0].ToString());  //年度统计ID

        //获取年度统计排名
        DataTable SYDT = DatabaseUtils.GetData((WDOleDbConnection)Sender, GameYearStatIntf.YearGameRK.GetCommandText_ByStat(AYearStatID));
        //进行排序组装处理
        SortRankTool GoldT = new SortRankTool();
        // Three rankings keyed by YearOrgID: gold-first, medal total and score.
        SortRankTool MedalT = new SortRankTool();
        SortRankTool ScoreT = new SortRankTool();
        // AYearOrgID is reused across both passes.
        int AYearOrgID = 0;
        // The first pass builds the keys from the three-part sums and writes nothing.
        for (int I = 0; I < SYDT.Rows.Count; I++)
        {
          AYearOrgID = Convert.ToInt32(SYDT.Rows[I][GameYearStatIntf.YearGameRK.YearOrgID.FieldName].ToString());
          // Gold is the sum of Gold1 to Gold3, each read with a 0 fallback. For example, 1, 2 and
          // 0 give 3.
          float TheGold = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Gold.FieldName + "1"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Gold.FieldName + "2"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Gold.FieldName + "3"], 0);
          // Silver is summed over its three suffixed columns.
          float TheSilver = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Silver.FieldName + "1"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Silver.FieldName + "2"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Silver.FieldName + "3"], 0);
          // Bronze is summed over its three suffixed columns.
          float TheBronze = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Bronze.FieldName + "1"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Bronze.FieldName + "2"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Bronze.FieldName + "3"], 0);
          // Score is summed over Score1 to Score3.
          float TheScore = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Score.FieldName + "1"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Score.FieldName + "2"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Score.FieldName + "3"], 0);
          // The gold-first key is built from the three-part sums.
          object AGoldResult = GetGoldSortResult(TheGold, TheSilver, TheBronze);           //获取金牌排序结果 
          GoldT.Add(AYearOrgID, AGoldResult);
          // The medal key is the padded total of the summed counts.
          object AMedalResult = GetMedalSortResult(TheGold, TheSilver, TheBronze);           //获取奖牌排序结果 
          MedalT.Add(AYearOrgID, AMedalResult);
          // The score key is the padded summed score.
          object AScoreResult = GetScoreSortResult(TheScore);                                //获取积分排序结果
          ScoreT.Add(AYearOrgID, AScoreResult);
        }


        //执行排序
        GoldT.Sort(SortMode.DESC, true);
        // Sorting happens before any position lookup.
        MedalT.Sort(SortMode.DESC, true);
        GoldT.Sort(SortMode.DESC, true);
        ScoreT.Sort(SortMode.DESC, true);

        //清除数据表中的数据
        DatabaseUtils.ExecuteCommand((WDOleDbConnection)Sender, GameYearStatIntf.YearGameRK.
                                     GetCommandText_ByDeleteByYearStatID(), new object[] { AYearStatID });


        // Old YearGameRK rows for AYearStatID are already deleted at this point. This pass writes
        // the new ones.
        for (int I = 0; I < SYDT.Rows.Count; I++)
        {
          // YearOrgID is read again to find each organisation's sorted position.
          AYearOrgID = Convert.ToInt32(SYDT.Rows[I][GameYearStatIntf.YearGameRK.YearOrgID.FieldName].ToString());

          // The position becomes GoldOrder after adding one, and the entry's Rank becomes
          // GoldRank.
          int AGoldOrder = GoldT.IndexOfKey(AYearOrgID);
          int AGoldRank = GoldT[AGoldOrder].Rank;

          // The medal position and rank come from MedalT.
          int AMedalOrder = MedalT.IndexOfKey(AYearOrgID);
          int AMedalRank = MedalT[AMedalOrder].Rank;

          // The score position and rank come from ScoreT.
          int AScoreOrder = ScoreT.IndexOfKey(AYearOrgID);
          int AScoreRank = ScoreT[AScoreOrder].Rank;

          // The three-part sums are recomputed for storage, matching what was ranked.
          float TheGold = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Gold.FieldName + "1"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Gold.FieldName + "2"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Gold.FieldName + "3"], 0);
          float TheSilver = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Silver.FieldName + "1"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Silver.FieldName + "2"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Silver.FieldName + "3"], 0);
          float TheBronze = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Bronze.FieldName + "1"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Bronze.FieldName + "2"], 0) +
                            ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Bronze.FieldName + "3"], 0);
          // The summed score is stored alongside the medals.
          float TheScore = ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Score.FieldName + "1"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Score.FieldName + "2"], 0) +
                          ConvertTool.TryToSingle(SYDT.Rows[I][GameYearStatIntf.YearGameRK.Score.FieldName + "3"], 0);

          // Writes the rank and order pairs, YearOrgID and the summed totals, with names and
          // values paired by index.
          DatabaseUtils.InsertRecord((WDOleDbConnection)Sender, GameYearStatIntf.YearGameRK.TableName, GameYearStatIntf.YearGameRK.ID.FieldName,
                                 new string[] {GameYearStatIntf.YearGameRK.GoldRank.FieldName,
                                               GameYearStatIntf.YearGameRK.GoldOrder.FieldName,
                                               GameYearStatIntf.YearGameRK.MedalRank.FieldName,
                                               GameYearStatIntf.YearGameRK.MedalOrder.FieldName,
                                               GameYearStatIntf.YearGameRK.ScoreRank.FieldName,
                                               GameYearStatIntf.YearGameRK.ScoreOrder.FieldName,
                                               GameYearStatIntf.YearGameRK.YearOrgID.FieldName,
                                               GameYearStatIntf.YearGameRK.Gold.FieldName,
                                               GameYearStatIntf.YearGameRK.Silver.FieldName,
                                               GameYearStatIntf.YearGameRK.Bronze.FieldName,
                                               GameYearStatIntf.YearGameRK.Score.FieldName },
                                  new object[] { AGoldRank, AGoldOrder + 1, AMedalRank, AMedalOrder + 1, AScoreRank, AScoreOrder + 1, AYearOrgID, 
                                                TheGold, TheSilver, TheBronze, TheScore}, true);
        }
        // Null is returned once every row has been written.
        return null;
      }
      catch (Exception E)
      {
        // Failures are logged as deletes on the YearGameRK display name.
        DatabaseServer.ServerLog.WriteLog("YearGameRK_Calc",
                                  Synelix.Database.ServerOperate.OperateType.Delete,
                                  Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearGameRK.DisplayName,
                                  E.Message);
        // The rethrown message joins the delete caution with the original text.
        throw (new Exception(String.Format("{0},\n{1}",
                       Synelix.Database.ServerOperate.GetErrorCaution(Synelix.Database.ServerOperate.OperateType.Delete,
                                                                      Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearGameRK.DisplayName),
                       Synelix.Database.ServerOperate.GetErrorMessage(E.Message))));
      }
    }
    #endregion


    #region  注册对应的操作
    /// <summary>
    /// Maps the external names to their handlers. Private handlers such as the _Insert methods and
    /// the RK_Calc methods can be reached only through this table. Register must run before any of
    /// these names is called.
    /// </summary>
    public static void Register()
    {
      // Each YearStat name maps to the handler with the same name.
      DatabaseServer.WebMethodEvents.RegisterMethod("YearStat_Insert", YearStat_Insert);
      DatabaseServer.WebMethodEvents.RegisterMethod("YearStat_Update", YearStat_Update);
      DatabaseServer.WebMethodEvents.RegisterMethod("YearStat_Delete", YearStat_Delete);

      // The three YearOrg handlers are registered under their own names.
      DatabaseServer.WebMethodEvents.RegisterMethod("YearOrg_Insert", YearOrg_Insert);
      DatabaseServer.WebMethodEvents.RegisterMethod("YearOrg_Update", YearOrg_Update);
      DatabaseServer.WebMethodEvents.RegisterMethod("YearOrg_Delete", YearOrg_Delete);

      // YearGame insert, update and delete.
      DatabaseServer.WebMethodEvents.RegisterMethod("YearGame_Insert", YearGame_Insert);
      DatabaseServer.WebMethodEvents.RegisterMethod("YearGame_Update", YearGame_Update);
      DatabaseServer.WebMethodEvents.RegisterMethod("YearGame_Delete", YearGame_Delete);

      // YearByBefore has the three plain handlers plus the Induct copy from the medal module.
      DatabaseServer.WebMethodEvents.RegisterMethod("YearByBefore_Insert", YearByBefore_Insert);
      DatabaseServer.WebMethodEvents.RegisterMethod("YearByBefore_Update", YearByBefore_Update);
      DatabaseServer.WebMethodEvents.RegisterMethod("YearByBefore_Delete", YearByBefore_Delete);
      DatabaseServer.WebMethodEvents.RegisterMethod("YearByBefore_Induct", YearByBefore_Induct);

      // YearByGame has the same four handlers as YearByBefore.
      DatabaseServer.WebMethodEvents.RegisterMethod("YearByGame_Insert", YearByGame_Insert);
      DatabaseServer.WebMethodEvents.RegisterMethod("YearByGame_Update", YearByGame_Update);
      DatabaseServer.WebMethodEvents.RegisterMethod("YearByGame_Delete", YearByGame_Delete);
      DatabaseServer.WebMethodEvents.RegisterMethod("YearByGame_Induct", YearByGame_Induct);

      // YearByRanking exposes only the clear and induct handlers here.
      DatabaseServer.WebMethodEvents.RegisterMethod("YearByRanking_ClearByYearGameID", YearByRanking_ClearByYearGameID);
      DatabaseServer.WebMethodEvents.RegisterMethod("YearByRanking_Induct", YearByRanking_Induct);

      // YearByBreaking also exposes only clear and induct.
      DatabaseServer.WebMethodEvents.RegisterMethod("YearByBreaking_ClearByYearGameID", YearByBreaking_ClearByYearGameID);
      // The public name is "YearByBreaking_Induct", but it runs YearByBreaking_Calc; callers must
      // use the registered name.
      DatabaseServer.WebMethodEvents.RegisterMethod("YearByBreaking_Induct", YearByBreaking_Calc);

      // The three ranking rebuilds, each taking a YearStatID as InputParams[0].
      DatabaseServer.WebMethodEvents.RegisterMethod("YearBeforeRK_Calc", YearBeforeRK_Calc);
      DatabaseServer.WebMethodEvents.RegisterMethod("YearGameRK_Calc", YearGameRK_Calc);
      DatabaseServer.WebMethodEvents.RegisterMethod("YearRK_Calc", YearRK_Calc);

      // OperatorYearStat has insert and delete only.
      DatabaseServer.WebMethodEvents.RegisterMethod("OperatorYearStat_Insert", OperatorYearStat_Insert);
      DatabaseServer.WebMethodEvents.RegisterMethod("OperatorYearStat_Delete", OperatorYearStat_Delete);

    }
    #endregion

    /// <summary>
    /// Resolves a delegation to the YearOrg row ID for one yearly statistic. It returns whatever
    /// GetFieldValue yields for the second lookup, and the Induct handlers treat null as not
    /// enrolled.
    /// </summary>
    private static object GetYearOrgID(WDOleDbConnection Connection, int AYearStatID, int ADelegationID)
    {
      // Step one reads the Delegation row's OrgID by delegation ID.
      object AOrgID = Connection.GetFieldValue(Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.TableName,
                                               Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.OrgID.FieldName,
                                               Province.CYSAVEX.GameManage.Database.GameManageIntf.Delegation.ID.FieldName,
                                               ADelegationID);
      // Step two finds the YearOrg ID where both YearStatID and OrgID match the given values,
      // pairing names and values by index. An organisation therefore has a separate YearOrg row
      // for each statistic.
      return Connection.GetFieldValue(GameYearStatIntf.YearOrg.TableName, GameYearStatIntf.YearOrg.ID.FieldName,
                                      new string[] { Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearOrg.YearStatID.FieldName,
                                               Province.CYSAVEX.YearStat.Database.GameYearStatIntf.YearOrg.OrgID.FieldName },
                                      new object[] { AYearStatID, AOrgID });
    }

    /// <summary>
    /// 获取积分
    /// </summary>
    /// <param name="AScore">积分</param>
    /// <returns>积分排序结果</returns>
    private static object GetScoreSortResult(object AScore)
    {
      // The score defaults to 0 when the argument is null.
      float TheScore = 0;
      if (!object.ReferenceEquals(AScore, null))
      {
        // TryToSingle is given 0 as its fallback for values that do not convert.
        TheScore = ConvertTool.TryToSingle(AScore, 0);
      }
      // The score is formatted with four decimals and left-padded with zeros to 20 characters. For
      // example, 12.5 becomes "000000000000012.5000". For non-negative values of equal length,
      // text order then matches numeric order.
      return TheScore.ToString("0.0000").PadLeft(20, '0');
    }

    /// <summary>
    /// 获取奖牌
    /// </summary>
    /// <param name="AGold">金牌</param>
    /// <param name="ASilver">银牌</param>
    /// <param name="ABronze">铜牌</param>
    /// <returns>排序结果</returns>
    private static string GetMedalSortResult(object AGold, object ASilver, object ABronze)
    {
      // Each count starts at 0 and stays 0 for a null argument.
      float TheGold = 0;
      float TheSilver = 0;
      float TheBronze = 0;
      // Null checks come before conversion, so a missing count adds nothing to the total.
      if (!object.ReferenceEquals(AGold, null))
      {
        TheGold = ConvertTool.TryToSingle(AGold, 0);
      }
      if (!object.ReferenceEquals(ASilver, null))
      {
        TheSilver = ConvertTool.TryToSingle(ASilver, 0);
      }
      if (!object.ReferenceEquals(ABronze, null))
      {
        TheBronze = ConvertTool.TryToSingle(ABronze, 0);
      }
      // The key is the plain sum, so medal colour does not matter. For example, 3, 1 and 2 give
      // "000000000000006.0000", the same key as 0, 0 and 6.
      return (TheGold + TheSilver + TheBronze).ToString("0.0000").PadLeft(20, '0');
    }

    /// <summary>
    /// 获取金牌
    /// </summary>
    /// <param name="AGold">金牌</param>
    /// <param name="ASilver">银牌</param>
    /// <param name="ABronze">铜牌</param>
    /// <returns>排序结果</returns>
    private static string GetGoldSortResult(object AGold, object ASilver, object ABronze)
    {
      // Each count defaults to 0 for a null argument, as in GetMedalSortResult.
      float TheGold = 0;
      float TheSilver = 0;
      float TheBronze = 0;
      // The three counts are converted one at a time, each with a 0 fallback.
      if (!object.ReferenceEquals(AGold, null))
      {
        TheGold = ConvertTool.TryToSingle(AGold, 0);
      }
      if (!object.ReferenceEquals(ASilver, null))
      {
        TheSilver = ConvertTool.TryToSingle(ASilver, 0);
      }
      if (!object.ReferenceEquals(ABronze, null))
      {
        TheBronze = ConvertTool.TryToSingle(ABronze, 0);
      }
      // Every part is padded to the same 20-character width, so each one occupies a fixed slot in
      // the combined key.
      string GoldPart = TheGold.ToString("0.0000").PadLeft(20, '0');
      string SilverPart = TheSilver.ToString("0.0000").PadLeft(20, '0');
      string BronzePart = TheBronze.ToString("0.0000").PadLeft(20, '0');
      // The 60-character key puts gold first, then silver, then bronze. For example, 2, 5, 0 sorts
      // above 1, 9, 9 because the gold slot differs first.
      return GoldPart + SilverPart + BronzePart;
    }
  }
}
