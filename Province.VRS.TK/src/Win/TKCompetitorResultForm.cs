/*
 * Edits one competitor's result row. DoShowData copies the grid's current row into the text boxes
 * through the properties below, and DoUpdateData hands those values to
 * TKCompetitorFrame.Input_Result. TextChanged handlers keep the order and group fields in step
 * with the rank, and in individual matches derive the score from the result. Because the form
 * previews keys, Ctrl+1/2/3 write a remark, Enter saves and moves on, and a typed space can become
 * another character.
 */
using Province.CYSAVEX.Gather.Business;
using Province.VRS.TK.Business;
using Province.VRS.TK.Database;
using System;
using System.Windows.Forms;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Framework.Win;
using Game.Foundation.Database;

namespace Province.VRS.TK.Win {
	public partial class TKCompetitorResultForm : EditForm {
		#region Constructors

		public TKCompetitorResultForm() {
			InitializeComponent();
		}

		public TKCompetitorResultForm( BSDataSetFrame frame )
			: base( frame ) {
			InitializeComponent();
            
            // The RT box is limited by the width of the GroupReturn field, which is also the
            // column RT is read from and written to. The parameterless constructor sets no limits.
            textBox_RT.MaxLength = VRS_TK_Intf.TKCompetitor.GroupReturn.FieldWidth;
			textBox_Result.MaxLength = VRS_TK_Intf.TKCompetitor.Result.FieldWidth;
			textBox_Remark.MaxLength = VRS_TK_Intf.TKCompetitor.Remark.FieldWidth;
        }

		#endregion Constructors

		#region Private methods

		protected override void DoShowData() {
			base.DoShowData();

			// Each cell is read with Value.ToString(), so a cell whose Value is null fails here.
			Delegation = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.DelegationName.FieldName].Value.ToString();
			Competitor = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.Name.FieldName].Value.ToString();
			Group = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.Group.FieldName].Value.ToString();
			GroupOrder = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.GroupOrder.FieldName].Value.ToString();
			// Setting Rank fires textBox_Rank_TextChanged, which derives RankOrder unless Locked
			// is set. The next line then overwrites that with the stored value, so this order must
			// be kept. GroupRank and GroupRankOrder below follow the same pattern.
			Rank = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.Rank.FieldName].Value;
			RankOrder = ConvertTool.TryToInt32( Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.RankOrder.FieldName].Value.ToString(), 0 );
			RT = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.GroupReturn.FieldName].Value.ToString();
			Result = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.Result.FieldName].Value.ToString();
			// Setting Result may already have filled Score from the score table; this line
			// replaces that with the stored score.
			Score = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.Score.FieldName].Value.ToString();
            Shape= Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.Return.FieldName].Value.ToString();
            Remark = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.ResultRemark.FieldName].Value.ToString();
            GroupRank = Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.GroupRank.FieldName].Value;
			GroupRankOrder = ConvertTool.TryToInt32( Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.GroupRankOrder.FieldName].Value.ToString(), 0 );

            // Selecting the result text lets the operator type over it straight away.
            textBox_Result.SelectAll();
		}

		/// <summary>
		/// In Insert mode CompetitorID is 0. Rank and GroupRank reach Input_Result as boxed ints,
		/// with blank or non-numeric text sent as 0.
		/// </summary>
		protected override void DoUpdateData() {
            ( DataFrame as TKCompetitorFrame ).Input_Result( CompetitorID, RT, Result, Score, Shape, Remark, Rank, RankOrder, GroupRank, GroupRankOrder );
		}

        protected string Delegation {
            get { return textBox_Delegation.Text;}
            set { textBox_Delegation.Text = value;}
        }

        protected string Competitor {
            get { return textBox_Competitor.Text; }
            set { textBox_Competitor.Text = value; }
        }

        protected string Group {
            get { return textBox_Group.Text; }
            set { textBox_Group.Text = value; }
        }

        protected string GroupOrder {
            get { return textBox_GroupOrder.Text; }
            set { textBox_GroupOrder.Text = value; }
        }

        protected object Rank {
            // Reads back as a boxed int, so text "5" gives 5 and "" or "x" gives 0. The setter
            // turns null into an empty box.
            get { return ConvertTool.TryToInt32( textBox_Rank.Text, 0 ); }
            set {
				if( object.ReferenceEquals( value, null ) ) {
                    textBox_Rank.Text = "";
				}
				else {
					textBox_Rank.Text = value.ToString();
				}
			}
		}

        protected int RankOrder {
            get { return ConvertTool.TryToInt32( textBox_RankOrder.Text, 0 ); }
            set { textBox_RankOrder.Text = value.ToString(); }
        }

        protected string RT { 
			get { return textBox_RT.Text; }
			set { textBox_RT.Text = value; }
        }

        protected string Result {
			get { return textBox_Result.Text; }
			set { textBox_Result.Text = value; }
        }

        protected string Score {
            get { return textBox_Score.Text; }
            set { textBox_Score.Text = value; }
        }

        protected string Shape {
			get { return textBox_Shape.Text; }
			set { textBox_Shape.Text = value; }
        }

        protected string Remark {
            get { return textBox_Remark.Text; }
            set { textBox_Remark.Text = value; }
        }

        protected object GroupRank {
            get { return ConvertTool.TryToInt32( textBox_GroupRank.Text, 0 ); }
            set { textBox_GroupRank.Text = value.ToString(); }
        }

        protected int GroupRankOrder {
            get { return ConvertTool.TryToInt32( textBox_GroupRankOrder.Text, 0 ); }
            set { textBox_GroupRankOrder.Text = value.ToString(); }
        }

        /// <summary>
        /// Outside Insert mode the ID comes from the current grid row, and int.Parse throws if that
        /// cell is not an integer.
        /// </summary>
        protected int CompetitorID {
            get {
                if( this.OperationMode == DataOperatorType.DataType.Insert ) return 0;
                else return int.Parse( Grid.CurrentRow.Cells[VRS_TK_Intf.TKCompetitor.ID.FieldName].Value.ToString() );
            }
        }

        protected CompetitorFrame CompetitorFrame {
            get { return DataSetFrame as CompetitorFrame; }
        }

        protected MatchGroupFrame MatchGroupFrame {
            get {
                return CompetitorFrame.MatchGroup;
            }
        }

        #endregion Private methods

        #region Event handlers

        private void textBox_Result_TextChanged( object sender, EventArgs e ) {
            // Only individual matches convert the result to a score. Each edit of the result text
            // queries the score table through Connection for the current sub-item.
            if( CompetitorFrame.SportItemInfo.MatchType == GameMatchType.DataType.Individual ) {
                int score = FoundationIntf.SportScore.GetScoreByResult( Connection
                    , CompetitorFrame.SportSubInfo.ID
                    , Result );
                 
                Score = score.ToString();
            }
        }

		private void textBox_Rank_TextChanged( object sender, EventArgs e ) {
			if( Locked ) { return; }
			
			// RankOrder follows the rank: typing "3" gives 3, clearing the box gives 0. With
			// exactly one row in the match group table, the group rank mirrors the overall rank.
			// That in turn sets GroupRankOrder through textBox_GroupRank_TextChanged.
			RankOrder = ConvertTool.TryToInt32( Rank, 0 );
			if( MatchGroupFrame.LocalDataSet.Tables[0].Rows.Count == 1 ) {
                GroupRank = Rank;
			}
		}

		private void textBox_RankOrder_TextChanged( object sender, EventArgs e ) {
			if( Locked ) { return; }

			// With a single row in the match group table, the group order is kept equal to the
			// overall order.
			if( MatchGroupFrame.LocalDataSet.Tables[0].Rows.Count == 1 ) {
                GroupRankOrder = RankOrder;
			}
		}

		private void textBox_GroupRank_TextChanged( object sender, EventArgs e ) {
			if( Locked ) { return; }

			GroupRankOrder = ConvertTool.TryToInt32( GroupRank, 0 );
		}

		private void TKCompetitorHeatIndividualResultForm_KeyUp( object sender, KeyEventArgs e ) {
			// ModifierKeys must equal Control exactly, so Ctrl+Shift+1 does nothing. Key values
			// 49, 50 and 51 are the main-row digit keys 1, 2 and 3. Each case returns whether or
			// not its check box is ticked.
			if( ModifierKeys == Keys.Control ) {
				switch( e.KeyValue ) {
					case 49:
						if( checkBox_DNS.Checked ) { textBox_Remark.Text = "DNS"; }
						return;
					case 50:
						if( checkBox_DNF.Checked ) { textBox_Remark.Text = "DNF"; }
						return;
					case 51:
						if( checkBox_DQ.Checked ) { textBox_Remark.Text = "DQ"; }
						return;
				}
			}
			
			if( ModifierKeys == Keys.None ) {
				switch( e.KeyCode ) {
					case Keys.Enter:
						// Saving runs before moving to the next row, so the edited values are
						// stored before DoShowData loads the next competitor.
						if( checkBox_Enter.Checked ) {
							btnSave_Click( Button_Save, null );
							btnNext_Click( Button_Next, null );
						}
						return;
				}
			}
		}

        private void TKCompetitorResultForm_KeyPress( object sender, KeyPressEventArgs e ) {
            // A typed space becomes the first character of textBox_Space, which defaults to ":",
            // so typing "1 23" yields "1:23". A blank or whitespace-only box leaves the space
            // unchanged.
            if( checkBox_Space.Checked && e.KeyChar == ' ' && textBox_Space.Text.Trim().Length > 0 ) {
                e.KeyChar = textBox_Space.Text[0];
            }
        }

		#endregion Event handlers
	}
}
