/*
 * Windows side of the protocol module. The module registers a ProtocolFrameWin, which shows rows
 * with check box and image columns, opens a ProtocolBrowseForm as its work form and runs inserts,
 * updates and property views through a ProtocolEditForm. The nested AthleteSelectFrame is a
 * non-paged athlete data set on the protocol frame's connection, filtered by game and by an
 * optional condition handler.
 */
using System;
using System.Windows.Forms;

using Synelix.Framework;
using Synelix.Database;

using Province.CYSAVEX.GameEntry.Database;
using Province.CYSAVEX.GameEntry.Business;

namespace Province.CYSAVEX.GameEntry.Win
{
    public class ProtocolModuleWin : ProtocolModule
    {
        protected override void DoCreateFrames()
        {
            base.AddFrame(new ProtocolFrameWin());
        }
    }

    public class ProtocolFrameWin : ProtocolFrame
    {
        public ProtocolFrameWin()
        {
            this.ShowCheckBoxColumn = true;
            this.ShowImageColumn = true;
        }

        public override object CreateWorkForm()
        {
            return new ProtocolBrowseForm(this);
        }

        public override object ShowInsert()
        {
            // The edit form is disposed when the block ends, so its OperateCount is read inside
            // the block and returned boxed as the result.
            using (ProtocolEditForm _form = new ProtocolEditForm(this))
            {
                _form.ShowInsert();

                return _form.OperateCount;
            }
        }

        public override object ShowUpdate()
        {
            using (ProtocolEditForm _form = new ProtocolEditForm(this))
            {
                _form.ShowUpdate();

                return _form.OperateCount;
            }
        }

        public override object ShowProperty()
        {
            using (ProtocolEditForm _form = new ProtocolEditForm(this))
            {
                _form.ShowProperty();

                return _form.OperateCount;
            }
        }

        #region "选择Frame"

        public class AthleteSelectFrame : BSDataSetFrame
        {
            private ProtocolFrame FProtocolFrame;

            public AthleteSelectFrame(ProtocolFrame frame)
            {
                this.TableIntf = GameEntryIntf.Athlete;
                this.Caption = GameEntryIntf.Athlete.DisplayName;
                this.FrameName = GameEntryIntf.Athlete.TableName;

                this.PageMode = false;
                this.Connection = frame.Connection;

                this.CreateDataSet();

                FProtocolFrame = frame;
            }

            public override string GetCommandText()
            {
                String _Result;

                // Outside BusinessType2 the athlete query is limited to the protocol frame's game.
                if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
                {
                    _Result = GameEntryIntf.Athlete.GetCommandText(Connection.ProviderType);
                }
                else
                {
                    _Result = GameEntryIntf.Athlete.GetCommandText_ByGameID(Connection.ProviderType, FProtocolFrame.GameID);
                }

                // The base query is wrapped as subquery T under where 1 = 1, so the handler's
                // fragments, each beginning with and, attach directly. Without a handler the base
                // query is returned unchanged.
                if (this.GetValueEvent != null)
                {
                    String _condition = this.GetValueEvent(this, null).ToString();

                    return " select * from ( " + _Result + " ) T where 1 = 1 " + _condition;
                }

                return _Result;
            }

            public int GameID
            {
                // Reads through to the protocol frame, so it follows that frame's current game.
                get { return FProtocolFrame.GameID; }
            }
        }

        #endregion
    }
}
