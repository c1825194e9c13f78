using System;
using Synelix.Database;

namespace Province.CYSAVEX.GameManage.Database
{
    /// <summary>
    /// Table interface for venues (比赛场馆). Each venue carries a code and a name and, in the
    /// game edition, the game it belongs to.
    /// </summary>
    public class VenueIntf : TableIntf, IVenue
    {
        private FieldParam FGameID;
        private FieldParam FCode;
        private FieldParam FName;

        /// <summary>
        /// The fields are added in the order GameID, Code, Name: the order of the value lists in
        /// GameManageImpl's Venue handlers.
        /// </summary>
        protected override void DoCreate()
        {
            base.DoCreate();
            FGameID = FieldParams.Add("F_GameID", typeof(System.Int32), 0, "赛事ID", 0);
            FCode = FieldParams.Add("F_Code", typeof(System.String), 2, "代码", 4);
            FName = FieldParams.Add("F_Name", typeof(System.String), 40, "名称", 30);

            TableProps.TableName = "T_Venue";
            TableProps.DisplayName = "比赛场馆";
            TableProps.GrantCode = GameManageIntf.GrantCode.Venue;
            TableProps.InsertEvent = GameManageIntf.Events.Venue_Insert;
            TableProps.UpdateEvent = GameManageIntf.Events.Venue_Update;
            TableProps.DeleteEvent = GameManageIntf.Events.Venue_Delete;
        }

        public FieldParam GameID { get { return FGameID; } }
        public FieldParam Code { get { return FCode; } }
        public FieldParam Name { get { return FName; } }

        /// <summary>
        /// 全部场馆,按代码排序
        /// </summary>
        public string GetCommandText()
        {
            return " select " + ID.FieldName + "\n" +
                   "      , " + Code.FieldName + "\n" +
                   "      , " + Name.FieldName + "\n" +
                   " from " + TableName + "\n" +
                   " order by " + Code.FieldName;
        }

        /// <summary>
        /// 一个赛事的场馆,按代码排序
        /// </summary>
        public string GetCommandText(int AGameID)
        {
            return " select " + ID.FieldName + "\n" +
                   "      , " + Code.FieldName + "\n" +
                   "      , " + Name.FieldName + "\n" +
                   " from " + TableName + "\n" +
                   " where " + GameID.FieldName + " = " + AGameID.ToString() + "\n" +
                   " order by " + Code.FieldName;
        }

        public int Insert(WSConnection Connection, int AGameID, string ACode, string AName)
        {
            return base.Insert(Connection, new object[] { AGameID, ACode, AName });
        }

        public int Insert(WSConnection Connection, string ACode, string AName)
        {
            return base.Insert(Connection, new object[] { ACode, AName });
        }

        public void Update(WSConnection Connection, object KeyValue, string ACode, string AName)
        {
            base.Update(Connection, new object[] { KeyValue, ACode, AName });
        }

        /// <summary>
        /// Finds a venue by its name. If ThrowError is false, a missing name gives 0.
        /// </summary>
        public int GetIDByName(WSConnection Connection, string AName, bool ThrowError = true)
        {
            object FieldValue = Connection.GetFieldValue(TableName, ID.FieldName, Name.FieldName, AName);
            if (object.ReferenceEquals(FieldValue, null))
            {
                if (ThrowError)
                {
                    throw new Exception(string.Format("名称为[{0}]的{1}不存在!", AName, TableProps.DisplayName));
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return Convert.ToInt32(FieldValue.ToString());
            }
        }
    }
}
