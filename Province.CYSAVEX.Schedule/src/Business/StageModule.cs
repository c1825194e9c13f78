/*
 * Defines the stage module, which has children, and its frame, which lists, inserts, updates and
 * imports stages. Under BusinessType2, stages are queried and written without a game ID. Otherwise
 * each call is scoped to the game ID taken from the module or set directly. Import reads order,
 * name, start and end, finds the stage by order, and either inserts it through this frame or
 * updates the table directly.
 */
using System;
using System.Data;
using Synelix.Database;
using Synelix.Framework;
using Province.CYSAVEX.Schedule.Database;
using Province.CYSAVEX.GameManage.Business;

namespace Province.CYSAVEX.Schedule.Business
{
	public class StageModule : GameChildModule
	{
		public StageModule()
		{
			HasChild = true;
			Caption = GameScheduleIntf.Stage.DisplayName;
			ModuleName = GameScheduleIntf.Stage.TableName;
		}
	}


	/// <summary>
	/// Frame over the stage table, limited to one game unless the business type is CYSAVEXAdmin.
	/// </summary>
	public class StageFrame : StandardFrame,IStageLocal
	{
		/// <summary>
		/// Cache for GameID: 0 means not yet known, so the getter asks the module until it yields a
		/// nonzero ID; after that, or after the setter runs, the module is no longer consulted.
		/// </summary>
		int FGameID;
        public int GameID
        {
            get
            {
                if (FGameID == 0 && (Module is GameChildModule))
                {
                    FGameID = (Module as GameChildModule).GameID;
                }
                return FGameID;
            }
            set
            {
                FGameID = value;
            }
        }	
		/// <summary>
		/// The four fields registered here are the ones DoLoadDataRowFromXMLNode reads back by
		/// name.
		/// </summary>
		public StageFrame()
		{
			TableIntf = GameScheduleIntf.Stage;
			Caption = GameScheduleIntf.Stage.DisplayName;
			FrameName = GameScheduleIntf.Stage.TableName;
			ExpParams.Add(GameScheduleIntf.Stage.Order.FieldName);
			ExpParams.Add(GameScheduleIntf.Stage.Name.FieldName);
			ExpParams.Add(GameScheduleIntf.Stage.Start.FieldName);
			ExpParams.Add(GameScheduleIntf.Stage.End.FieldName);
		}

		#region IStageLocal 成员
		public override string GetCommandText()
		{
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                return (TableIntf as StageIntf).GetCommandText();
            }
            else
            {
                return (TableIntf as StageIntf).GetCommandText(this.GameID);
            }
		}

        public void Insert(int AOrder, string AName, DateTime AStart, DateTime AEnd)
		{
            int Result;
            // Under CYSAVEXAdmin the stage is written without a game ID; otherwise it belongs to the
            // current game.
            if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
            {
                Result = (TableIntf as StageIntf).Insert(Connection, AOrder, AName, AStart, AEnd);
            }
            else
            {
                Result = (TableIntf as StageIntf).Insert(Connection, this.GameID, AOrder, AName, AStart, AEnd);
            }
			// The key returned by the database insert goes first, followed by the values in the
			// order given.
			LocalInsert( Result, AOrder, AName, AStart, AEnd);
		}

		public void Update(object KeyValue, int AOrder, string AName, DateTime AStart, DateTime AEnd)
		{
            (TableIntf as StageIntf).Update(Connection, KeyValue, AOrder, AName, AStart, AEnd);
            // Refreshes only these four local fields, paired by position with the values.
            LocalUpdate(TableIntf.ID.FieldName, KeyValue, new string[] { (TableIntf as StageIntf).Order.FieldName, (TableIntf as StageIntf).Name.FieldName, (TableIntf as StageIntf).Start.FieldName, (TableIntf as StageIntf).End.FieldName },
				new object[]{	AOrder , AName , AStart , AEnd }
			 );
		}
		#endregion

        public override void DoLoadDataRowFromXMLNode(System.Xml.XmlElement Node)
        {
            base.DoLoadDataRowFromXMLNode(Node);

            // Typed accessors convert the exchanged values here, so a value that cannot be read as
            // a number or date fails at this step.
            int AOrder = ExpParams.ItemOfName(GameScheduleIntf.Stage.Order.FieldName).AsInteger;
            string AName = ExpParams.ItemOfName(GameScheduleIntf.Stage.Name.FieldName).AsString;
            DateTime AStart = ExpParams.ItemOfName(GameScheduleIntf.Stage.Start.FieldName).AsDateTime;
            DateTime AEnd = ExpParams.ItemOfName(GameScheduleIntf.Stage.End.FieldName).AsDateTime;

            // An existing stage is matched by order within the current game (by order alone under
            // CYSAVEXAdmin, where stages carry no game), so reimporting updates the stage with the
            // same order.
            object KeyValue = FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2
                ? Connection.GetFieldValue(TableIntf.TableName, TableIntf.ID.FieldName, (TableIntf as StageIntf).Order.FieldName, AOrder)
                : Connection.GetFieldValue(TableIntf.TableName, TableIntf.ID.FieldName, new string[] { (TableIntf as StageIntf).GameID.FieldName, (TableIntf as StageIntf).Order.FieldName }, new object[] { this.GameID, AOrder });
            if (KeyValue == null)
            {
                // This path writes the game ID as Insert does and updates the local rows.
                Insert(AOrder, AName, AStart, AEnd);
            }
            else
            {
                // Calls the table object directly rather than this frame's Update, so no
                // LocalUpdate runs on this branch.
                GameScheduleIntf.Stage.Update(Connection, KeyValue, AOrder, AName, AStart, AEnd);
            }
        }
	}

}
