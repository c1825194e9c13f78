/*
 * Defines the year-statistics module. A static hub holds the module caption and name, settable
 * grant-code strings, event-name constants and one lazily created instance of each table
 * interface. Three TableIntf subclasses cover statistic organisations, pre-game medal scores and
 * reward/penalty medal scores. Each subclass registers its fields and table properties in
 * DoCreate, builds SQL select text that links its table through T_YearOrg to the security module's
 * Org table, forwards typed Insert and Update calls to TableIntf, and starts imports through
 * Execute. The score queries read GameYearStatIntf.YearOrg, so building them also creates that
 * shared instance.
 */
using System;
using Synelix.Database;

namespace Province.CYSAVEX.YearStat.Database
{
    // 年度统计模块的密接口。
    // -- 内含有模块共有常量。
    // -- 内含有模块共有权限标识符。
    // -- 内含有模块共有事件名。
    // -- 内含一套密接口，避免实体类大量生成，但提供延迟加载支持。
    // -- 为实现真正的DLL调用，没有采用类型导出方式，而是在导出类型
    //    中提供类型创建方法。
    public static class GameYearStatIntf
    {
        // 模块标题。
        // -- 模块标题用于提供输出信息时给予标记，比如说执行异常时输出。
        public const string Caption = "年度统计";

        // 模块唯一标识。
        // -- 一个模块的普通表和存储过程的前缀是固定数值，同时如果模块中的
        //    表或存储过程有依赖时，被依赖的模块名称是记录在这里，所以模
        //    块唯一标识都是大家事先规定好的。
        // -- 模块唯一标识在字典脚本时需要一致。
        public const string ModuleName = "GameYearStat";

        // 权限标识集合类。
        // -- 此类定义了本模块的权限标识。
        // -- 定义权限标识的模块会产生一个具有授权的信道，而未定义的模块
        //    则不具备授权信息。
        public static class GrantCode
        {
            // 统计年授权标识符。
            public static string YearStat { get; set; }
            // 年度统计单位授权标识符。
            public static string YearOrg { get; set; }
            // 年度统计比赛项目授权标识符。
            public static string YearGame { get; set; }
            // 年度赛前牌分授权标识符。
            public static string YearByBefore { get; set; }
            // 年度奖惩牌分授权标识符。
            public static string YearByGame { get; set; }
            // 录入项目成绩时给出年度单项排名的权限标识。
            public static string YearByRanking { get; set; }
            // 录入项目成绩时给出破纪录信息的权限标识。
            public static string YearByBreaking { get; set; }
            // 年度赛前排考授权标识符。
            public static string YearBeforeRK { get; set; }
            // 年度奖惩排名授权标识符。
            public static string YearGameRK { get; set; }
            // 年度积分排名授权标识符。
            public static string YearRK { get; set; }
            // 操作员统计年授权标识符。
            public static string OperatorYearStat { get; set; }
        }

        // 事件集合类。
        // -- 名称_Insert = 新增记录事件
        // -- 名称_Update = 修改记录事件
        // -- 名称_Delete = 删除记录事件
        public static class Events
        {
            // 新建统计年事件名。
            public const string YearStat_Insert = "YearStat_Insert";

            // 更新统计年事件名。
            public const string YearStat_Update = "YearStat_Update";

            // 删除统计年事件名。
            public const string YearStat_Delete = "YearStat_Delete";

            // 新建年度统计单位事件名。
            public const string YearOrg_Insert = "YearOrg_Insert";

            // 更新年度统计单位事件名。
            public const string YearOrg_Update = "YearOrg_Update";

            // 删除年度统计单位事件名。
            public const string YearOrg_Delete = "YearOrg_Delete";

            // 新建年度统计比赛项目事件名。
            public const string YearGame_Insert = "YearGame_Insert";

            // 更新年度统计比赛项目事件名。
            public const string YearGame_Update = "YearGame_Update";

            // 删除年度统计比赛项目事件名。
            public const string YearGame_Delete = "YearGame_Delete";

            // 新建年度赛前牌分事件名。
            public const string YearByBefore_Insert = "YearByBefore_Insert";

            // 更新年度赛前牌分事件名。
            public const string YearByBefore_Update = "YearByBefore_Update";

            // 删除年度赛前牌分事件名。
            public const string YearByBefore_Delete = "YearByBefore_Delete";

            // 导入年度赛前牌分事件名。
            public const string YearByBefore_Induct = "YearByBefore_Induct";

            // 新建年度奖惩牌分事件名。
            public const string YearByGame_Insert = "YearByGame_Insert";

            // 更新年度奖惩牌分事件名。
            public const string YearByGame_Update = "YearByGame_Update";

            // 删除年度奖惩牌分事件名。
            public const string YearByGame_Delete = "YearByGame_Delete";

            // 导入年度奖惩牌分事件名。
            public const string YearByGame_Induct = "YearByGame_Induct";

            // 清空录入项目成绩时给出的年度单项排名事件名。
            public const string YearByRanking_ClearByYearGameID = "YearByRanking_ClearByYearGameID";

            // 导入录入项目成绩时给出的年度单项排名事件名。
            public const string YearByRanking_Induct = "YearByRanking_Induct";

            // 清空录入项目成绩时给出的破纪录信息事件名。
            public const string YearByBreaking_ClearByYearGameID = "YearByBreaking_ClearByYearGameID";

            // 导入录入项目成绩时给出的破纪录信息事件名。
            public const string YearByBreaking_Induct = "YearByBreaking_Induct";

            // 计算年度赛前排考信息事件名。
            public const string YearBeforeRK_Calc = "YearBeforeRK_Calc";

            // 年度奖惩排名计算方法事件名。
            public const string YearGameRK_Calc = "YearGameRK_Calc";

            // 年度积分排名计算方法事件名。
            public const string YearRK_Calc = "YearRK_Calc";

            // 新建操作员统计年事件名。
            public const string OperatorYearStat_Insert = "OperatorYearStat_Insert";

            // 删除操作员统计年事件名。
            public const string OperatorYearStat_Delete = "OperatorYearStat_Delete";
        }

        // 统计年实体集合类。
        private static YearStatIntf FYearStatIntf;
        // 年度统计单位实体集合类。
        private static YearOrgIntf FYearOrgIntf;
        // 年度统计比赛项目实体集合类。
        private static YearGameIntf FYearGameIntf;
        // 年度赛前牌分实体集合类。
        private static YearByBeforeIntf FYearByBeforeIntf;
        // 年度奖惩牌分实体集合类。
        private static YearByGameIntf FYearByGameIntf;
        // 录入项目成绩时给出的年度单项排名实体集合类。
        private static YearByRankingIntf FYearByRankingIntf;
        // 录入项目成绩时给出的破纪录信息实体集合类。
        private static YearByBreakingIntf FYearByBreakingIntf;
        // 年度赛前排考实体集合类。
        private static YearBeforeRKIntf FYearBeforeRKIntf;
        // 年度奖惩排名实体集合类。
        private static YearGameRKIntf FYearGameRKIntf;
        // 年度积分排名实体集合类。
        private static YearRKIntf FYearRKIntf;
        // 操作员统计年实体集合类。
        private static OperatorYearStatIntf FOperatorYearStatIntf;

        // 统计年实体集合类属性。
        public static YearStatIntf YearStat
        {
            get
            {
                // Only a null backing field leads to construction. The first read of YearStat
                // builds a YearStatIntf, and each later read skips this branch and returns the
                // stored object. Every property below follows this pattern, so all callers share
                // one instance per table for the life of the process.
                if (FYearStatIntf == null)
                    FYearStatIntf = new YearStatIntf();
                // Hands back the cached instance, so any state held by the object is visible to
                // every caller of this property.
                return FYearStatIntf;
            }
        }

        // 年度统计单位实体集合类属性。
        public static YearOrgIntf YearOrg
        {
            get
            {
                // Besides outside callers, this getter is also reached from the query builders of
                // YearByBeforeIntf and YearByGameIntf. It may therefore first run while one of
                // those queries is being built.
                if (FYearOrgIntf == null)
                    FYearOrgIntf = new YearOrgIntf();
                return FYearOrgIntf;
            }
        }

        // 年度统计比赛项目实体集合类属性。
        public static YearGameIntf YearGame
        {
            get
            {
                if (FYearGameIntf == null)
                    FYearGameIntf = new YearGameIntf();
                return FYearGameIntf;
            }
        }

        // 年度赛前牌分实体集合类属性。
        public static YearByBeforeIntf YearByBefore
        {
            get
            {
                // The pre-game score instance is cached separately from the YearOrg instance its
                // queries read, so creating one does not create the other until a query is built.
                if (FYearByBeforeIntf == null)
                    FYearByBeforeIntf = new YearByBeforeIntf();
                return FYearByBeforeIntf;
            }
        }

        // 年度奖惩牌分实体集合类属性。
        public static YearByGameIntf YearByGame
        {
            get
            {
                // The reward/penalty score instance is created on first read and kept; it shares
                // no field with the pre-game instance.
                if (FYearByGameIntf == null)
                    FYearByGameIntf = new YearByGameIntf();
                return FYearByGameIntf;
            }
        }

        // 录入项目成绩时给出的年度单项排名实体集合类属性。
        public static YearByRankingIntf YearByRanking
        {
            get
            {
                // Same lazy creation; the object is built only when first requested.
                if (FYearByRankingIntf == null)
                    FYearByRankingIntf = new YearByRankingIntf();
                return FYearByRankingIntf;
            }
        }

        // 录入项目成绩时给出的破纪录信息实体集合类属性。
        public static YearByBreakingIntf YearByBreaking
        {
            get
            {
                if (FYearByBreakingIntf == null)
                    FYearByBreakingIntf = new YearByBreakingIntf();
                return FYearByBreakingIntf;
            }
        }

        // 年度赛前排考实体集合类属性。
        public static YearBeforeRKIntf YearBeforeRK
        {
            get
            {
                if (FYearBeforeRKIntf == null)
                    FYearBeforeRKIntf = new YearBeforeRKIntf();
                return FYearBeforeRKIntf;
            }
        }

        // 年度奖惩排名实体集合类属性。
        public static YearGameRKIntf YearGameRK
        {
            get
            {
                if (FYearGameRKIntf == null)
                    FYearGameRKIntf = new YearGameRKIntf();
                return FYearGameRKIntf;
            }
        }

        // 年度积分排名实体集合类属性。
        public static YearRKIntf YearRK
        {
            get
            {
                // Same lazy rule for the yearly points ranking instance.
                if (FYearRKIntf == null)
                    FYearRKIntf = new YearRKIntf();
                return FYearRKIntf;
            }
        }

        // 操作员统计年实体集合类属性。
        public static OperatorYearStatIntf OperatorYearStat
        {
            get
            {
                // Same lazy rule for the operator statistic-year instance.
                if (FOperatorYearStatIntf == null)
                    FOperatorYearStatIntf = new OperatorYearStatIntf();
                return FOperatorYearStatIntf;
            }
        }
    }

    // 年度统计单位实体类。
    public class YearOrgIntf : TableIntf
    {
        // 次序字段参数。
        private FieldParam FOrder;
        // 年度统计外键字段参数。
        private FieldParam FYearStatID;
        // 统计单位字段参数。
        private FieldParam FOrgID;
        // 统计单位名称字段参数。
        private FieldParam FName;

        // 次序字段参数属性。
        public FieldParam Order
        {
            // Returns null until DoCreate has assigned FOrder. The same holds for every
            // field-parameter property in these classes, so reading one before DoCreate has run
            // gives null.
            get { return FOrder; }
        }

        // 年度统计外键字段参数属性。
        public FieldParam YearStatID
        {
            get { return FYearStatID; }
        }

        // 统计单位字段参数属性。
        public FieldParam OrgID
        {
            get { return FOrgID; }
        }

        // 统计单位名称字段参数属性。
        public FieldParam Name
        {
            get { return FName; }
        }
        // 实体类的字段定义时调用的方法。
        //-- 本方法中不写逻辑，只放置Add方法的执行，完成后调用父类方
        //   法把字段加到具体类中。
        protected override void DoCreate()
        {
            // Runs the TableIntf setup before the fields below are added. The ID member that every
            // query here selects is not declared in this class, so it comes from the base.
            base.DoCreate();
            // 设置字段参数
            //-------------
            FOrder = FieldParams.Add("F_Order", typeof(int), 3, "次序", 3);
            // F_YearStatID and F_OrgID are registered with only a name and a type, unlike F_Order
            // and F_Name, which also get a caption and further arguments.
            FYearStatID = FieldParams.Add("F_YearStatID", typeof(int));
            // F_OrgID is the column the query below compares with the Org table's ID to fetch the
            // organisation's short name.
            FOrgID = FieldParams.Add("F_OrgID", typeof(int));
            // F_Name is the last field added and is not among the Insert or Update arguments. The
            // select query supplies a column under this name from the Org short name.
            FName = FieldParams.Add("F_Name", typeof(String), 40, "统计单位", 40);
            // 设置类属性
            //-----------
            TableProps.TableName = "T_YearOrg";                              // 数据库表名。
            // Only the caption shown for the table is set here; the database table name is set on
            // the line above.
            TableProps.DisplayName = "统计单位";                             // 显示名称。
            // The grant-code string is read at this moment and stored. GrantCode.YearOrg is a
            // settable static property, so a value assigned after DoCreate has run does not reach
            // this entity.
            TableProps.GrantCode = GameYearStatIntf.GrantCode.YearOrg;       // 权限标识符。
            // These event strings are literals equal to GameYearStatIntf.Events.YearOrg_Insert,
            // YearOrg_Update and YearOrg_Delete but are not tied to those constants. Renaming an
            // event means changing both places.
            TableProps.InsertEvent = "YearOrg_Insert";                       // 新增记录事件。
            TableProps.UpdateEvent = "YearOrg_Update";                       // 修改记录事件。
            TableProps.DeleteEvent = "YearOrg_Delete";                       // 删除记录事件。
        }

        // 取得对象的所有年度统计单位记录。
        public string GetCommandText(int AYearStatID)
        {
            // Selects from T_YearOrg (alias a) and the Org table (alias b), linked by comma and a
            // where condition. A YearOrg row whose OrgID matches no Org row is left out. The
            // organisation's short name comes back under the Name field's column name. The year id
            // is written into the text as a number: for AYearStatID = 7 the condition ends in
            // "=7", and rows are sorted by the order field.
            return
                " select a." + ID.FieldName +
                "\n       ," + "a." + Order.FieldName +
                "\n       ," + "a." + OrgID.FieldName +
                "\n       ," + "b." + Synelix.Database.SecurityIntf.Org.ShortName.FieldName + " as " + Name.FieldName +
                "\n from " + TableName + " a," + Synelix.Database.SecurityIntf.Org.TableName + " b " +
                "\n where a." + OrgID.FieldName + "=b." + Synelix.Database.SecurityIntf.Org.ID.FieldName +
                "\n   and a." + YearStatID.FieldName + "=" + AYearStatID.ToString() +
                "\n order by a." + Order.FieldName;
        }

        // 新建年度统计单位。
        public int Insert(WSConnection Connection, int AOrder, int AYearStatID, int AOrgID)
        {
            // Passes order, year id and organisation id in the same order the fields were added in
            // DoCreate, with Name left out, and returns the int that TableIntf.Insert gives back.
            // Keep this argument order in step with the Add calls when fields change.
            return base.Insert(Connection, AOrder, AYearStatID, AOrgID);
        }

        // 更新年度统计单位。
        public void Update(WSConnection Connection, Object KeyValue, int AOrder, int AYearStatID, int AOrgID)
        {
            // KeyValue picks the row to change; the remaining values follow the same order as
            // Insert.
            base.Update(Connection, KeyValue, AOrder, AYearStatID, AOrgID);
        }
    }
    
    // 年度赛前牌分实体类。
    public class YearByBeforeIntf : TableIntf, IYearByBefore
    {
        // 次序字段参数。
        private FieldParam FOrder;
        // 年度统计单位外键字段参数。
        private FieldParam FYearOrgID;
        // 年度统计单位名称字段参数。
        private FieldParam FYearOrgName;
        // 金牌字段参数。
        private FieldParam FGold;
        // 银牌字段参数。
        private FieldParam FSilver;
        // 铜牌字段参数。
        private FieldParam FBronze;
        // 积分字段参数。
        private FieldParam FScore;
        // 备注字段参数。
        private FieldParam FDescription;

        // 次序字段参数属性。
        public FieldParam Order
        {
            get { return FOrder; }
        }

        // 年度统计单位外键字段参数属性。
        public FieldParam YearOrgID
        {
            get { return FYearOrgID; }
        }

        // 年度统计单位名称字段参数属性。
        public FieldParam YearOrgName
        {
            get { return FYearOrgName; }
        }

        // 金牌字段参数属性。
        public FieldParam Gold
        {
            get { return FGold; }
        }

        // 银牌字段参数属性。
        public FieldParam Silver
        {
            get { return FSilver; }
        }

        // 铜牌字段参数属性。
        public FieldParam Bronze
        {
            get { return FBronze; }
        }

        // 积分字段参数属性。
        public FieldParam Score
        {
            get { return FScore; }
        }

        // 备注字段参数属性。
        public FieldParam Description
        {
            get { return FDescription; }
        }
        // 实体类的字段定义时调用的方法。
        //-- 本方法中不写逻辑，只放置Add方法的执行，完成后调用父类方
        //   法把字段加到具体类中。
        protected override void DoCreate()
        {
            // As in YearOrgIntf, the base setup runs first, so ID exists before these fields are
            // added.
            base.DoCreate();
            // 设置字段参数
            //-------------
            FOrder = FieldParams.Add("F_Order", typeof(int), 3, "次序", 3);
            // F_YearOrgID points at a T_YearOrg row, not directly at an Org. A score row reaches
            // its year and its organisation only through that row.
            FYearOrgID = FieldParams.Add("F_YearOrgID", typeof(int));
            // F_YearOrgName is filled by the select queries from the Org table. It is not an
            // Insert or Update argument.
            FYearOrgName = FieldParams.Add("F_YearOrgName", typeof(String), 0, "代表单位", 20);
            // Gold, Silver, Bronze and Score are Single, so fractional values such as 0.5 can be
            // stored. Each is given the .NET numeric pattern "0.00", which has two decimals.
            FGold = FieldParams.Add("F_Gold", typeof(Single), 0, "金牌", 4, "0.00");
            FSilver = FieldParams.Add("F_Silver", typeof(Single), 0, "银牌", 4, "0.00");
            FBronze = FieldParams.Add("F_Bronze", typeof(Single), 0, "铜牌", 4, "0.00");
            FScore = FieldParams.Add("F_Score", typeof(Single), 0, "积分", 4, "0.00");
            // Description is the last field added and the last argument of Insert and Update.
            FDescription = FieldParams.Add("F_Description", typeof(String), 100, "备注", 100);
            // 设置类属性
            //-----------
            TableProps.TableName = "T_YearByBefore";                         // 数据库表名。
            // This caption is used for the table in place of its database name.
            TableProps.DisplayName = "赛前牌分";                             // 显示名称。
            // The current GrantCode.YearByBefore string is copied into the table properties here.
            // The same grant code is also passed by Induct at call time, so the two can differ if
            // the static property is changed in between.
            TableProps.GrantCode = GameYearStatIntf.GrantCode.YearByBefore;  // 权限标识符。
            // Literal event names equal to the YearByBefore_Insert, _Update and _Delete constants
            // in GameYearStatIntf.Events; keep both in step.
            TableProps.InsertEvent = "YearByBefore_Insert";                  // 新增记录事件。
            TableProps.UpdateEvent = "YearByBefore_Update";                  // 修改记录事件。
            TableProps.DeleteEvent = "YearByBefore_Delete";                  // 删除记录事件。
        }

        // 取得对象的所有年度赛前牌分记录。
        public string GetCommandText()
        {
            // Builds a query over score rows of every statistic year, since no year condition is
            // applied.
            string ret;
            // Links score row a to YearOrg row b, and b to Org row c; only rows with both links
            // present appear. This overload takes the Org full Name column. The year-filtered
            // overload below and the YearOrg query take ShortName, so F_YearOrgName holds
            // different text depending on which query is used.
            ret =
                " select  a." + ID.FieldName +
                "\n       , a." + Order.FieldName +
                "\n       , a." + YearOrgID.FieldName +
                "\n       , c." + Synelix.Database.SecurityIntf.Org.Name.FieldName + " as " + YearOrgName.FieldName +
                "\n       , a." + Gold.FieldName +
                "\n       , a." + Silver.FieldName +
                "\n       , a." + Bronze.FieldName +
                "\n       , a." + Score.FieldName +
                "\n       , a." + Description.FieldName +
                "\n from     " + TableName + " a " +
                "\n        , " + GameYearStatIntf.YearOrg.TableName + " b " +
                "\n        , " + Synelix.Database.SecurityIntf.Org.TableName + " c " +
                "\n where a." + YearOrgID.FieldName + " = b." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n     and b." + GameYearStatIntf.YearOrg.OrgID.FieldName + " = c." + Synelix.Database.SecurityIntf.Org.ID.FieldName +
                "\n order by a." + Order.FieldName;
            return ret;
        }

        // 取得对象的指定统计年份的所有年度赛前牌分记录。
        public string GetCommandText(int AYearStatID)
        {
            // Uses the same three-table link as the overload above, plus a condition on b's year
            // column. For AYearStatID = 3, only scores whose YearOrg row belongs to year 3 remain.
            // Rows are sorted by the score row's own order field, not by the YearOrg order.
            return
                " select  a." + ID.FieldName +
                "\n       , a." + Order.FieldName +
                "\n       , a." + YearOrgID.FieldName +
                "\n       , c." + Synelix.Database.SecurityIntf.Org.ShortName.FieldName + " as " + YearOrgName.FieldName +
                "\n       , a." + Gold.FieldName +
                "\n       , a." + Silver.FieldName +
                "\n       , a." + Bronze.FieldName +
                "\n       , a." + Score.FieldName +
                "\n       , a." + Description.FieldName +
                "\n from      " + TableName + " a " +
                "\n         , " + GameYearStatIntf.YearOrg.TableName + " b " +
                "\n         , " + Synelix.Database.SecurityIntf.Org.TableName + " c " +
                "\n where   a." + YearOrgID.FieldName + " = b." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n     and b." + GameYearStatIntf.YearOrg.YearStatID.FieldName + " = " + AYearStatID.ToString() +
                "\n     and b." + GameYearStatIntf.YearOrg.OrgID.FieldName + " = c." + Synelix.Database.SecurityIntf.Org.ID.FieldName +
                "\n order by a." + Order.FieldName;
        }

        // 取得指定统计年份各年度统计单位的金牌、银牌、铜牌、积分合计，
        // 按年度统计单位的次序排列。
        public string GetCommandText_ByStat(int AYearStatID)
        {
            // Starts from T_YearOrg rather than the score table, so each organisation of the year
            // appears once, even without score rows. Each total is a correlated sum over score
            // rows pointing at that YearOrg id. For two rows with Gold 1 and 0.5, Gold is 1.5. An
            // organisation with no rows gets NULL, since an SQL sum over no rows yields NULL.
            // Columns reuse the score field names and follow the YearOrg order field.
            return
                " select a." + GameYearStatIntf.YearOrg.ID.FieldName + " as " + YearOrgID.FieldName +
                "\n       , (select sum(x." + Gold.FieldName + ") " +
                "\n          from " + TableName + " x " +
                "\n          where x." + YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Gold.FieldName +
                "\n       , (select sum(x." + Silver.FieldName + ") " +
                "\n          from " + TableName + " x " +
                "\n          where x." + YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Silver.FieldName +
                "\n       , (select sum(x." + Bronze.FieldName + ") " +
                "\n          from " + TableName + " x " +
                "\n          where x." + YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Bronze.FieldName +
                "\n       , (select sum(x." + Score.FieldName + ") " +
                "\n          from " + TableName + " x " +
                "\n          where x." + YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Score.FieldName +
                "\n from " + GameYearStatIntf.YearOrg.TableName + " a " +
                "\n where a." + GameYearStatIntf.YearOrg.YearStatID.FieldName + " = " + AYearStatID.ToString() +
                "\n order by a." + GameYearStatIntf.YearOrg.Order.FieldName;
        }

        // 新建年度赛前牌分。
        public int Insert(WSConnection Connection, int AOrder, int AYearOrgID, Single AGold,
            Single ASilver, Single ABronze, Single AScore, String ADescription)
        {
            // Arguments follow the field order from DoCreate, skipping F_YearOrgName. The int
            // result is whatever TableIntf.Insert returns.
            return base.Insert(Connection, AOrder, AYearOrgID, AGold, ASilver, ABronze, AScore, ADescription);
        }

        // 更新年度赛前牌分。
        public void Update(WSConnection Connection, Object KeyValue, int AOrder, int AYearOrgID, 
            Single AGold, Single ASilver, Single ABronze, Single AScore, String ADescription)
        {
            // After the KeyValue that picks the row, the values keep the same order as Insert, so
            // the two signatures must change together.
            base.Update(Connection, KeyValue, AOrder, AYearOrgID, AGold, ASilver, ABronze, AScore, ADescription);
        }

        // 以赛前牌分录入的数据为基础导入年度赛前牌分。
        public void Induct(WSConnection Connection, int AYearStatID, int AScoreByBeforeID)
        {
            // Runs the YearByBefore_Induct event under the YearByBefore grant code, passing the
            // year id and then the source pre-game score id. This class only names the event and
            // supplies the two ids; it builds no rows itself.
            Execute(Connection, "YearByBefore_Induct", GameYearStatIntf.GrantCode.YearByBefore,
                AYearStatID, AScoreByBeforeID);
        }
    }

    // 年度奖惩牌分实体类。
    public class YearByGameIntf : TableIntf, IYearByGame
    {
        // 次序字段参数。
        private FieldParam FOrder;
        // 年度统计单位外键字段参数。
        private FieldParam FYearOrgID;
        // 年度统计单位名称字段参数。
        private FieldParam FYearOrgName;
        // 金牌字段参数。
        private FieldParam FGold;
        // 银牌字段参数。
        private FieldParam FSilver;
        // 铜牌字段参数。
        private FieldParam FBronze;
        // 积分字段参数。
        private FieldParam FScore;
        // 备注字段参数。
        private FieldParam FDescription;

        // 次序字段参数属性。
        public FieldParam Order
        {
            get { return FOrder; }
        }

        // 年度统计单位外键字段参数属性。
        public FieldParam YearOrgID
        {
            get { return FYearOrgID; }
        }

        // 年度统计单位名称字段参数属性。
        public FieldParam YearOrgName
        {
            get { return FYearOrgName; }
        }

        // 金牌字段参数属性。
        public FieldParam Gold
        {
            get { return FGold; }
        }

        // 银牌字段参数属性。
        public FieldParam Silver
        {
            get { return FSilver; }
        }

        // 铜牌字段参数属性。
        public FieldParam Bronze
        {
            get { return FBronze; }
        }

        // 积分字段参数属性。
        public FieldParam Score
        {
            get { return FScore; }
        }

        // 备注字段参数属性。
        public FieldParam Description
        {
            get { return FDescription; }
        }
        // 实体类的字段定义时调用的方法。
        //-- 本方法中不写逻辑，只放置Add方法的执行，完成后调用父类方
        //   法把字段加到具体类中。
        protected override void DoCreate()
        {
            // Base setup first, as in the other two classes, so ID is available to the queries.
            base.DoCreate();
            // 设置字段参数
            //-------------
            FOrder = FieldParams.Add("F_Order", typeof(int), 3, "次序", 3);
            // Uses the same field names and order as YearByBeforeIntf. The two classes' queries
            // therefore have the same shape and differ only in the table they read.
            FYearOrgID = FieldParams.Add("F_YearOrgID", typeof(int));
            // Like its pre-game counterpart, this name column is filled only by the select queries
            // and is not passed on insert or update.
            FYearOrgName = FieldParams.Add("F_YearOrgName", typeof(String), 0, "代表单位", 20);
            // Single medal counts allow fractional reward or penalty values, shown with the "0.00"
            // pattern.
            FGold = FieldParams.Add("F_Gold", typeof(Single), 0, "金牌", 4, "0.00");
            FSilver = FieldParams.Add("F_Silver", typeof(Single), 0, "银牌", 4, "0.00");
            FBronze = FieldParams.Add("F_Bronze", typeof(Single), 0, "铜牌", 4, "0.00");
            FScore = FieldParams.Add("F_Score", typeof(Single), 0, "积分", 4, "0.00");
            FDescription = FieldParams.Add("F_Description", typeof(String), 100, "备注", 100);
            // 设置类属性
            //-----------
            TableProps.TableName = "T_YearByGame";                           // 数据库表名。
            TableProps.DisplayName = "奖惩牌分";                             // 显示名称。
            // Copies the current GrantCode.YearByGame string; later assignments to that static
            // property are not seen here.
            TableProps.GrantCode = GameYearStatIntf.GrantCode.YearByGame;    // 权限标识符。
            // Literal names equal to the YearByGame event constants; renaming an event means
            // editing both.
            TableProps.InsertEvent = "YearByGame_Insert";                    // 新增记录事件。
            TableProps.UpdateEvent = "YearByGame_Update";                    // 修改记录事件。
            TableProps.DeleteEvent = "YearByGame_Delete";                    // 删除记录事件。
        }

        // 取得对象的所有年度奖惩牌分记录。
        public string GetCommandText()
        {
            // Lists reward/penalty rows of all years with the same score-to-YearOrg-to-Org link.
            // Unlike the matching YearByBefore overload, it takes the Org ShortName.
            return
                " select  a." + ID.FieldName +
                "\n       , a." + Order.FieldName +
                "\n       , a." + YearOrgID.FieldName +
                "\n       , c." + Synelix.Database.SecurityIntf.Org.ShortName.FieldName + " as " + YearOrgName.FieldName +
                "\n       , a." + Gold.FieldName +
                "\n       , a." + Silver.FieldName +
                "\n       , a." + Bronze.FieldName +
                "\n       , a." + Score.FieldName +
                "\n       , a." + Description.FieldName +
                "\n from      " + TableName + " a          , " +
                GameYearStatIntf.YearOrg.TableName + " b " +
                "\n         , " + Synelix.Database.SecurityIntf.Org.TableName + " c " +
                "\n where   a." + YearOrgID.FieldName + " = b." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n     and b." + GameYearStatIntf.YearOrg.OrgID.FieldName + " = c." + Synelix.Database.SecurityIntf.Org.ID.FieldName +
                "\n order by a." + Order.FieldName;
        }

        // 取得对象的指定统计年份的所有年度奖惩牌分记录。
        public string GetCommandText(int AYearStatID)
        {
            // Adds the year condition on the YearOrg row. For AYearStatID = 12, only rows whose
            // YearOrg belongs to year 12 remain, sorted by this table's order field.
            return
                " select  a." + ID.FieldName +
                "\n       , a." + Order.FieldName +
                "\n       , a." + YearOrgID.FieldName +
                "\n       , c." + Synelix.Database.SecurityIntf.Org.ShortName.FieldName + " as " + YearOrgName.FieldName +
                "\n       , a." + Gold.FieldName +
                "\n       , a." + Silver.FieldName +
                "\n       , a." + Bronze.FieldName +
                "\n       , a." + Score.FieldName +
                "\n       , a." + Description.FieldName +
                "\n from      " + TableName + " a          , " +
                GameYearStatIntf.YearOrg.TableName + " b " +
                "\n         , " + Synelix.Database.SecurityIntf.Org.TableName + " c " +
                "\n where   a." + YearOrgID.FieldName + " = b." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n     and b." + GameYearStatIntf.YearOrg.YearStatID.FieldName + " = " + AYearStatID.ToString() +
                "\n     and b." + GameYearStatIntf.YearOrg.OrgID.FieldName + " = c." + Synelix.Database.SecurityIntf.Org.ID.FieldName +
                "\n order by a." + Order.FieldName;
        }

        // 取得指定统计年份各年度统计单位的金牌、银牌、铜牌、积分合计，
        // 按年度统计单位的次序排列。
        public string GetCommandText_ByStat(int AYearStatID)
        {
            // Per-organisation totals of this table for one year. Organisations without rows still
            // appear, with NULL totals. Because it uses the same column names and ordering as
            // YearByBeforeIntf.GetCommandText_ByStat, the two results line up row by row for the
            // same year.
            return
                " select a." + GameYearStatIntf.YearOrg.ID.FieldName + " as " + YearOrgID.FieldName +
                "\n       , (select sum(x." + Gold.FieldName + ") " +
                "\n          from " + TableName + " x " +
                "\n          where x." + YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Gold.FieldName +
                "\n       , (select sum(x." + Silver.FieldName + ") " +
                "\n          from " + TableName + " x " +
                "\n          where x." + YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Silver.FieldName +
                "\n       , (select sum(x." + Bronze.FieldName + ") " +
                "\n          from " + TableName + " x " +
                "\n          where x." + YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Bronze.FieldName +
                "\n       , (select sum(x." + Score.FieldName + ") " +
                "\n          from " + TableName + " x " +
                "\n          where x." + YearOrgID.FieldName + " =  a." + GameYearStatIntf.YearOrg.ID.FieldName +
                "\n          ) as " + Score.FieldName +
                "\n from " + GameYearStatIntf.YearOrg.TableName + " a " +
                "\n where a." + GameYearStatIntf.YearOrg.YearStatID.FieldName + " = " + AYearStatID.ToString() +
                "\n order by a." + GameYearStatIntf.YearOrg.Order.FieldName;
        }

        // 新建年度奖惩牌分。
        public int Insert(WSConnection Connection, int AOrder, int AYearOrgID, Single AGold,
            Single ASilver, Single ABronze, Single AScore, String ADescription)
        {
            // Values are passed in DoCreate field order, without F_YearOrgName, and the base's int
            // result is returned unchanged.
            return base.Insert(Connection, AOrder, AYearOrgID, AGold, ASilver, ABronze, AScore, ADescription);
        }

        // 更新年度奖惩牌分。
        public void Update(WSConnection Connection, Object KeyValue, int AOrder, int AYearOrgID,
            Single AGold, Single ASilver, Single ABronze, Single AScore, String ADescription)
        {
            // KeyValue first, then the same value order as Insert.
            base.Update(Connection, KeyValue, AOrder, AYearOrgID, AGold, ASilver, ABronze, AScore, ADescription);
        }

        // 以奖惩牌分录入的数据为基础导入年度奖惩牌分。
        public void Induct(WSConnection Connection, int AYearStatID, int AScoreByGameID)
        {
            // Runs the YearByGame_Induct event under the YearByGame grant code with the year id
            // followed by the source reward/penalty score id; the argument order must match what
            // that event expects.
            Execute(Connection, "YearByGame_Induct", GameYearStatIntf.GrantCode.YearByGame,
                AYearStatID, AScoreByGameID);
        }
    }
}
