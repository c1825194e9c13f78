/*
 * Describes the T_Game table of sporting events to the data framework and builds the SQL text used
 * to read it. DoCreate registers one FieldParam per column and sets the table name, display name,
 * grant code and event names. The properties only hand those FieldParams back, so every property
 * and every query builder depends on DoCreate having run first; before that the backing fields are
 * null. The GetCommandText family assembles SELECT strings from the fields' FieldName values,
 * joining the game type table and, outside BusinessType2, the year table. Insert and Update pack
 * their arguments into positional object arrays for the base class.
 */
using System;
using System.ComponentModel;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Database;
using static Synelix.Database.Provider;
using Game.Foundation.Database;

namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// ID and TableName are not declared in this class; the queries use them as the key column of
    /// T_Game and as its table name.
    /// </summary>
    public class GameIntf : TableIntf, IGame
    {
        /// <summary>
        /// Each of these fields stays null until DoCreate assigns it, and the matching property
        /// returns it unchanged.
        /// </summary>
        private FieldParam FYearID;         // 年度ID
        private FieldParam FYear;           // 年度
        private FieldParam FCode;           // 代码
        private FieldParam FName;           // 名称
        private FieldParam FShortName;      // 简称
        private FieldParam FPrimary;        // 主办机构
        private FieldParam FResponsible;    // 承办机构
        private FieldParam FPlace;          // 举办地
        private FieldParam FLevel;          // 级别属性值
        private FieldParam FLevelName;      // 级别
        private FieldParam FGameTypeID;     // 类型属性值
        private FieldParam FGameTypeName;   // 类型
        private FieldParam FProperty;       // 属性值
        private FieldParam FPropertyName;   // 属性
        private FieldParam FOpenDate;       // 开始日期
        private FieldParam FCloseDate;      // 结束日期
        private FieldParam FSymbol;         // 图标
        private FieldParam FMascot;         // 吉祥物
        private FieldParam FSponsor;        // 赞助商Logo

        /// <summary>
        /// base.DoCreate runs before the fields are added, so whatever the base sets up is in place
        /// before this table's own columns and properties are registered.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();

            // The order of these Add calls matches the value order in the Insert and Update
            // arrays, except that F_Year and the three name fields are left out of those arrays.
            // Keep both in step when adding or moving a column.
            FYearID = this.FieldParams.Add("F_YearID", typeof(Int32), 0, "年度ID", 0);
            FYear = this.FieldParams.Add("F_Year", typeof(Int32), 0, "年度", 4);
            FCode = this.FieldParams.Add("F_Code", typeof(String), 10, "代码", 10);
            FName = this.FieldParams.Add("F_Name", typeof(String), 60, "名称", 40);
            FShortName = this.FieldParams.Add("F_ShortName", typeof(String), 60, "简称", 20);
            FPrimary = this.FieldParams.Add("F_Primary", typeof(String), 60, "主办机构", 20);
            FResponsible = this.FieldParams.Add("F_Responsible", typeof(String), 60, "承办机构", 20);
            FPlace = this.FieldParams.Add("F_Place", typeof(String), 60, "举办地", 20);
            FLevel = this.FieldParams.Add("F_Level", typeof(Int32), 0, "级别属性值", 0);
            FLevelName = this.FieldParams.Add("F_LevelName", typeof(String), 10, "级别", 10);
            FGameTypeID = this.FieldParams.Add("F_GameTypeID", typeof(Int32), 0, "类型属性值", 0);
            // F_GameTypeName, like F_LevelName and F_PropertyName, is never written by Insert or
            // Update. It is only filled as a column alias in the SELECT text, where b's name
            // column is renamed to it.
            FGameTypeName = this.FieldParams.Add("F_GameTypeName", typeof(String), 0, "类型", 20);
            FProperty = this.FieldParams.Add("F_Property", typeof(Int32), 0, "属性值", 0);
            FPropertyName = this.FieldParams.Add("F_PropertyName", typeof(String), 0, "属性", 4);
            // Both dates are typed DateTime and are passed straight through by Insert and Update.
            FOpenDate = this.FieldParams.Add("F_OpenDate", typeof(DateTime), 10, "开始日期", 10);
            FCloseDate = this.FieldParams.Add("F_CloseDate", typeof(DateTime), 10, "结束日期", 10);
            // Symbol, Mascot and Sponsor are typed Object and hold the event's images. They are
            // read only by the ByFullInfo queries, not by the list queries.
            FSymbol = this.FieldParams.Add("F_Symbol", typeof(Object), 0, "图标", 0);
            FMascot = this.FieldParams.Add("F_Mascot", typeof(Object), 0, "吉祥物", 0);
            FSponsor = this.FieldParams.Add("F_Sponsor", typeof(Object), 0, "赞助商Logo", 0);

            // TableName is what the queries put after "from", with the alias a.
            this.TableProps.TableName = "T_Game";
            this.TableProps.DisplayName = "赛事";
            // Insert, Update and Delete on this table are each tied to one of the event names
            // below.
            this.TableProps.GrantCode = GameManageIntf.GrantCode.Game;

            this.TableProps.InsertEvent = "Game_Insert";
            this.TableProps.UpdateEvent = "Game_Update";
            this.TableProps.DeleteEvent = "Game_Delete";
        }

        #region 获得各数据库类型的 SELECT 方法
        /// <summary>
        /// GetCommandText 是自动生成的基于本表的 SELECT 方法
        /// </summary>
        public string GetCommandText()
        {
            // Under BusinessType2 the query skips the year table entirely. In every other case it
            // joins the year table so that the year value can be selected and sorted on.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                // The comma join with a where clause acts as an inner join. A game whose
                // F_GameTypeID has no matching game type row is left out of the result rather than
                // shown with an empty type name.
                return " select a." + ID.FieldName
                    + "      , a." + Code.FieldName
                    + "      , a." + Name.FieldName
                    + "      , a." + ShortName.FieldName
                    + "      , a." + Primary.FieldName
                    + "      , a." + Responsible.FieldName
                    + "      , a." + Place.FieldName
                    + "      , a." + Level.FieldName
                    + "      , a." + FGameTypeID.FieldName
                    + "      , b." + FoundationIntf.GameType.Name.FieldName + " as " + GameTypeName.FieldName
                    + "      , a." + Property.FieldName
                    + "      , a." + OpenDate.FieldName
                    + "      , a." + CloseDate.FieldName + " from   " + TableName + " a       , " + FoundationIntf.GameType.TableName + " b  where a." + GameTypeID.FieldName + " = b." + FoundationIntf.GameType.ID.FieldName + " order by a." + Code.FieldName;
            }
            else
            {
                // Rows whose YearID matches no year row are also dropped here. The sort puts the
                // largest year value first and orders games within one year by Code. The year
                // number shown comes from c, not from this table's own F_Year column.
                return " select a." + ID.FieldName
                    + "      , a." + YearID.FieldName
                    + "      , c." + GameManageIntf.Year.Year.FieldName
                    + "      , a." + Code.FieldName
                    + "      , a." + Name.FieldName
                    + "      , a." + ShortName.FieldName
                    + "      , a." + Primary.FieldName
                    + "      , a." + Responsible.FieldName
                    + "      , a." + Place.FieldName
                    + "      , a." + Level.FieldName
                    + "      , a." + FGameTypeID.FieldName
                    + "      , b." + FoundationIntf.GameType.Name.FieldName + " as " + GameTypeName.FieldName
                    + "      , a." + Property.FieldName
                    + "      , a." + OpenDate.FieldName
                    + "      , a." + CloseDate.FieldName + " from   " + TableName + " a       , " + FoundationIntf.GameType.TableName + " b       , " + GameManageIntf.Year.TableName + " c  where a." + GameTypeID.FieldName + " = b." + FoundationIntf.GameType.ID.FieldName
                    + "   and a." + YearID.FieldName + " = c." + GameManageIntf.Year.ID.FieldName + " order by c." + GameManageIntf.Year.Year.FieldName + " desc         , a." + Code.FieldName;
            }
        }

        /// <summary>
        /// GetCommandText 是指定数据库版本的 SELECT 方法
        /// </summary>
        public string GetCommandText(DataType pt)
        {
            // This follows the same two branches as the overload without a DataType. It adds two
            // computed columns built by GetEnumCommandText, each given pt, the qualified source
            // column such as "a.F_Level" and the alias name. Whatever text those calls return is
            // placed as a single select item between commas.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                return " select a." + ID.FieldName
                    + "      , a." + Code.FieldName
                    + "      , a." + Name.FieldName
                    + "      , a." + ShortName.FieldName
                    + "      , a." + Primary.FieldName
                    + "      , a." + Responsible.FieldName
                    + "      , a." + Place.FieldName
                    + "      , a." + Level.FieldName
                    + "      , " + GameLevel.GetEnumCommandText(pt, "a." + Level.FieldName, LevelName.FieldName)
                    + "      , a." + FGameTypeID.FieldName
                    + "      , b." + FoundationIntf.GameType.Name.FieldName + " as " + GameTypeName.FieldName
                    + "      , a." + Property.FieldName
                    + "      , " + GameProperty.GetEnumCommandText(pt, "a." + Property.FieldName, PropertyName.FieldName)
                    + "      , a." + OpenDate.FieldName
                    + "      , a." + CloseDate.FieldName + " from   " + TableName + " a       , " + FoundationIntf.GameType.TableName + " b  where a." + GameTypeID.FieldName + " = b." + FoundationIntf.GameType.ID.FieldName + " order by a." + Code.FieldName;
            }
            else
            {
                // This branch has the same year join and ordering as the parameterless version,
                // plus the level and property name columns.
                return " select a." + ID.FieldName
                    + "      , a." + YearID.FieldName
                    + "      , c." + GameManageIntf.Year.Year.FieldName
                    + "      , a." + Code.FieldName
                    + "      , a." + Name.FieldName
                    + "      , a." + ShortName.FieldName
                    + "      , a." + Primary.FieldName
                    + "      , a." + Responsible.FieldName
                    + "      , a." + Place.FieldName
                    + "      , a." + Level.FieldName
                    + "      , " + GameLevel.GetEnumCommandText(pt, "a." + Level.FieldName, LevelName.FieldName)
                    + "      , a." + FGameTypeID.FieldName
                    + "      , b." + FoundationIntf.GameType.Name.FieldName + " as " + GameTypeName.FieldName
                    + "      , a." + Property.FieldName
                    + "      , " + GameProperty.GetEnumCommandText(pt, "a." + Property.FieldName, PropertyName.FieldName)
                    + "      , a." + OpenDate.FieldName
                    + "      , a." + CloseDate.FieldName + " from   " + TableName + " a       , " + FoundationIntf.GameType.TableName + " b       , " + GameManageIntf.Year.TableName + " c  where a." + GameTypeID.FieldName + " = b." + FoundationIntf.GameType.ID.FieldName
                    + "   and a." + YearID.FieldName + " = c." + GameManageIntf.Year.ID.FieldName + " order by c." + GameManageIntf.Year.Year.FieldName + " desc         , a." + Code.FieldName;
            }
        }

        /// <summary>
        /// GetCommandText_ByFullInfo 是指定数据库版本的 SELECT 方法，
        /// </summary>
        public string GetCommandText_ByFullInfo(DataType pt)
        {
            // There are no joins and no where clause here, so every T_Game row is returned, sorted
            // by Code. The result leaves out the ID, the type and the property columns, and shows
            // the level only through its computed name column.
            return " select a." + Code.FieldName
                + "      , a." + Name.FieldName
                + "      , a." + ShortName.FieldName
                + "      , a." + Primary.FieldName
                + "      , a." + Responsible.FieldName
                + "      , a." + Place.FieldName
                + "      , " + GameLevel.GetEnumCommandText(pt, "a." + Level.FieldName, LevelName.FieldName)
                + "      , a." + OpenDate.FieldName
                + "      , a." + CloseDate.FieldName
                + "      , a." + Symbol.FieldName
                + "      , a." + Mascot.FieldName
                + "      , a." + Sponsor.FieldName + " from   " + TableName + " a  order by a." + Code.FieldName;
        }

        /// <summary>
        /// GetCommandText_ByFullInfo 是自动生成的 SELECT 方法，
        /// 用本方法返回的赛事的基本信息加上图片而形成的完整的赛事信息进行赛事管理
        /// </summary>
        public string GetCommandText_ByFullInfo()
        {
            // This is the same full-information list without the DataType-specific level name
            // column. Because nothing is joined, rows with a dangling type or year are still
            // returned.
            return " select a." + Code.FieldName
                + "      , a." + Name.FieldName
                + "      , a." + ShortName.FieldName
                + "      , a." + Primary.FieldName
                + "      , a." + Responsible.FieldName
                + "      , a." + Place.FieldName
                + "      , a." + OpenDate.FieldName
                + "      , a." + CloseDate.FieldName
                + "      , a." + Symbol.FieldName
                + "      , a." + Mascot.FieldName
                + "      , a." + Sponsor.FieldName + " from   " + TableName + " a  order by a." + Code.FieldName;
        }

        /// <summary>
        /// GetCommandText_ByFullInfo_ByGameID 是指定数据库版本的根据 Key 值的 SELECT 方法，
        /// </summary>
        public string GetCommandText_ByFullInfo_ByGameID(DataType pt,Int32 AGameID)
        {
            // AGameID is an Int32, so the text appended is only its digits and an optional sign.
            // For example, AGameID 42 gives "where a.<ID column> = 42", which returns the rows
            // whose key equals 42 with the same columns as the unfiltered overload.
            return " select a." + Code.FieldName
                + "      , a." + Name.FieldName
                + "      , a." + ShortName.FieldName
                + "      , a." + Primary.FieldName
                + "      , a." + Responsible.FieldName
                + "      , a." + Place.FieldName
                + "      , " + GameLevel.GetEnumCommandText(pt, "a." + Level.FieldName, LevelName.FieldName)
                + "      , a." + OpenDate.FieldName
                + "      , a." + CloseDate.FieldName
                + "      , a." + Symbol.FieldName
                + "      , a." + Mascot.FieldName
                + "      , a." + Sponsor.FieldName + " from   " + TableName + " a  where a." + ID.FieldName + " = " + AGameID + " order by a." + Code.FieldName;
        }

        /// <summary>
        /// GetCommandText_ByFullInfo_ByGameID 是自动生成的根据 Key 值的 SELECT 方法，
        /// 用本方法返回的赛事的基本信息加上图片而形成的完整的赛事信息进行赛事管理
        /// </summary>
        public string GetCommandText_ByFullInfo_ByGameID(Int32 AGameID)
        {
            // This applies the same key filter as the DataType overload but leaves out the
            // computed level name column.
            return " select a." + Code.FieldName
                + "      , a." + Name.FieldName
                + "      , a." + ShortName.FieldName
                + "      , a." + Primary.FieldName
                + "      , a." + Responsible.FieldName
                + "      , a." + Place.FieldName
                + "      , a." + OpenDate.FieldName
                + "      , a." + CloseDate.FieldName
                + "      , a." + Symbol.FieldName
                + "      , a." + Mascot.FieldName
                + "      , a." + Sponsor.FieldName + " from   " + TableName + " a  where a." + ID.FieldName + " = " + AGameID + " order by a." + Code.FieldName;
        }

        #endregion 

        /// <summary>
        /// These properties are read-only views of the FieldParams created in DoCreate. Callers,
        /// and the query builders above, use them mainly for FieldName.
        /// </summary>
        public FieldParam YearID
        {
            get
            {
                return FYearID;
            }
        }

        public FieldParam Year
        {
            get
            {
                return FYear;
            }
        }

        public FieldParam Code
        {
            get
            {
                return FCode;
            }
        }

        public FieldParam Name
        {
            get
            {
                return FName;
            }
        }

        public FieldParam ShortName
        {
            get
            {
                return FShortName;
            }
        }

        public FieldParam Primary
        {
            get
            {
                return FPrimary;
            }
        }

        public FieldParam Responsible
        {
            get
            {
                return FResponsible;
            }
        }

        public FieldParam Place
        {
            get
            {
                return FPlace;
            }
        }

        public FieldParam Level
        {
            get
            {
                return FLevel;
            }
        }

        public FieldParam LevelName
        {
            get
            {
                return FLevelName;
            }
        }

        /// <summary>
        /// This returns the same object the queries read directly as FGameTypeID, so either form
        /// yields the same column name.
        /// </summary>
        public FieldParam GameTypeID
        {
            get
            {
                return FGameTypeID;
            }
        }

        public FieldParam GameTypeName
        {
            get
            {
                return FGameTypeName;
            }
        }

        public FieldParam Property
        {
            get
            {
                return FProperty;
            }
        }

        public FieldParam PropertyName
        {
            get
            {
                return FPropertyName;
            }
        }

        public FieldParam OpenDate
        {
            get
            {
                return FOpenDate;
            }
        }

        public FieldParam CloseDate
        {
            get
            {
                return FCloseDate;
            }
        }

        public FieldParam Symbol
        {
            get
            {
                return FSymbol;
            }
        }

        public FieldParam Mascot
        {
            get
            {
                return FMascot;
            }
        }

        public FieldParam Sponsor
        {
            get
            {
                return FSponsor;
            }
        }

        /// <summary>
        /// This is the overload without a year. It sends 14 values in column order from F_Code to
        /// F_Sponsor and returns whatever Int32 base.Insert produces.
        /// </summary>
        public Int32 Insert(WSConnection Connection, String ACode, String AName, String AShortName, String APriamry, String AResponsiable, String APlace, Int32 ALevel, Int32 AGameTypeID, Int32 AProperty, DateTime AOpenDate, DateTime ACloseDate, Object ASymbol, Object AMascot, Object ASponsor)
        {
            return base.Insert(Connection, new Object[] { ACode, AName, AShortName, APriamry, AResponsiable, APlace, ALevel, AGameTypeID, AProperty, AOpenDate, ACloseDate, ASymbol, AMascot, ASponsor });
        }

        /// <summary>
        /// AYearID comes first because F_YearID was the first field added in DoCreate. The rest of
        /// the array is identical to the overload without a year.
        /// </summary>
        public Int32 Insert(WSConnection Connection, Int32 AYearID, String ACode, String AName, String AShortName, String APriamry, String AResponsiable, String APlace, Int32 ALevel, Int32 AGameTypeID, Int32 AProperty, DateTime AOpenDate, DateTime ACloseDate, Object ASymbol, Object AMascot, Object ASponsor)
        {
            return base.Insert(Connection, new Object[] { AYearID, ACode, AName, AShortName, APriamry, AResponsiable, APlace, ALevel, AGameTypeID, AProperty, AOpenDate, ACloseDate, ASymbol, AMascot, ASponsor });
        }

        /// <summary>
        /// KeyValue sits at the head of the array, followed by the same 14 values in the same order
        /// that Insert uses.
        /// </summary>
        public void Update(WSConnection Connection, Object KeyValue, String ACode, String AName, String AShortName, String APriamry, String AResponsiable, String APlace, Int32 ALevel, Int32 AGameTypeID, Int32 AProperty, DateTime AOpenDate, DateTime ACloseDate, Object ASymbol, Object AMascot, Object ASponsor)
        {
            base.Update(Connection, new Object[] { KeyValue, ACode, AName, AShortName, APriamry, AResponsiable, APlace, ALevel, AGameTypeID, AProperty, AOpenDate, ACloseDate, ASymbol, AMascot, ASponsor });
        }

        /// <summary>
        /// This is the year-aware update. KeyValue comes first, then AYearID, then the same values
        /// as the other overload.
        /// </summary>
        public void Update(WSConnection Connection, Object KeyValue, Int32 AYearID, String ACode, String AName, String AShortName, String APriamry, String AResponsiable, String APlace, Int32 ALevel, Int32 AGameTypeID, Int32 AProperty, DateTime AOpenDate, DateTime ACloseDate, Object ASymbol, Object AMascot, Object ASponsor)
        {
            base.Update(Connection, new Object[] { KeyValue, AYearID, ACode, AName, AShortName, APriamry, AResponsiable, APlace, ALevel, AGameTypeID, AProperty, AOpenDate, ACloseDate, ASymbol, AMascot, ASponsor });
        }
    }
}
