/*
 * Builds and describes an entry-count statistics table with one row per event item of one event
 * and one count column per delegation. GetCommandText returns the SQL that fills the rows.
 * CreateParams declares the matching columns. Both walk the same delegation table by row index, so
 * they must get the same rows in the same order for the column names to line up. DoCreate sets the
 * table's name, caption and grant code.
 */
using System;
using System.Data;

using Synelix.Database;
using Synelix.Framework;
using static Synelix.Framework.DataFlowState2;
using Province.CYSAVEX.GameManage.Database;

namespace Province.CYSAVEX.GameEntry.Database
{
    /// <summary>
    /// 类EntryStat_Entry_EventItem_Delegation的接口封装
    /// 类名称：EntryStat_Entry_EventItem_Delegation
    /// </summary>
    public class EntryStat_Entry_EventItem_Delegation_Intf : TableIntf
    {
        /// <summary>
        /// 请在此方法中利用代表团构造SQL语句，建立数据表代表团代码名称的动态字段
        /// </summary>
        /// <param name="ADelegation"></param>
        /// <returns></returns>
        public string GetCommandText(DataTable ADelegation,int AEventID,DataType AState = DataType.All)
        {
            //代表团代码
            //遍历代表团，创建对应列
            string strCmd;
            string strDelegation;
            string strDataState;
            int i;

            //状态描述 
            if (AState != DataType.All)
                strDataState = " and x." + GameEntryIntf.Entry.State.FieldName + " = " + (int)AState;
            else
                strDataState = "";

            //select 子查询
            {
                // First column: a correlated subquery that counts all entries for the current item
                // across every delegation, aliased to the bare DelegationName field so it serves
                // as the total; with AState set, only entries in that state are counted.
                strCmd = "      , (select Count(x." + GameEntryIntf.Entry.ID.FieldName
                    + " ) \n         from " + GameEntryIntf.Entry.TableName + " x \n         where x."
                    + GameEntryIntf.Entry.EventItemID.FieldName + " = a." + GameManageIntf.EventItem.ID.FieldName + "\n"
                    + strDataState + "\n        ) as " + GameEntryIntf.Entry.DelegationName.FieldName + "\n";

                // One extra column per delegation row, aliased DelegationName plus the row index.
                // With three rows the columns are DelegationName0, DelegationName1 and
                // DelegationName2. With an empty table only the total column is produced.
                for (i = 0; i < ADelegation.Rows.Count; i++)
                {
                    // Same count as the total, further narrowed to the delegation ID read from row
                    // i; strDataState is repeated here so the state filter applies to every column
                    // alike.
                    strCmd = strCmd + "      , (select Count(x." + GameEntryIntf.Entry.ID.FieldName + " ) \n"
                        + "     from " + GameEntryIntf.Entry.TableName + " x \n     where x." + GameEntryIntf.Entry.EventItemID.FieldName + " = a." + GameManageIntf.EventItem.ID.FieldName + "\n"
                        + "       and x." + GameEntryIntf.Entry.DelegationID.FieldName + " = " + ADelegation.Rows[i][GameManageIntf.Delegation.ID.FieldName].ToString() + "\n"
                        + strDataState + "\n"
                        + "     ) as " + GameEntryIntf.Entry.DelegationName.FieldName + i + "\n";
                }
            }

            // Outer query joins event items (a) to their age groups (b), keeps only age groups of
            // AEventID, and sorts by age group order, then item order; the count subqueries above
            // correlate on a's ID.
            strDelegation = " select b." + GameManageIntf.AgeGroup.EventID.FieldName + "\n"
                            + "      , b." + GameManageIntf.AgeGroup.Name.FieldName + " as " + GameManageIntf.EventItem.AgeGroupName.FieldName + "\n"
                            + "      , a." + GameManageIntf.EventItem.Name.FieldName + "\n"
                            + strCmd
                            + " from " + GameManageIntf.EventItem.TableName + " a \n    , " + GameManageIntf.AgeGroup.TableName + " b \n"
                            + " where a." + GameManageIntf.EventItem.AgeGroupID.FieldName + " = b." + GameManageIntf.AgeGroup.ID.FieldName
                            + "\n"
                            + "   and b." + GameManageIntf.AgeGroup.EventID.FieldName + " = " + AEventID
                            + "\n"
                            + " order by b." + GameManageIntf.AgeGroup.Order.FieldName
                            + "\n"
                            + "        , a." + GameManageIntf.EventItem.Order.FieldName;
            return strDelegation;
        }

        /// <summary>
        /// Calls the base first, then sets this table's own properties.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();

            UnionTableInf = GameManageIntf.EventItem;

            //表属性定义
            TableProps.TableName = "EntryStat_Entry_EventItem_Delegation";       //数据表名
            TableProps.DisplayName = "分比赛小项、分代表团的报项数";           //中文表名
            TableProps.GrantCode = GameEntryIntf.GrantCode.EntryStat;        //权限名称
        }

        /// <summary>
        /// 请在原类函数DoCreate()之前首先对CreateParams(AParams);调用动态字段
        /// 以便在DoCreate()中可以使用FieldNo = Fields.IndexOf(ff.cFieldName);方式查找字段
        /// </summary>
        /// <param name="ADelegation"></param>
        public void CreateParams(DataTable ADelegation)
        {
            //是否已经生成字段
            if (FieldParams.Count <= 4)
            {
                //动态添加项目代表团字段
                FieldParams.Add(
                        GameEntryIntf.Entry.DelegationName.FieldName,      //const值分配
                        typeof(int),                      //字段类型 
                        0,                      //默认值 
                        "合计",                     //中文显示 
                        4);                             //Grid宽度

                //动态添加项目代表团字段
                for (int i = 0; i < ADelegation.Rows.Count; i++)
                {
                    // Column name suffix i matches the alias built in GetCommandText for the same
                    // row; the caption comes from the row's Event.Name field, and new columns are
                    // only added while at most four field params exist, so a later call after the
                    // columns are in place adds nothing.
                    FieldParams.Add(
                        GameEntryIntf.Entry.DelegationName.FieldName + i,      //const值分配
                        typeof(int),                      //字段类型 
                        0,                      //默认值 
                        ADelegation.Rows[i][GameManageIntf.Event.Name.FieldName].ToString(),                     //中文显示 
                        4);                             //Grid宽度
                }
            }
        }
    }
}
