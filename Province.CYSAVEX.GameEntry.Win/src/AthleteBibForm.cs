/*
 * Supplies the three overrides a parameter-driven process form needs: a query that lists the
 * athletes of one delegation and one event, a per-row write of a bib number, and a one-line
 * description of a row. The start number is held in numeric_StartBib and is advanced in place, so
 * the control's value is the running counter shared by successive rows and is left at the next
 * free number when the run ends.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Database;

using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameEntry.Business;

namespace Province.CYSAVEX.GameEntry.Win
{
    /// <summary>
    /// Gives the athletes of the chosen delegations and events consecutive bib numbers (号簿),
    /// starting from the number entered on the form.
    /// </summary>
    public class AthleteBibForm : ProcessByParamsForm
    {
        #region 自动生成的代码

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label label_StartBib;
        private NumericUpDown numeric_StartBib;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 设计器生成的代码

        private void InitializeComponent()
        {
            this.label_StartBib = new System.Windows.Forms.Label();
            this.numeric_StartBib = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_StartBib)).BeginInit();
            this.SuspendLayout();
            // 
            // label_StartBib
            // 
            this.label_StartBib.AutoSize = true;
            this.label_StartBib.Location = new System.Drawing.Point(160, 464);
            this.label_StartBib.Name = "label_StartBib";
            this.label_StartBib.Size = new System.Drawing.Size(53, 12);
            this.label_StartBib.Text = "起始号码";
            // 
            // numeric_StartBib
            // 
            this.numeric_StartBib.Location = new System.Drawing.Point(219, 460);
            this.numeric_StartBib.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.numeric_StartBib.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numeric_StartBib.Name = "numeric_StartBib";
            this.numeric_StartBib.Size = new System.Drawing.Size(90, 21);
            this.numeric_StartBib.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // AthleteBibForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 503);
            this.Controls.Add(this.label_StartBib);
            this.Controls.Add(this.numeric_StartBib);
            this.Name = "AthleteBibForm";
            this.Text = "号簿";
            ((System.ComponentModel.ISupportInitialize)(this.numeric_StartBib)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public AthleteBibForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the calling data set frame on to the base form.
        /// </summary>
        public AthleteBibForm(BSDataSetFrame frame)
            :base(frame)
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// The athletes of one delegation and one event, in code order, which is the order the
        /// numbers are handed out in.
        /// </summary>
        protected override string GetProcessListSQL(int ADelegationID, int AEventID)
        {
                // The delegation and event IDs are integers and are concatenated straight into the
                // text. Ordering by Code fixes which athlete gets which number: codes A and B with
                // start number 10 get 10 and 11.
                return @"select a." + GameEntryIntf.Athlete.ID.FieldName + @"
      , a." + GameEntryIntf.Athlete.Code.FieldName + @"
      , a." + GameEntryIntf.Athlete.Name.FieldName +
       @" from " + GameEntryIntf.Athlete.TableName + @" a
 where a." + GameEntryIntf.Athlete.DelegationID.FieldName + @" = " + ADelegationID +
   @"   and a." + GameEntryIntf.Athlete.EventID.FieldName + @" = " +  AEventID +
   @" order by a." + GameEntryIntf.Athlete.Code.FieldName;
        }

        /// <summary>
        /// Writes the next number to one athlete. The number only moves on after a successful
        /// write, so a failed row does not leave a gap.
        /// </summary>
        protected override void Process_ByRow(int AID)
        {
            int bib = Convert.ToInt32(numeric_StartBib.Value);
            GameEntryIntf.Athlete.UpdateBib(Connection, AID, bib);
            // Setting Value above Maximum would throw an ArgumentOutOfRangeException, so once the
            // counter reaches 999999 it stays there, and every remaining athlete is given 999999.
            if (numeric_StartBib.Value < numeric_StartBib.Maximum)
            {
                numeric_StartBib.Value = numeric_StartBib.Value + 1;
            }
        }

        /// <summary>
        /// Shows the athlete's Code column under the label 身份证号, together with the athlete's name.
        /// </summary>
        protected override string GetDataInfoByRow(DataRow row)
        {
            string _code = row[GameEntryIntf.Athlete.Code.FieldName].ToString();
            string _name = row[GameEntryIntf.Athlete.Name.FieldName].ToString();

            return String.Format("身份证号：{0}， 姓名：{1}", _code, _name); 
        }

        #endregion
    }
}
