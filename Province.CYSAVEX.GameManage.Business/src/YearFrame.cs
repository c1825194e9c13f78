/*
 * Maintains the year table through a standard frame. The list query comes from YearIntf, and
 * Insert and Update write the single year value to the database before mirroring it into the local
 * row.
 */
using System;
using Synelix.Enterprise;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX;
using Province.CYSAVEX.GameManage.Database;


namespace Province.CYSAVEX.GameManage.Business
{
    /// <summary>
    /// 统计年度
    /// </summary>
    public class YearFrame : StandardFrame, IYearLocal
    {
        public YearFrame()
        {
            this.TableIntf = GameManageIntf.Year;
            this.Caption = (TableIntf as YearIntf).DisplayName;
            this.FrameName = (TableIntf as YearIntf).TableName;
        }

        public override string GetCommandText()
        {
            return (TableIntf as YearIntf).GetCommandText();
        }

        public void Insert(int AYear)
        {
            int AutoID = (TableIntf as YearIntf).Insert(this.Connection, AYear);
            // LocalInsert takes, by position, the new ID returned by the database insert followed
            // by the year.
            this.LocalInsert(new Object[] { AutoID, AYear });
        }

        public void Update(object KeyValue, int AYear)
        {
            (TableIntf as YearIntf).Update(this.Connection, KeyValue, AYear);
            this.LocalUpdate(this.TableIntf.ID.FieldName, KeyValue,
                new string[] { (TableIntf as YearIntf).Year.FieldName},
                new object[] { AYear });
        }
    }
}
