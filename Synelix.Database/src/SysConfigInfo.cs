/*
 * Loads one system configuration entry, found by its order number, into ID, order, name, value and
 * description. Constructors set every field to a default and then call GetInfo, which queries the
 * columns from StructureFields, copies the first matching row with AssignFrom, or throws when none
 * match. The connection overloads differ only in whether WSConnection.GetData or
 * DatabaseUtils.GetData runs the query.
 */
namespace Synelix.Database
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using Synelix.Enterprise;

    public struct SysConfigInfo
    {
        public int ID;
        public int Order;
        public string Name, Value, Description;

        public SysConfigInfo(WSConnection Connection, int AOrder)
        {
            ID = 0;
            Order = 0;
            Name = "";
            Value = "";
            Description = "";
            GetInfo(Connection, AOrder);
        }

        public SysConfigInfo(System.Data.OleDb.OleDbConnection Connection, int AOrder)
        {
            ID = 0;
            Order = 0;
            Name = "";
            Value = "";
            Description = "";
            GetInfo(Connection, AOrder);
        }

        public SysConfigInfo(WDOleDbConnection Connection, int AOrder)
        {
            ID = 0;
            Order = 0;
            Name = "";
            Value = "";
            Description = "";
            GetInfo(Connection, AOrder);
        }

        //private method
        private string[] StructureFields()
        {
            // AssignFrom reads these columns by position, so this order must stay ID, order, name,
            // value, description; swapping two entries would swap the struct fields or break the
            // integer conversions.
            string[] fields = new string[] {
                SecurityIntf.SysConfig.ID.FieldName,
                SecurityIntf.SysConfig.Order.FieldName,
                SecurityIntf.SysConfig.Name.FieldName,
                SecurityIntf.SysConfig.Value.FieldName,
                SecurityIntf.SysConfig.Description.FieldName
            };
            return fields;
        }

        private void AssignFrom(DataRow Row)
        {
            // Row[0] and Row[1] go through ToString and Convert.ToInt32, so a DBNull or
            // non-numeric value in either throws FormatException.
            ID = Convert.ToInt32(Row[0].ToString());
            Order = Convert.ToInt32(Row[1].ToString());
            Name = Row[2].ToString();
            Value = Row[3].ToString();
            Description = Row[4].ToString();
        }

        //public method
        public void GetInfo(WSConnection Connection, int AOrder)
        {
            // Filters on equality with the order column and sorts by that same column; if several
            // entries share an order number, the first row returned is kept.
            DataTable dt = Connection.GetData(SecurityIntf.SysConfig.TableName,
                StructureFields(),
                new string[] { SecurityIntf.SysConfig.Order.FieldName }, 
                new object[] { AOrder }, 
                SecurityIntf.SysConfig.Order.FieldName);
            
            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
            }
            else 
            {
                // No match raises an Exception naming the requested order number and the table's
                // display name; when reached through a constructor, the construction fails.
                throw new Exception(string.Format("序号为[{0}]的{1}不存在!", AOrder, SecurityIntf.SysConfig.DisplayName));
            }
        }

        public void GetInfo(System.Data.OleDb.OleDbConnection Connection, int AOrder)
        {
            DataTable dt = DatabaseUtils.GetData(Connection, SecurityIntf.SysConfig.TableName,
                StructureFields(),
                new string[] { SecurityIntf.SysConfig.Order.FieldName },
                new object[] { AOrder },
                SecurityIntf.SysConfig.Order.FieldName);

            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("序号为[{0}]的{1}不存在!", AOrder, SecurityIntf.SysConfig.DisplayName));
            }
        }

        public void GetInfo(WDOleDbConnection Connection, int AOrder)
        {
            DataTable dt = DatabaseUtils.GetData(Connection, SecurityIntf.SysConfig.TableName,
                StructureFields(),
                new string[] { SecurityIntf.SysConfig.Order.FieldName },
                new object[] { AOrder },
                SecurityIntf.SysConfig.Order.FieldName);

            if (dt.Rows.Count > 0)
            {
                AssignFrom(dt.Rows[0]);
            }
            else
            {
                throw new Exception(string.Format("序号为[{0}]的{1}不存在!", AOrder, SecurityIntf.SysConfig.DisplayName));
            }
        }
    }
}
