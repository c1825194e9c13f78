/*
 * Maintains games through a standard frame whose field set depends on
 * FrameworkGlobal.BusinessType: under BusinessType2 a game carries no year, while under any other
 * type the year is part of the imported and stored fields. GetCommandText builds the list query
 * and can wrap it with a filter supplied by GetValueEvent. The public Insert and Update overloads
 * write to the database and then mirror the same values, plus display texts for level and
 * property, into the local row. DoLoadDataRowFromXMLNode imports one XML node: it resolves year
 * and game type to IDs, then inserts or updates the game with the same code, writing to the
 * database only.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX;
using Province.CYSAVEX.GameManage.Database;
using Game.Foundation.Database;


namespace Province.CYSAVEX.GameManage.Business
{
    /// <summary>
    /// 赛事
    /// </summary>
    public class GameFrame : StandardFrame, IGameLocal
    {
        public GameFrame()
        {
            this.TableIntf = GameManageIntf.Game;
            this.Caption = GameManageIntf.Game.DisplayName;
            this.FrameName = GameManageIntf.Game.TableName;
            // Only BusinessType2 leaves Year out of the import fields; every other type puts it
            // first. The load below reads Year only under BusinessType1.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                ExpParams.AddRange(new string[] { GameManageIntf.Game.Code.FieldName, 
                        GameManageIntf.Game.Name.FieldName, GameManageIntf.Game.ShortName.FieldName, 
                        GameManageIntf.Game.Primary.FieldName, GameManageIntf.Game.Responsible.FieldName, GameManageIntf.Game.Place.FieldName, 
                        GameManageIntf.Game.Level.FieldName, GameManageIntf.Game.GameTypeName.FieldName, 
                        GameManageIntf.Game.OpenDate.FieldName, GameManageIntf.Game.CloseDate.FieldName, 
                        GameManageIntf.Game.Symbol.FieldName, GameManageIntf.Game.Mascot.FieldName, GameManageIntf.Game.Sponsor.FieldName});
            }
            else
            {
                ExpParams.AddRange(new string[] { GameManageIntf.Game.Year.FieldName, GameManageIntf.Game.Code.FieldName, 
                        GameManageIntf.Game.Name.FieldName, GameManageIntf.Game.ShortName.FieldName, 
                        GameManageIntf.Game.Primary.FieldName, GameManageIntf.Game.Responsible.FieldName, GameManageIntf.Game.Place.FieldName, 
                        GameManageIntf.Game.Level.FieldName, GameManageIntf.Game.GameTypeName.FieldName, 
                        GameManageIntf.Game.OpenDate.FieldName, GameManageIntf.Game.CloseDate.FieldName, 
                        GameManageIntf.Game.Symbol.FieldName, GameManageIntf.Game.Mascot.FieldName, GameManageIntf.Game.Sponsor.FieldName});
            }
        }

        public override string GetCommandText()
        {
            // The base query depends on the connection's provider type.
            string FSqlText = (TableIntf as GameIntf).GetCommandText(this.Connection.ProviderType);
            // With a GetValueEvent handler attached, its result is appended verbatim after "where
            // 1 = 1", so it must begin with a connector. Example: a result of " and A = 1"
            // produces "select * from ( base ) T where 1 = 1 and A = 1". An empty result leaves
            // the wrapped query unfiltered.
            if (!object.ReferenceEquals(this.GetValueEvent, null))
            {
                string whereClause = this.GetValueEvent(this, null).ToString();
                FSqlText = " select * from ( " + FSqlText + " ) T where 1 = 1 " + whereClause;
            }
            return FSqlText;
        }

        public void Insert(string ACode, string AName, string AShortName, string APriamry, string AResponsible, string APlace, int ALevel, 
                int AGameTypeID, string AGameTypeName, int AProperty, DateTime AOpenDate, DateTime ACloseDate, Object ASymbol, Object AMascot, Object ASponsor)
        {
            // The database insert returns the new ID, which becomes the first value of the local
            // row.
            int AutoID = (TableIntf as GameIntf).Insert(this.Connection, ACode, AName, AShortName, APriamry, AResponsible, APlace, ALevel, AGameTypeID, AProperty, 
                AOpenDate, ACloseDate, ASymbol, AMascot, ASponsor);
            // LocalInsert is positional: ID, code, name, short name, primary, responsible, place,
            // level and its GameLevel.ToLocal text, game type ID and name, property and its
            // GameProperty.ToLocal text, then open and close dates. Symbol, mascot and sponsor go
            // to the database only, and the game type name goes to the local row only.
            this.LocalInsert(new Object[]{AutoID, ACode, AName, AShortName, APriamry, AResponsible, APlace,
                ALevel, GameLevel.ToLocal(ALevel), AGameTypeID, AGameTypeName, AProperty, GameProperty.ToLocal(AProperty), AOpenDate, ACloseDate });
        }

        public void Insert(int AYearID, int AYear, string ACode, string AName, string AShortName, string APriamry, string AResponsible, string APlace, int ALevel, 
                int AGameTypeID, string AGameTypeName, int AProperty, DateTime AOpenDate, DateTime ACloseDate, Object ASymbol, Object AMascot, Object ASponsor)
        {
            // Works like the yearless Insert, except that the database receives AYearID while
            // AYear is kept only for the local row, where both follow the ID.
            int AutoID = (TableIntf as GameIntf).Insert(this.Connection, AYearID, ACode, AName, AShortName, APriamry, AResponsible, APlace, ALevel, 
                AGameTypeID, AProperty, AOpenDate, ACloseDate, ASymbol, AMascot, ASponsor);
            this.LocalInsert(new Object[]{AutoID,AYearID, AYear, ACode, AName, AShortName, APriamry, AResponsible, APlace,
                ALevel, GameLevel.ToLocal(ALevel), AGameTypeID, AGameTypeName, AProperty, GameProperty.ToLocal(AProperty), AOpenDate, ACloseDate });
        }

        public void Update(object KeyValue, string ACode, string AName, string AShortName, string APriamry, string AResponsible, string APlace, int ALevel, 
                int AGameTypeID, string AGameTypeName, int AProperty, DateTime AOpenDate, DateTime ACloseDate, Object ASymbol, Object AMascot, Object ASponsor)
        {
            (TableIntf as GameIntf).Update(this.Connection, KeyValue, ACode, AName, AShortName, APriamry, AResponsible, APlace, 
                ALevel, AGameTypeID, AProperty, AOpenDate, ACloseDate, ASymbol, AMascot, ASponsor);
            // Fourteen names pair by index with fourteen values. Level and property each set both
            // the stored code and its display text, so the local row matches what the ToLocal
            // helpers produce.
            this.LocalUpdate(this.TableIntf.ID.FieldName, KeyValue,
                new string[] { (TableIntf as GameIntf).Code.FieldName,(TableIntf as GameIntf).Name.FieldName, 
                    (TableIntf as GameIntf).ShortName.FieldName, (TableIntf as GameIntf).Primary.FieldName, (TableIntf as GameIntf).Responsible.FieldName, 
                    (TableIntf as GameIntf).Place.FieldName, (TableIntf as GameIntf).Level.FieldName, (TableIntf as GameIntf).LevelName.FieldName, 
                    (TableIntf as GameIntf).GameTypeID.FieldName, (TableIntf as GameIntf).GameTypeName.FieldName, (TableIntf as GameIntf).Property.FieldName, 
                    (TableIntf as GameIntf).PropertyName.FieldName, (TableIntf as GameIntf).OpenDate.FieldName, (TableIntf as GameIntf).CloseDate.FieldName},
                new object[] { ACode, AName, AShortName, APriamry, AResponsible,APlace, ALevel, GameLevel.ToLocal(ALevel),
                AGameTypeID,AGameTypeName, AProperty,GameProperty.ToLocal(AProperty), AOpenDate, ACloseDate});
        }

        public void Update(object KeyValue, int AYearID, int AYear, string ACode, string AName, string AShortName, string APriamry, string AResponsible, string APlace, int ALevel,
                int AGameTypeID, string AGameTypeName, int AProperty, DateTime AOpenDate, DateTime ACloseDate, Object ASymbol, Object AMascot, Object ASponsor)
        {
            (TableIntf as GameIntf).Update(this.Connection, KeyValue, AYearID, ACode, AName, AShortName, APriamry, AResponsible, APlace, 
                ALevel, AGameTypeID, AProperty, AOpenDate, ACloseDate, ASymbol, AMascot, ASponsor);
            // Works like the yearless Update, with YearID and Year added at the front of both
            // arrays, giving sixteen pairs. The year value itself goes only to the local row.
            this.LocalUpdate(this.TableIntf.ID.FieldName, KeyValue,
                new string[] { (TableIntf as GameIntf).YearID.FieldName,(TableIntf as GameIntf).Year.FieldName, 
                    (TableIntf as GameIntf).Code.FieldName,(TableIntf as GameIntf).Name.FieldName, 
                    (TableIntf as GameIntf).ShortName.FieldName, (TableIntf as GameIntf).Primary.FieldName, (TableIntf as GameIntf).Responsible.FieldName, 
                    (TableIntf as GameIntf).Place.FieldName, (TableIntf as GameIntf).Level.FieldName, (TableIntf as GameIntf).LevelName.FieldName, 
                    (TableIntf as GameIntf).GameTypeID.FieldName, (TableIntf as GameIntf).GameTypeName.FieldName, (TableIntf as GameIntf).Property.FieldName, 
                    (TableIntf as GameIntf).PropertyName.FieldName, (TableIntf as GameIntf).OpenDate.FieldName, (TableIntf as GameIntf).CloseDate.FieldName},
                new object[] {AYearID, AYear, ACode, AName, AShortName, APriamry, AResponsible,APlace, ALevel, GameLevel.ToLocal(ALevel),
                AGameTypeID,AGameTypeName, AProperty,GameProperty.ToLocal(AProperty), AOpenDate, ACloseDate});
        }

        /// <summary>
        /// Runs the base load first, then reads the node's values from ExpParams and resolves the
        /// lookups. Every lookup failure throws before the final insert or update, so a failing
        /// node reaches no database write here.
        /// </summary>
        public override void DoLoadDataRowFromXMLNode(XmlElement Node)
        {
            base.DoLoadDataRowFromXMLNode(Node);
            // Both stay 0 unless BusinessType is BusinessType1, the only case that reads and
            // resolves the year.
            int FYear = 0;
            int FYearID = 0;
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType1)
            {
                FYear = ExpParams.ItemOfName(GameManageIntf.Game.Year.FieldName).AsInteger;
                // Resolves the year value to its ID. A year missing from the Year table throws,
                // naming that year, before anything is written.
                Object FValue = this.Connection.GetFieldValue(GameManageIntf.Year.TableName, GameManageIntf.Year.ID.FieldName, GameManageIntf.Year.Year.FieldName, FYear);
                if (object.ReferenceEquals(FValue, null))
                {
                    throw new Exception(string.Format("未找到统计年度[{0}]!", FYear));
                }
                FYearID = Convert.ToInt32(FValue.ToString());
            }
            string FCode = ExpParams.ItemOfName(GameManageIntf.Game.Code.FieldName).AsString;
            string FName = ExpParams.ItemOfName(GameManageIntf.Game.Name.FieldName).AsString;
            string FPrimary = ExpParams.ItemOfName(GameManageIntf.Game.Primary.FieldName).AsString;
            string FShortName = ExpParams.ItemOfName(GameManageIntf.Game.ShortName.FieldName).AsString;
            string FResponsible = ExpParams.ItemOfName(GameManageIntf.Game.Responsible.FieldName).AsString;
            string FPlace = ExpParams.ItemOfName(GameManageIntf.Game.Place.FieldName).AsString;
            int FLevel = ExpParams.ItemOfName(GameManageIntf.Game.Level.FieldName).AsInteger;

            string FGameTypeName = ExpParams.ItemOfName(GameManageIntf.Game.GameTypeName.FieldName).AsString;
            // The game type is matched by name, not code, and an unknown name throws before any
            // write.
            Object GameTypeIDValue = this.Connection.GetFieldValue(FoundationIntf.GameType.TableName, FoundationIntf.GameType.ID.FieldName, FoundationIntf.GameType.Name.FieldName, FGameTypeName);
            if (object.ReferenceEquals(GameTypeIDValue, null))
            {
                throw new Exception(string.Format("未找到名称为[{0}]的赛事类型!",FGameTypeName));
            }

            int FProperty = ExpParams.ItemOfName(GameManageIntf.Game.Property.FieldName).AsInteger;
            DateTime FOpenDate = ExpParams.ItemOfName(GameManageIntf.Game.OpenDate.FieldName).AsDateTime;
            DateTime FCloseDate = ExpParams.ItemOfName(GameManageIntf.Game.CloseDate.FieldName).AsDateTime;
            string FSymbol = ExpParams.ItemOfName(GameManageIntf.Game.Symbol.FieldName).AsString;
            // Symbol, mascot and sponsor each stay null when their string is null or empty;
            // otherwise they pass through ConvertTool.ToBytes. A blank cell therefore sends null
            // to the database call.
            Object FSymbolObject = null;
            if (!object.ReferenceEquals(FSymbol,null) && FSymbol.Length > 0)
            {
                FSymbolObject = ConvertTool.ToBytes(FSymbol);
            }
            string FMascot = ExpParams.ItemOfName(GameManageIntf.Game.Mascot.FieldName).AsString;
            Object FMascotObject = null;
            if (!object.ReferenceEquals(FMascot,null) && FMascot.Length > 0)
            {
                FMascotObject = ConvertTool.ToBytes(FMascot);
            }
            string FSponsor = ExpParams.ItemOfName(GameManageIntf.Game.Sponsor.FieldName).AsString;
            Object FSponsorObject = null;
            if (!object.ReferenceEquals(FSponsor,null) && FSponsor.Length > 0)
            {
                FSponsorObject = ConvertTool.ToBytes(FSponsor);
            }

            // The existing game is found by code alone; a null result means insert, and anything
            // else is the key for update.
            Object KeyValue = this.Connection.GetFieldValue(GameManageIntf.Game.TableName, GameManageIntf.Game.ID.FieldName, GameManageIntf.Game.Code.FieldName, FCode);
            // BusinessType2 uses the yearless database calls. Every other type uses the year ones
            // with FYearID, which stays 0 unless the type is BusinessType1. Unlike the public
            // Insert and Update, this import path calls TableIntf directly and never touches the
            // local row.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                if (object.ReferenceEquals(KeyValue, null))
                {
                    (TableIntf as GameIntf).Insert(this.Connection, FCode, FName, FShortName, FPrimary, FResponsible, FPlace, FLevel, Convert.ToInt32(GameTypeIDValue.ToString()),
                            FProperty, FOpenDate, FCloseDate, FSymbolObject, FMascotObject, FSponsorObject);
                }
                else
                {
                    (TableIntf as GameIntf).Update(this.Connection, KeyValue, FCode, FName, FShortName, FPrimary, FResponsible, FPlace, FLevel, Convert.ToInt32(GameTypeIDValue.ToString()),
                            FProperty, FOpenDate, FCloseDate, FSymbolObject, FMascotObject, FSponsorObject);
                }
            }
            else
            {
                if (object.ReferenceEquals(KeyValue, null))
                {
                    (TableIntf as GameIntf).Insert(this.Connection, FYearID, FCode, FName, FShortName, FPrimary, FResponsible, FPlace, FLevel, Convert.ToInt32(GameTypeIDValue.ToString()),
                            FProperty, FOpenDate, FCloseDate, FSymbolObject, FMascotObject, FSponsorObject);
                }
                else
                {
                    (TableIntf as GameIntf).Update(this.Connection, KeyValue, FYearID, FCode, FName, FShortName, FPrimary, FResponsible, FPlace, FLevel, Convert.ToInt32(GameTypeIDValue.ToString()),
                            FProperty, FOpenDate, FCloseDate, FSymbolObject, FMascotObject, FSponsorObject);
                }
            }

        }

    }
}
