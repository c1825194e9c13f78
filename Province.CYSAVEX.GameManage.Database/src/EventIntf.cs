/*
 * Describes the event table to the rest of the program. DoCreate registers one FieldParam per
 * column, then sets the table name, display name, grant code and the insert, update and delete
 * event names. The other members only read those params back, so DoCreate must have run before
 * anything else is used. The command-text methods concatenate column names into SELECT statements
 * filtered by game, event ID or an operator's sport grants, or they list sports that have no event
 * row. The lookups read one column of one matching row through three connection kinds, while
 * Insert, Update and SwitchConfig pass positional value arrays to the base class.
 */
using System;
using System.Linq;
using Synelix.Database;
using Game.Foundation.Database;
using Province.CYSAVEX.Security.Database;

namespace Province.CYSAVEX.GameManage.Database
{
	/// <summary>
	/// The fields declared here are only column descriptors; no row values are kept on the
	/// instance, so one object can build any number of statements and lookups.
	/// </summary>
	public class EventIntf : TableIntf, IEvent
	{
		/// <summary>
		/// Descriptor for the owning game. It filters the game-scoped queries and lookups but is
		/// not in the select list of any command text here, so their result sets never include it.
		/// </summary>
		private FieldParam FGameID;

		/// <summary>
		/// Descriptors for the event's attributes and limits, each assigned once in DoCreate and
		/// exposed read-only by the matching property. Order sorts every event SELECT built in this
		/// class.
		/// </summary>
		private FieldParam FOrder;
		private FieldParam FCode;
		private FieldParam FName;
		private FieldParam FSportID;
		private FieldParam FTitle;
		private FieldParam FSymbol;
		private FieldParam FOpenDate;
		private FieldParam FCloseDate;
		private FieldParam FPlace;
		private FieldParam FMaxNum;
		private FieldParam FMaxMember;
		private FieldParam FMaxAthlete;
		private FieldParam FMaxMale;
		private FieldParam FMaxFemale;
		private FieldParam FMaxTeamEntry;
		private FieldParam FMaxTeamEntryInd;
		private FieldParam FMaxTeamEntryGroup;
		private FieldParam FMaxAthleteEntry;
		private FieldParam FMaxAthleteEntryInd;
		private FieldParam FMaxAthleteEntryGroup;
		private FieldParam FMaxIndInTeam;
		private FieldParam FMaxGroupInTeam;
		private FieldParam FHostException;

		/// <summary>
		/// Descriptors for the eleven switch columns. The command texts read them, but in this
		/// class only SwitchConfig writes them; neither Insert nor Update carries any switch value.
		/// </summary>
		private FieldParam FTeamApplySwitch;
		private FieldParam FTeamAuditSwitch;
		private FieldParam FTeamAdminSwitch;
		private FieldParam FEntryByNameApplySwitch;
		private FieldParam FEntryByNameAuditSwitch;
		private FieldParam FEntryByNameAdminSwitch;
		private FieldParam FEntryByEventApplySwitch;
		private FieldParam FEntryByEventAuditSwitch;
		private FieldParam FEntryByEventAdminSwitch;
		private FieldParam FResultGatherSwitch;
		private FieldParam FResultManageSwitch;

		#region 初始化和结束化
		/// <summary>
		/// Each Add call gives a column name, a CLR type, two numbers and a display label, and the
		/// returned descriptor is kept in a field. Later code then refers to columns through
		/// descriptors instead of literal names.
		/// </summary>
		protected override void DoCreate()
		{
			// ID, used by every query and lookup below, is not declared in this class and is
			// inherited; the base initialisation runs before the event columns are added.
			base.DoCreate();

			// Registration order sets the order of FieldParams only. The select lists and the
			// Insert and Update arrays each fix their own order, and those orders differ from this
			// one.
			FGameID = FieldParams.Add("F_GameID", typeof(Int32), 0, "赛事ID", 0);
			FOrder = FieldParams.Add("F_Order", typeof(Int32), 0, "次序", 4);
			FCode = this.FieldParams.Add("F_Code", typeof(String), 2, "代码", 4);
			FName = this.FieldParams.Add("F_Name", typeof(String), 20, "名称", 20);
			FSportID = this.FieldParams.Add("F_SportID", typeof(Int32), 0, "运动项目ID", 0);
			// Symbol is the only column typed as object. Only the two GetCommandText_ByFull
			// overloads select it.
			FSymbol = this.FieldParams.Add("F_Symbol", typeof(object), 0, "图标", 0);
			FTitle = this.FieldParams.Add("F_Title", typeof(String), 100, "冠名", 40);
			FOpenDate = this.FieldParams.Add("F_OpenDate", typeof(DateTime), 0, "开赛日期", 10);
			FCloseDate = this.FieldParams.Add("F_CloseDate", typeof(DateTime), 0, "结束日期", 10);
			FPlace = this.FieldParams.Add("F_Place", typeof(String), 60, "比赛地点", 60);
			FMaxNum = this.FieldParams.Add("F_MaxNum", typeof(Int32), 0, "最多报名数", 8);
			FMaxMember = this.FieldParams.Add("F_MaxMember", typeof(Int32), 0, "最多工作人员数", 8);
			FMaxAthlete = this.FieldParams.Add("F_MaxAthlete", typeof(Int32), 0, "最多运动员数", 8);
			FMaxMale = this.FieldParams.Add("F_MaxMale", typeof(Int32), 0, "最多男运动员数", 8);
			FMaxFemale = this.FieldParams.Add("F_MaxFemale", typeof(Int32), 0, "最多女运动员数", 8);
			FMaxTeamEntry = this.FieldParams.Add("F_MaxTeamEntry", typeof(Int32), 0, "队总参项数", 8);
			FMaxTeamEntryInd = this.FieldParams.Add("F_MaxTeamEntryInd", typeof(Int32), 0, "队单人项数", 8);
			FMaxTeamEntryGroup = this.FieldParams.Add("F_MaxTeamEntryGroup", typeof(Int32), 0, "队多人项数", 8);
			FMaxAthleteEntry = this.FieldParams.Add("F_MaxAthleteEntry", typeof(Int32), 0, "个人总项数", 8);
			FMaxAthleteEntryInd = this.FieldParams.Add("F_MaxAthleteEntryInd", typeof(Int32), 0, "个人单项数", 8);
			FMaxAthleteEntryGroup = this.FieldParams.Add("F_MaxAthleteEntryGroup", typeof(Int32), 0, "个人多人项数", 8);
			FMaxIndInTeam = this.FieldParams.Add("F_MaxIndInTeam", typeof(Int32), 0, "单人队数", 8);
			FMaxGroupInTeam = this.FieldParams.Add("F_MaxGroupInTeam", typeof(Int32), 0, "多人队数", 8);
			FHostException = this.FieldParams.Add("F_HostException", typeof(Int32), 0, "东道主例外", 8);

			// The switch columns are registered as Boolean, while SwitchConfig passes their new
			// values as Int32.
			FTeamApplySwitch = this.FieldParams.Add("F_TeamApplySwitch", typeof(Boolean), 0, "队部人员申请开关值", 0);
			FTeamAuditSwitch = this.FieldParams.Add("F_TeamAuditSwitch", typeof(Boolean), 0, "队部人员审核开关值", 0);
			FTeamAdminSwitch = this.FieldParams.Add("F_TeamAdminSwitch", typeof(Boolean), 0, "队部人员管理开关值", 0);

			FEntryByNameApplySwitch = this.FieldParams.Add("F_EntryByNameApplySwitch", typeof(Boolean), 0, "报名申请开关值", 0);
			FEntryByNameAuditSwitch = this.FieldParams.Add("F_EntryByNameAuditSwitch", typeof(Boolean), 0, "报名审核开关值", 0);
			FEntryByNameAdminSwitch = this.FieldParams.Add("F_EntryByNameAdminSwitch", typeof(Boolean), 0, "报名管理开关值", 0);

			FEntryByEventApplySwitch = this.FieldParams.Add("F_EntryByEventApplySwitch", typeof(Boolean), 0, "报项申请开关值", 0);
			FEntryByEventAuditSwitch = this.FieldParams.Add("F_EntryByEventAuditSwitch", typeof(Boolean), 0, "报项审核开关值", 0);
			FEntryByEventAdminSwitch = this.FieldParams.Add("F_EntryByEventAdminSwitch", typeof(Boolean), 0, "报项管理开关值", 0);

			FResultGatherSwitch = this.FieldParams.Add("F_ResultGatherSwitch", typeof(Boolean), 0, "成绩采集开关值", 0);
			FResultManageSwitch = this.FieldParams.Add("F_ResultManageSwitch", typeof(Boolean), 0, "成绩管理开关值", 0);

			// The table properties are set after all columns exist. TableProps.DisplayName is what
			// most lookups below put into their not-found messages.
			this.TableProps.TableName = "T_Event";
			this.TableProps.DisplayName = "比赛项目";
			// A GrantCode member is also passed by SwitchConfig to Execute, next to the procedure
			// name.
			this.TableProps.GrantCode = GameManageIntf.GrantCode.Event;

			// These three names are only assigned here. SwitchConfig names its own call,
			// Event_SwitchConfig, directly in Execute instead of through TableProps.
			this.TableProps.InsertEvent = "Event_Insert";
			this.TableProps.UpdateEvent = "Event_Update";
			this.TableProps.DeleteEvent = "Event_Delete";
		}
		#endregion
		#region 命令文本

		/// <summary>
		/// Selects ID and every event column except GameID, with Symbol last, from the table
		/// aliased a and sorted by a.Order, with no filter. Select-list names are unqualified while
		/// the sort uses the alias. Renaming a column in DoCreate changes this text without other
		/// edits.
		/// </summary>
		public String GetCommandText_ByFull()
		{
			return " select " + this.ID.FieldName +
				   "\n      , " + this.Order.FieldName +
				   "\n      , " + this.Code.FieldName +
				   "\n      , " + this.Name.FieldName +
				   "\n      , " + this.Title.FieldName +
				   "\n      , " + this.SportID.FieldName +
				   "\n      , " + this.OpenDate.FieldName +
				   "\n      , " + this.CloseDate.FieldName +
				   "\n      , " + this.Place.FieldName +
				   "\n      , " + this.MaxNum.FieldName +
				   "\n      , " + this.MaxMember.FieldName +
				   "\n      , " + this.MaxAthlete.FieldName +
				   "\n      , " + this.MaxMale.FieldName +
				   "\n      , " + this.MaxFemale.FieldName +
				   "\n      , " + this.MaxTeamEntry.FieldName +
				   "\n      , " + this.MaxTeamEntryInd.FieldName +
				   "\n      , " + this.MaxTeamEntryGroup.FieldName +
				   "\n      , " + this.MaxAthleteEntry.FieldName +
				   "\n      , " + this.MaxAthleteEntryInd.FieldName +
				   "\n      , " + this.MaxAthleteEntryGroup.FieldName +
				   "\n      , " + this.MaxIndInTeam.FieldName +
				   "\n      , " + this.MaxGroupInTeam.FieldName +
				   "\n      , " + this.HostException.FieldName +
				   "\n      , " + this.TeamApplySwitch.FieldName +
				   "\n      , " + this.TeamAuditSwitch.FieldName +
				   "\n      , " + this.TeamAdminSwitch.FieldName +
				   "\n      , " + this.EntryByNameApplySwitch.FieldName +
				   "\n      , " + this.EntryByNameAuditSwitch.FieldName +
				   "\n      , " + this.EntryByNameAdminSwitch.FieldName +
				   "\n      , " + this.EntryByEventApplySwitch.FieldName +
				   "\n      , " + this.EntryByEventAuditSwitch.FieldName +
				   "\n      , " + this.EntryByEventAdminSwitch.FieldName +
				   "\n      , " + this.ResultGatherSwitch.FieldName +
				   "\n      , " + this.ResultManageSwitch.FieldName +
				   "\n      , " + this.Symbol.FieldName + 
				   "\n from " + this.TableName +
				   " a \n order by a." + this.Order.FieldName;
		}

		/// <summary>
		/// Same select list as the parameterless ByFull, Symbol included, limited to one game.
		/// AGameID is appended through its string form, so for 7 the filter reads the GameID column
		/// name, a newline, then = 7. The filter column is unqualified, unlike a.Order in the sort.
		/// </summary>
		public String GetCommandText_ByFull(Int32 AGameID)
		{
			return " select " + this.ID.FieldName +
				   "\n      , " + this.Order.FieldName +
				   "\n      , " + this.Code.FieldName +
				   "\n      , " + this.Name.FieldName +
				   "\n      , " + this.Title.FieldName +
				   "\n      , " + this.SportID.FieldName +
				   "\n      , " + this.OpenDate.FieldName +
				   "\n      , " + this.CloseDate.FieldName +
				   "\n      , " + this.Place.FieldName +
				   "\n      , " + this.MaxNum.FieldName +
				   "\n      , " + this.MaxMember.FieldName +
				   "\n      , " + this.MaxAthlete.FieldName +
				   "\n      , " + this.MaxMale.FieldName +
				   "\n      , " + this.MaxFemale.FieldName +
				   "\n      , " + this.MaxTeamEntry.FieldName +
				   "\n      , " + this.MaxTeamEntryInd.FieldName +
				   "\n      , " + this.MaxTeamEntryGroup.FieldName +
				   "\n      , " + this.MaxAthleteEntry.FieldName +
				   "\n      , " + this.MaxAthleteEntryInd.FieldName +
				   "\n      , " + this.MaxAthleteEntryGroup.FieldName +
				   "\n      , " + this.MaxIndInTeam.FieldName +
				   "\n      , " + this.MaxGroupInTeam.FieldName +
				   "\n      , " + this.HostException.FieldName +
				   "\n      , " + this.TeamApplySwitch.FieldName +
				   "\n      , " + this.TeamAuditSwitch.FieldName +
				   "\n      , " + this.TeamAdminSwitch.FieldName +
				   "\n      , " + this.EntryByNameApplySwitch.FieldName +
				   "\n      , " + this.EntryByNameAuditSwitch.FieldName +
				   "\n      , " + this.EntryByNameAdminSwitch.FieldName +
				   "\n      , " + this.EntryByEventApplySwitch.FieldName +
				   "\n      , " + this.EntryByEventAuditSwitch.FieldName +
				   "\n      , " + this.EntryByEventAdminSwitch.FieldName +
				   "\n      , " + this.ResultGatherSwitch.FieldName +
				   "\n      , " + this.ResultManageSwitch.FieldName +
				   "\n      , " + this.Symbol.FieldName +
				   "\n from " + this.TableName +
				   " a \n where " + this.GameID.FieldName + "\n = " + AGameID +
				   "\n order by a." + this.Order.FieldName;
		}

		/// <summary>
		/// Same as the parameterless GetCommandText_ByFull but without Symbol: the select list ends
		/// at ResultManageSwitch.
		/// </summary>
		public String GetCommandText()
		{
			return " select " + this.ID.FieldName +
				   "\n      , " + this.Order.FieldName +
				   "\n      , " + this.Code.FieldName +
				   "\n      , " + this.Name.FieldName +
				   "\n      , " + this.Title.FieldName +
				   "\n      , " + this.SportID.FieldName +
				   "\n      , " + this.OpenDate.FieldName +
				   "\n      , " + this.CloseDate.FieldName +
				   "\n      , " + this.Place.FieldName +
				   "\n      , " + this.MaxNum.FieldName +
				   "\n      , " + this.MaxMember.FieldName +
				   "\n      , " + this.MaxAthlete.FieldName +
				   "\n      , " + this.MaxMale.FieldName +
				   "\n      , " + this.MaxFemale.FieldName +
				   "\n      , " + this.MaxTeamEntry.FieldName +
				   "\n      , " + this.MaxTeamEntryInd.FieldName +
				   "\n      , " + this.MaxTeamEntryGroup.FieldName +
				   "\n      , " + this.MaxAthleteEntry.FieldName +
				   "\n      , " + this.MaxAthleteEntryInd.FieldName +
				   "\n      , " + this.MaxAthleteEntryGroup.FieldName +
				   "\n      , " + this.MaxIndInTeam.FieldName +
				   "\n      , " + this.MaxGroupInTeam.FieldName +
				   "\n      , " + this.HostException.FieldName +
				   "\n      , " + this.TeamApplySwitch.FieldName +
				   "\n      , " + this.TeamAuditSwitch.FieldName +
				   "\n      , " + this.TeamAdminSwitch.FieldName +
				   "\n      , " + this.EntryByNameApplySwitch.FieldName +
				   "\n      , " + this.EntryByNameAuditSwitch.FieldName +
				   "\n      , " + this.EntryByNameAdminSwitch.FieldName +
				   "\n      , " + this.EntryByEventApplySwitch.FieldName +
				   "\n      , " + this.EntryByEventAuditSwitch.FieldName +
				   "\n      , " + this.EntryByEventAdminSwitch.FieldName +
				   "\n      , " + this.ResultGatherSwitch.FieldName +
				   "\n      , " + this.ResultManageSwitch.FieldName +
				   "\n from " + this.TableName +
				   " a \n order by a." + this.Order.FieldName;
		}
		
		/// <summary>
		/// Game-scoped form of GetCommandText: no Symbol column, rows limited to AGameID, sorted by
		/// a.Order. It differs from GetCommandText_ByFull(Int32) only by that missing column and
		/// the whitespace before =.
		/// </summary>
		public String GetCommandText_ByGameID(Int32 AGameID)
		{
			return " select " + this.ID.FieldName +
				   "\n      , " + this.Order.FieldName +
				   "\n      , " + this.Code.FieldName +
				   "\n      , " + this.Name.FieldName +
				   "\n      , " + this.Title.FieldName +
				   "\n      , " + this.SportID.FieldName +
				   "\n      , " + this.OpenDate.FieldName +
				   "\n      , " + this.CloseDate.FieldName +
				   "\n      , " + this.Place.FieldName +
				   "\n      , " + this.MaxNum.FieldName +
				   "\n      , " + this.MaxMember.FieldName +
				   "\n      , " + this.MaxAthlete.FieldName +
				   "\n      , " + this.MaxMale.FieldName +
				   "\n      , " + this.MaxFemale.FieldName +
				   "\n      , " + this.MaxTeamEntry.FieldName +
				   "\n      , " + this.MaxTeamEntryInd.FieldName +
				   "\n      , " + this.MaxTeamEntryGroup.FieldName +
				   "\n      , " + this.MaxAthleteEntry.FieldName +
				   "\n      , " + this.MaxAthleteEntryInd.FieldName +
				   "\n      , " + this.MaxAthleteEntryGroup.FieldName +
				   "\n      , " + this.MaxIndInTeam.FieldName +
				   "\n      , " + this.MaxGroupInTeam.FieldName +
				   "\n      , " + this.HostException.FieldName +
				   "\n      , " + this.TeamApplySwitch.FieldName +
				   "\n      , " + this.TeamAuditSwitch.FieldName +
				   "\n      , " + this.TeamAdminSwitch.FieldName +
				   "\n      , " + this.EntryByNameApplySwitch.FieldName +
				   "\n      , " + this.EntryByNameAuditSwitch.FieldName +
				   "\n      , " + this.EntryByNameAdminSwitch.FieldName +
				   "\n      , " + this.EntryByEventApplySwitch.FieldName +
				   "\n      , " + this.EntryByEventAuditSwitch.FieldName +
				   "\n      , " + this.EntryByEventAdminSwitch.FieldName +
				   "\n      , " + this.ResultGatherSwitch.FieldName +
				   "\n      , " + this.ResultManageSwitch.FieldName +
				   "\n from " + this.TableName +
				   " a \n where " + this.GameID.FieldName + " = " + AGameID +
				   "\n order by a." + this.Order.FieldName;
		}
		
		/// <summary>
		/// Lists the rows of the sport query that no event row refers to in any game. Example: with
		/// sports 1, 2 and 3, and events for sport 1 in game 7 and for sport 2 in game 8, only
		/// sport 3 is returned.
		/// </summary>
		public String GetCommandText_UnConfig()
		{
			// The sport query is wrapped whole as derived table a, so the result columns are
			// exactly those FoundationIntf.Sport.GetCommandText produces; this method adds only
			// the NOT EXISTS filter.
			String LFoundationSql = FoundationIntf.Sport.GetCommandText();

			// The correlated subquery compares the event's SportID with a's sport ID column. It
			// names x.F_ID literally rather than through ID.FieldName, and NOT EXISTS only tests
			// whether any row matches, not what it selects.
			return " select * from (" + LFoundationSql + " ) a \n where not exists( " +
				   "\n                       select x.F_ID " +
				   "\n                       from " + this.TableName + " x " +
				   "\n                       where x." + SportID.FieldName + " = a." + FoundationIntf.Sport.ID.FieldName +
				   "\n                  )";
		}

		/// <summary>
		/// Same as GetCommandText_UnConfig, except the subquery only considers events of AGameID. A
		/// sport is returned when this game has no event for it, even if other games do. With the
		/// example above, game 7 yields sports 2 and 3, and game 8 yields 1 and 3.
		/// </summary>
		public String GetCommandText_UnConfig_ByGameID(Int32 AGameID)
		{
			String LFoundationSql = FoundationIntf.Sport.GetCommandText();

			return " select * from (" + LFoundationSql + " ) a \n where not exists( " +
				   "\n                       select x.F_ID " +
				   "\n                       from " + this.TableName + " x " +
				   "\n                       where x." + SportID.FieldName + " = a." + FoundationIntf.Sport.ID.FieldName +
				   "\n                         and x." + this.GameID.FieldName + " = " + AGameID +
				   "\n                  )";
		}

		/// <summary>
		/// Selects the GetCommandText columns, without Symbol, for events whose sport is granted to
		/// the operator. A row is kept when OperatorSport has a row with OperatorID equal to
		/// AOperatorID and SportID equal to the event's SportID. Example: operator 4 granted sports
		/// 1 and 3 sees events of those two sports in every game. Duplicate grant rows do not
		/// duplicate events, because EXISTS only tests for a match.
		/// </summary>
		public String GetCommandText_ByGrant(Int32 AOperatorID)
		{
			return " select " + this.ID.FieldName +
				   "\n      , " + this.Order.FieldName +
				   "\n      , " + this.Code.FieldName +
				   "\n      , " + this.Name.FieldName +
				   "\n      , " + this.Title.FieldName +
				   "\n      , " + this.SportID.FieldName +
				   "\n      , " + this.OpenDate.FieldName +
				   "\n      , " + this.CloseDate.FieldName +
				   "\n      , " + this.Place.FieldName +
				   "\n      , " + this.MaxNum.FieldName +
				   "\n      , " + this.MaxMember.FieldName +
				   "\n      , " + this.MaxAthlete.FieldName +
				   "\n      , " + this.MaxMale.FieldName +
				   "\n      , " + this.MaxFemale.FieldName +
				   "\n      , " + this.MaxTeamEntry.FieldName +
				   "\n      , " + this.MaxTeamEntryInd.FieldName +
				   "\n      , " + this.MaxTeamEntryGroup.FieldName +
				   "\n      , " + this.MaxAthleteEntry.FieldName +
				   "\n      , " + this.MaxAthleteEntryInd.FieldName +
				   "\n      , " + this.MaxAthleteEntryGroup.FieldName +
				   "\n      , " + this.MaxIndInTeam.FieldName +
				   "\n      , " + this.MaxGroupInTeam.FieldName +
				   "\n      , " + this.HostException.FieldName +
				   "\n      , " + this.TeamApplySwitch.FieldName +
				   "\n      , " + this.TeamAuditSwitch.FieldName +
				   "\n      , " + this.TeamAdminSwitch.FieldName +
				   "\n      , " + this.EntryByNameApplySwitch.FieldName +
				   "\n      , " + this.EntryByNameAuditSwitch.FieldName +
				   "\n      , " + this.EntryByNameAdminSwitch.FieldName +
				   "\n      , " + this.EntryByEventApplySwitch.FieldName +
				   "\n      , " + this.EntryByEventAuditSwitch.FieldName +
				   "\n      , " + this.EntryByEventAdminSwitch.FieldName +
				   "\n      , " + this.ResultGatherSwitch.FieldName +
				   "\n      , " + this.ResultManageSwitch.FieldName +
				   "\n from " + this.TableName + " a " +
				   "\n where exists ( \n               select x." + CYSAVEXSecurityIntf.OperatorSport.ID.FieldName +
				   "\n               from " + CYSAVEXSecurityIntf.OperatorSport.TableName + " x " +
				   "\n               where x." + CYSAVEXSecurityIntf.OperatorSport.OperatorID.FieldName + " = " + AOperatorID +
				   "\n                 and x." + CYSAVEXSecurityIntf.OperatorSport.SportID.FieldName + " = a." + this.SportID.FieldName +
				   "\n              ) \n order by a." + this.Order.FieldName;
		}

		/// <summary>
		/// Combines the grant filter of GetCommandText_ByGrant by AND with a.GameID = AGameID. The
		/// result is the intersection: events of that game whose sport the operator is granted.
		/// </summary>
		public String GetCommandText_ByGrant_ByGameID(Int32 AOperatorID, Int32 AGameID)
		{
			return " select " + this.ID.FieldName +
				   "\n      , " + this.Order.FieldName +
				   "\n      , " + this.Code.FieldName +
				   "\n      , " + this.Name.FieldName +
				   "\n      , " + this.Title.FieldName +
				   "\n      , " + this.SportID.FieldName +
				   "\n      , " + this.OpenDate.FieldName +
				   "\n      , " + this.CloseDate.FieldName +
				   "\n      , " + this.Place.FieldName +
				   "\n      , " + this.MaxNum.FieldName +
				   "\n      , " + this.MaxMember.FieldName +
				   "\n      , " + this.MaxAthlete.FieldName +
				   "\n      , " + this.MaxMale.FieldName +
				   "\n      , " + this.MaxFemale.FieldName +
				   "\n      , " + this.MaxTeamEntry.FieldName +
				   "\n      , " + this.MaxTeamEntryInd.FieldName +
				   "\n      , " + this.MaxTeamEntryGroup.FieldName +
				   "\n      , " + this.MaxAthleteEntry.FieldName +
				   "\n      , " + this.MaxAthleteEntryInd.FieldName +
				   "\n      , " + this.MaxAthleteEntryGroup.FieldName +
				   "\n      , " + this.MaxIndInTeam.FieldName +
				   "\n      , " + this.MaxGroupInTeam.FieldName +
				   "\n      , " + this.HostException.FieldName +
				   "\n      , " + this.TeamApplySwitch.FieldName +
				   "\n      , " + this.TeamAuditSwitch.FieldName +
				   "\n      , " + this.TeamAdminSwitch.FieldName +
				   "\n      , " + this.EntryByNameApplySwitch.FieldName +
				   "\n      , " + this.EntryByNameAuditSwitch.FieldName +
				   "\n      , " + this.EntryByNameAdminSwitch.FieldName +
				   "\n      , " + this.EntryByEventApplySwitch.FieldName +
				   "\n      , " + this.EntryByEventAuditSwitch.FieldName +
				   "\n      , " + this.EntryByEventAdminSwitch.FieldName +
				   "\n      , " + this.ResultGatherSwitch.FieldName +
				   "\n      , " + this.ResultManageSwitch.FieldName +
				   "\n from " + this.TableName + " a " +
				   "\n where a." + this.GameID.FieldName + " = " + AGameID +
				   "\n   and exists ( \n               select x." + CYSAVEXSecurityIntf.OperatorSport.ID.FieldName +
				   "\n               from " + CYSAVEXSecurityIntf.OperatorSport.TableName + " x " +
				   "\n               where x." + CYSAVEXSecurityIntf.OperatorSport.OperatorID.FieldName + " = " + AOperatorID +
				   "\n                 and x." + CYSAVEXSecurityIntf.OperatorSport.SportID.FieldName + " = a." + this.SportID.FieldName +
				   "\n              ) \n order by a." + this.Order.FieldName;
		}

		/// <summary>
		/// Filters by a.ID = AID and by the operator's grant for that event's sport. An unknown ID
		/// and an ungranted sport both give an empty result, not an error, so callers cannot tell
		/// the two cases apart from the rows alone.
		/// </summary>
		public String GetCommandText_ByGrant_ByID(Int32 AOperatorID, Int32 AID)
		{
			return " select " + this.ID.FieldName +
				   "\n      , " + this.Order.FieldName +
				   "\n      , " + this.Code.FieldName +
				   "\n      , " + this.Name.FieldName +
				   "\n      , " + this.Title.FieldName +
				   "\n      , " + this.SportID.FieldName +
				   "\n      , " + this.OpenDate.FieldName +
				   "\n      , " + this.CloseDate.FieldName +
				   "\n      , " + this.Place.FieldName +
				   "\n      , " + this.MaxNum.FieldName +
				   "\n      , " + this.MaxMember.FieldName +
				   "\n      , " + this.MaxAthlete.FieldName +
				   "\n      , " + this.MaxMale.FieldName +
				   "\n      , " + this.MaxFemale.FieldName +
				   "\n      , " + this.MaxTeamEntry.FieldName +
				   "\n      , " + this.MaxTeamEntryInd.FieldName +
				   "\n      , " + this.MaxTeamEntryGroup.FieldName +
				   "\n      , " + this.MaxAthleteEntry.FieldName +
				   "\n      , " + this.MaxAthleteEntryInd.FieldName +
				   "\n      , " + this.MaxAthleteEntryGroup.FieldName +
				   "\n      , " + this.MaxIndInTeam.FieldName +
				   "\n      , " + this.MaxGroupInTeam.FieldName +
				   "\n      , " + this.HostException.FieldName +
				   "\n      , " + this.TeamApplySwitch.FieldName +
				   "\n      , " + this.TeamAuditSwitch.FieldName +
				   "\n      , " + this.TeamAdminSwitch.FieldName +
				   "\n      , " + this.EntryByNameApplySwitch.FieldName +
				   "\n      , " + this.EntryByNameAuditSwitch.FieldName +
				   "\n      , " + this.EntryByNameAdminSwitch.FieldName +
				   "\n      , " + this.EntryByEventApplySwitch.FieldName +
				   "\n      , " + this.EntryByEventAuditSwitch.FieldName +
				   "\n      , " + this.EntryByEventAdminSwitch.FieldName +
				   "\n      , " + this.ResultGatherSwitch.FieldName +
				   "\n      , " + this.ResultManageSwitch.FieldName +
				   "\n from " + this.TableName + " a " +
				   "\n where a." + this.ID.FieldName + " = " + AID +
				   "\n   and exists ( \n               select x." + CYSAVEXSecurityIntf.OperatorSport.ID.FieldName +
				   "\n               from " + CYSAVEXSecurityIntf.OperatorSport.TableName + " x " +
				   "\n               where x." + CYSAVEXSecurityIntf.OperatorSport.OperatorID.FieldName + " = " + AOperatorID +
				   "\n                 and x." + CYSAVEXSecurityIntf.OperatorSport.SportID.FieldName + " = a." + this.SportID.FieldName +
				   "\n              ) \n order by a." + this.Order.FieldName;
		}
		#endregion
		#region 数据字典特有操作

		/// <summary>
		/// GetFieldValue receives the table, the column to read, the key column and the key value.
		/// When it yields null, this overload returns Default; otherwise it returns the value's
		/// ToString. This overload uses the WSConnection's own GetFieldValue.
		/// </summary>
		public String GetCodeByID(WSConnection Connection, Int32 AID, String Default)
		{
			Object LField = Connection.GetFieldValue(this.TableName, Code.FieldName, ID.FieldName, AID);

			if (LField == null) return Default;
			else return LField.ToString();
		}

		/// <summary>
		/// Same contract as the WSConnection overload, but the read goes through
		/// DatabaseUtils.GetFieldValue for a plain OleDbConnection.
		/// </summary>
		public String GetCodeByID(System.Data.OleDb.OleDbConnection Connection, Int32 AID, String Default)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, this.TableName, Code.FieldName, ID.FieldName, AID);

			if (LField == null) return Default;
			else return LField.ToString();
		}

		/// <summary>
		/// Same again for WDOleDbConnection, also through DatabaseUtils.
		/// </summary>
		public String GetCodeByID(WDOleDbConnection Connection, Int32 AID, String Default)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, this.TableName, Code.FieldName, ID.FieldName, AID);

			if (LField == null) return Default;
			else return LField.ToString();
		}

		/// <summary>
		/// Throwing variant. A missing row raises an Exception whose message contains AID and
		/// TableProps.DisplayName instead of returning a default. Callers that can tolerate absence
		/// should use the Default overloads.
		/// </summary>
		public String GetCodeByID(WSConnection Connection, Int32 AID)
		{
			Object LField = Connection.GetFieldValue(this.TableName, Code.FieldName, ID.FieldName, AID);

			if (LField == null)
				throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
			else return LField.ToString();
		}

		/// <summary>
		/// Throwing variant for OleDbConnection, read through DatabaseUtils.
		/// </summary>
		public String GetCodeByID(System.Data.OleDb.OleDbConnection Connection, Int32 AID)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, this.TableName, Code.FieldName, ID.FieldName, AID);

			if (LField == null)
				throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
			else return LField.ToString();
		}

		public String GetCodeByID(WDOleDbConnection Connection, Int32 AID)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, this.TableName, Code.FieldName, ID.FieldName, AID);
			
			if (LField == null)
				throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
			else return LField.ToString();
		}

		/// <summary>
		/// Code-to-ID lookup across all games. On no match, ThrowError true, the default, throws;
		/// false returns 0, so callers passing false cannot tell a missing code from an ID of 0. A
		/// found value is converted through its string form, for example 15 becomes "15" and then
		/// 15.
		/// </summary>
		public Int32 GetIDByCode(WSConnection Connection, String ACode, Boolean ThrowError = true)
		{
			Object LField = Connection.GetFieldValue(this.TableName, ID.FieldName, Code.FieldName, ACode);

			if (LField == null)
			{ 
				if (ThrowError) throw new Exception(String.Format("代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName));
				else return 0;
			}
			else return Convert.ToInt32(LField.ToString());
		}

		/// <summary>
		/// Code lookup within one game. The key-name and key-value arrays are paired by position,
		/// GameID with AGameID and Code with ACode, so both arrays must keep the same order. Where
		/// a code repeats across games, this overload decides which game answers; the unscoped one
		/// does not.
		/// </summary>
		public Int32 GetIDByCode(WSConnection Connection, Int32 AGameID, String ACode, Boolean ThrowError = true)
		{
			Object LField = Connection.GetFieldValue(this.TableName, ID.FieldName, new String[] { GameID.FieldName, Code.FieldName }, new Object[] { AGameID, ACode });

			if (LField == null)
			{
				if (ThrowError) throw new Exception(String.Format("代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName));
				else return 0;
			}
			else return Convert.ToInt32(LField.ToString());
		}

		/// <summary>
		/// OleDbConnection form of the unscoped code lookup, with the same 0-or-throw handling of a
		/// missing row.
		/// </summary>
		public Int32 GetIDByCode(System.Data.OleDb.OleDbConnection Connection, String ACode, Boolean ThrowError = true)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, this.TableName, ID.FieldName, Code.FieldName, ACode);

			if (LField == null)
			{
				if (ThrowError) throw new Exception(String.Format("代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName));
				else return 0;
			}
			else return Convert.ToInt32(LField.ToString());
		}

		/// <summary>
		/// OleDbConnection form of the game-scoped code lookup, with keys paired by position as
		/// above.
		/// </summary>
		public Int32 GetIDByCode(System.Data.OleDb.OleDbConnection Connection, Int32 AGameID, String ACode, Boolean ThrowError = true)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, this.TableName, ID.FieldName, new String[] { GameID.FieldName, Code.FieldName }, new Object[] { AGameID, ACode });

			if (LField == null)
			{
				if (ThrowError) throw new Exception(String.Format("代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName));
				else return 0;
			}
			else return Convert.ToInt32(LField.ToString());
		}

		/// <summary>
		/// WDOleDbConnection form of the unscoped code lookup, read through DatabaseUtils.
		/// </summary>
		public Int32 GetIDByCode(WDOleDbConnection Connection, String ACode, Boolean ThrowError = true)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, this.TableName, ID.FieldName, Code.FieldName, ACode);

			if (LField == null)
			{
				if (ThrowError) throw new Exception(String.Format("代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName));
				else return 0;
			}
			else return Convert.ToInt32(LField.ToString());
		}

		/// <summary>
		/// WDOleDbConnection form of the game-scoped code lookup; ThrowError decides between an
		/// exception and 0.
		/// </summary>
		public Int32 GetIDByCode(WDOleDbConnection Connection, Int32 AGameID, String ACode, Boolean ThrowError = true)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, this.TableName, ID.FieldName, new String[] { GameID.FieldName, Code.FieldName }, new Object[] { AGameID, ACode });
			
			if (LField == null)
			{
				if (ThrowError) throw new Exception(String.Format("代码为[{0}]的{1}不存在!", ACode, TableProps.DisplayName));
				else return 0;
			}
			else return Convert.ToInt32(LField.ToString());
		}

		/// <summary>
		/// GetNameByID mirrors GetCodeByID over the Name column. The Default overloads return
		/// Default on no match, and the overloads without it throw.
		/// </summary>
		public String GetNameByID(WSConnection Connection, Int32 AID, String Default)
		{
			Object LField = Connection.GetFieldValue(this.TableName, Name.FieldName, ID.FieldName, AID);

			if (LField == null) return Default;
			else return LField.ToString();
		}

		public String GetNameByID(System.Data.OleDb.OleDbConnection Connection, Int32 AID, String Default)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, this.TableName, Name.FieldName, ID.FieldName, AID);

			if (LField == null) return Default;
			else return LField.ToString();
		}

		public String GetNameByID(WDOleDbConnection Connection, Int32 AID, String Default)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, this.TableName, Name.FieldName, ID.FieldName, AID);

			if (LField == null) return Default;
			else return LField.ToString();
		}

		/// <summary>
		/// Throwing name lookup. The message carries AID and TableProps.DisplayName, the same text
		/// GetCodeByID uses.
		/// </summary>
		public String GetNameByID(WSConnection Connection, Int32 AID)
		{
			Object LField = Connection.GetFieldValue(this.TableName, Name.FieldName, ID.FieldName, AID);

			if (LField == null)
				throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
			else return LField.ToString();
		}

		public String GetNameByID(System.Data.OleDb.OleDbConnection Connection, Int32 AID)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, this.TableName, Name.FieldName, ID.FieldName, AID);

			if (LField == null)
				throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
			else return LField.ToString();
		}

		public String GetNameByID(WDOleDbConnection Connection, Int32 AID)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, this.TableName, Name.FieldName, ID.FieldName, AID);

			if (LField == null)
				throw new Exception(String.Format("ID为[{0}]的{1}不存在!", AID, TableProps.DisplayName));
			else return LField.ToString();
		}

		/// <summary>
		/// Read-only accessors for the descriptors assigned in DoCreate. Command texts and lookups
		/// go through these rather than the fields, so before DoCreate runs they return unassigned
		/// values.
		/// </summary>
		public FieldParam GameID { get { return FGameID; } }
		public FieldParam Order { get { return FOrder; } }
		public FieldParam Code { get { return FCode; } }
		public FieldParam Name { get { return FName; } }
		public FieldParam SportID { get { return FSportID; } }
		public FieldParam Title { get { return FTitle; } }
		public FieldParam Symbol { get { return FSymbol; } }
		public FieldParam OpenDate { get { return FOpenDate; } }
		public FieldParam CloseDate { get { return FCloseDate; } }
		public FieldParam Place { get { return FPlace; } }
		public FieldParam MaxNum { get { return FMaxNum; } }
		public FieldParam MaxMember { get { return FMaxMember; } }
		public FieldParam MaxAthlete { get { return FMaxAthlete; } }
		public FieldParam MaxMale { get { return FMaxMale; } }
		public FieldParam MaxFemale { get { return FMaxFemale; } }
		public FieldParam MaxTeamEntry { get { return FMaxTeamEntry; } }
		public FieldParam MaxTeamEntryInd { get { return FMaxTeamEntryInd; } }
		public FieldParam MaxTeamEntryGroup { get { return FMaxTeamEntryGroup; } }
		public FieldParam MaxAthleteEntry { get { return FMaxAthleteEntry; } }
		public FieldParam MaxAthleteEntryInd { get { return FMaxAthleteEntryInd; } }
		public FieldParam MaxAthleteEntryGroup { get { return FMaxAthleteEntryGroup; } }
		public FieldParam MaxIndInTeam { get { return FMaxIndInTeam; } }
		public FieldParam MaxGroupInTeam { get { return FMaxGroupInTeam; } }
		public FieldParam HostException { get { return FHostException; } }

		/// <summary>
		/// Accessors for the switch descriptors, used by the select lists; SwitchConfig writes
		/// these columns by position and does not use them.
		/// </summary>
		public FieldParam TeamApplySwitch { get { return FTeamApplySwitch; } }
		public FieldParam TeamAuditSwitch { get { return FTeamAuditSwitch; } }
		public FieldParam TeamAdminSwitch { get { return FTeamAdminSwitch; } }
		public FieldParam EntryByNameApplySwitch { get { return FEntryByNameApplySwitch; } }
		public FieldParam EntryByNameAuditSwitch { get { return FEntryByNameAuditSwitch; } }
		public FieldParam EntryByNameAdminSwitch { get { return FEntryByNameAdminSwitch; } }
		public FieldParam EntryByEventApplySwitch { get { return FEntryByEventApplySwitch; } }
		public FieldParam EntryByEventAuditSwitch { get { return FEntryByEventAuditSwitch; } }
		public FieldParam EntryByEventAdminSwitch { get { return FEntryByEventAdminSwitch; } }
		public FieldParam ResultGatherSwitch { get { return FResultGatherSwitch; } }
		public FieldParam ResultManageSwitch { get { return FResultManageSwitch; } }

		/// <summary>
		/// Finds the event ID for a sport with no game filter. On no match it throws a message
		/// naming only the table's display name, not the sport ID.
		/// </summary>
		public Int32 GetIDBySportID(WSConnection Connection, Int32 ASportID)
		{
			Object LField = Connection.GetFieldValue(TableName, ID.FieldName, new String[] { SportID.FieldName }, new Object[] { ASportID });
			
			if (LField == null)
				throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
			else
				return Convert.ToInt32(LField.ToString());
		}

		/// <summary>
		/// The parameters arrive as sport then game, but the key arrays list GameID then SportID.
		/// Names and values line up by position inside the arrays, so that inner order is what must
		/// stay consistent.
		/// </summary>
		public Int32 GetIDBySportID(WSConnection Connection, Int32 ASportID, Int32 AGameID)
		{
			// For sport 3 in game 7 the call reads ID where GameID is 7 and SportID is 3.
			Object LField = Connection.GetFieldValue(TableName, ID.FieldName, new String[] { this.GameID.FieldName, SportID.FieldName },
																			new Object[] { AGameID, ASportID});

			if (LField == null)
				throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
			else
				return Convert.ToInt32(LField.ToString());
		}

		/// <summary>
		/// OleDbConnection form of the sport lookup without game scope, throwing when no row
		/// matches.
		/// </summary>
		public Int32 GetIDBySportID(System.Data.OleDb.OleDbConnection Connection, Int32 ASportID)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, new String[] { SportID.FieldName }, new Object[] { ASportID });

			if (LField == null)
				throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
			else
				return Convert.ToInt32(LField.ToString());
		}

		public Int32 GetIDBySportID(System.Data.OleDb.OleDbConnection Connection, Int32 ASportID, Int32 AGameID)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, new String[] { this.GameID.FieldName, SportID.FieldName },
																			new Object[] { AGameID, ASportID});

			if (LField == null)
				throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
			else
				return Convert.ToInt32(LField.ToString());
		}

		public Int32 GetIDBySportID(WDOleDbConnection Connection, Int32 ASportID)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, new String[] { SportID.FieldName }, new Object[] { ASportID });

			if (LField == null)
				throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
			else
				return Convert.ToInt32(LField.ToString());
		}

		public Int32 GetIDBySportID(WDOleDbConnection Connection, Int32 ASportID, Int32 AGameID)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, new String[] { this.GameID.FieldName, SportID.FieldName },
																			new Object[] { AGameID, ASportID});

			if (LField == null)
				throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
			else
				return Convert.ToInt32(LField.ToString());
		}

		/// <summary>
		/// Reads SportID for an event ID and converts it through its string form. A missing event
		/// throws the same not-found message as GetIDBySportID.
		/// </summary>
		public Int32 GetSportIDByID(WSConnection Connection, Int32 AID)
		{
			Object LField = Connection.GetFieldValue(TableName, SportID.FieldName, new String[] { ID.FieldName }, new Object[] { AID });

			if (LField == null)
				throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
			else
				return Convert.ToInt32(LField.ToString());
		}

		public Int32 GetSportIDByID(System.Data.OleDb.OleDbConnection Connection, Int32 AID)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, TableName, SportID.FieldName, new String[] { ID.FieldName }, new Object[] { AID });
			
			if (LField == null)
				throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
			else
				return Convert.ToInt32(LField.ToString());
		}

		public Int32 GetSportIDByID(WDOleDbConnection Connection, Int32 AID)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, TableName, SportID.FieldName, new String[] { ID.FieldName }, new Object[] { AID });
			
			if (LField == null)
				throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
			else
				return Convert.ToInt32(LField.ToString());
		}

		/// <summary>
		/// Name-to-ID lookup without game scope. The not-found message is built from
		/// Name.DisplayName, the supplied AName and the DisplayName member, not from
		/// TableProps.DisplayName.
		/// </summary>
		public Int32 GetIDByName(WSConnection Connection, String AName)
		{
			Object LField = Connection.GetFieldValue(TableName, ID.FieldName, Name.FieldName, AName);
			
			if (LField == null)
				throw new Exception(String.Format("未找到{0}为{1}的{2}!", Name.DisplayName, AName, DisplayName));
			else return Convert.ToInt32(LField.ToString());
		}

		public Int32 GetIDByName(WDOleDbConnection Connection, String AName)
		{
			// This WDOleDbConnection overload calls the connection's own GetFieldValue rather than
			// DatabaseUtils. The same holds for the game-scoped name lookup and GetGameIDByID on
			// this connection type.
			Object LField = Connection.GetFieldValue(TableName, ID.FieldName, Name.FieldName, AName);

			if (LField == null)
				throw new Exception(String.Format("未找到{0}为{1}的{2}!", Name.DisplayName, AName, DisplayName));
			else return Convert.ToInt32(LField.ToString());
		}

		public Int32 GetIDByName(System.Data.OleDb.OleDbConnection Connection, String AName)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, Name.FieldName, AName);

			if (LField == null)
				throw new Exception(String.Format("未找到{0}为{1}的{2}!", Name.DisplayName, AName, DisplayName));
			else return Convert.ToInt32(LField.ToString());
		}

		/// <summary>
		/// Game-scoped name lookup; keys and values are paired by position, GameID with AGameID and
		/// Name with AName.
		/// </summary>
		public Int32 GetIDByName(WSConnection Connection, Int32 AGameID, String AName)
		{
			Object LField = Connection.GetFieldValue(TableName, ID.FieldName, new String[] { GameID.FieldName, Name.FieldName }, new Object[] { AGameID, AName });
			
			if (LField == null)
				throw new Exception(String.Format("未找到{0}为{1}的{2}!", Name.DisplayName, AName, DisplayName));
			else return Convert.ToInt32(LField.ToString());
		}

		public Int32 GetIDByName(WDOleDbConnection Connection, Int32 AGameID, String AName)
		{
			Object LField = Connection.GetFieldValue(TableName, ID.FieldName, new String[] { GameID.FieldName, Name.FieldName }, new Object[] { AGameID, AName });

			if (LField == null)
				throw new Exception(String.Format("未找到{0}为{1}的{2}!", Name.DisplayName, AName, DisplayName));
			else return Convert.ToInt32(LField.ToString());
		}

		public Int32 GetIDByName(System.Data.OleDb.OleDbConnection Connection, Int32 AGameID, String AName)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, TableName, ID.FieldName, new String[] { GameID.FieldName, Name.FieldName }, new Object[] { AGameID, AName });

			if (LField == null)
				throw new Exception(String.Format("未找到{0}为{1}的{2}!", Name.DisplayName, AName, DisplayName));
			else return Convert.ToInt32(LField.ToString());
		}

		/// <summary>
		/// Returns the game an event belongs to and throws when the event is missing. This overload
		/// reads through the connection itself.
		/// </summary>
		public Int32 GetGameIDByID(WDOleDbConnection Connection, Int32 AID)
		{
			Object LField = Connection.GetFieldValue(TableName, GameID.FieldName, ID.FieldName, AID);

			if (LField == null)
				throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
			else
				return Convert.ToInt32(LField.ToString());
		}

		public Int32 GetGameIDByID(WSConnection Connection, Int32 AID)
		{
			Object LField = Connection.GetFieldValue(TableName, GameID.FieldName, ID.FieldName, AID);
			
			if (LField == null)
				throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
			else
				return Convert.ToInt32(LField.ToString());
		}

		/// <summary>
		/// OleDbConnection form of the game lookup, read through DatabaseUtils.
		/// </summary>
		public Int32 GetGameIDByID(System.Data.OleDb.OleDbConnection Connection, Int32 AID)
		{
			Object LField = DatabaseUtils.GetFieldValue(Connection, TableName, GameID.FieldName, ID.FieldName, AID);
			
			if (LField == null)
				throw new Exception(String.Format("未找到指定的{0}!", TableProps.DisplayName));
			else
				return Convert.ToInt32(LField.ToString());
		}
		#endregion
		#region 数据库操作

		/// <summary>
		/// Inserts an event without GameID. Values are passed positionally to base.Insert, so the
		/// array order is the contract: Order, Code, Name, Title, SportID, Symbol, the two dates,
		/// Place, then the limits. Moving a parameter or array entry shifts every later value into
		/// the wrong slot. The array holds 23 values and no switch columns.
		/// </summary>
		public Int32 Insert(WSConnection Connection, Int32 AOrder, String ACode, String AName, String ATitle, Int32 ASportID,
								Object ASymbol, Object AOpenDate, Object ACloseDate, String APlace, Int32 AMaxNum, Int32 AMaxMember,
								Int32 AMaxAthlete, Int32 AMaxMale, Int32 AMaxFemale, Int32 AMaxTeamEntry,
								Int32 AMaxTeamEntryInd, Int32 AMaxTeamEntryGroup, Int32 AMaxAthleteEntry,
								Int32 AMaxAthleteEntryInd, Int32 AMaxAthleteEntryGroup, Int32 AMaxIndInTeam,
								Int32 AMaxGroupInTeam, Int32 AHostException)
		{
			return base.Insert(Connection, new object[] { AOrder, ACode, AName, ATitle, ASportID, ASymbol, AOpenDate, ACloseDate,
										   APlace, AMaxNum, AMaxMember, AMaxAthlete, AMaxMale, AMaxFemale, AMaxTeamEntry,
										   AMaxTeamEntryInd, AMaxTeamEntryGroup, AMaxAthleteEntry, AMaxAthleteEntryInd,
										   AMaxAthleteEntryGroup, AMaxIndInTeam, AMaxGroupInTeam, AHostException });
		}

		/// <summary>
		/// Same as the previous overload with AGameID first, so base.Insert receives 24 values.
		/// Every later value sits one position further along than in the overload without a game.
		/// </summary>
		public Int32 Insert(WSConnection Connection, Int32 AGameID, Int32 AOrder, String ACode, String AName, String ATitle, Int32 ASportID,
								Object ASymbol, Object AOpenDate, Object ACloseDate, String APlace, Int32 AMaxNum, Int32 AMaxMember,
								Int32 AMaxAthlete, Int32 AMaxMale, Int32 AMaxFemale, Int32 AMaxTeamEntry,
								Int32 AMaxTeamEntryInd, Int32 AMaxTeamEntryGroup, Int32 AMaxAthleteEntry,
								Int32 AMaxAthleteEntryInd, Int32 AMaxAthleteEntryGroup, Int32 AMaxIndInTeam,
								Int32 AMaxGroupInTeam, Int32 AHostException)
		{
			return base.Insert(Connection, new object[] { AGameID, AOrder, ACode, AName, ATitle, ASportID, ASymbol, AOpenDate, ACloseDate,
										   APlace, AMaxNum, AMaxMember, AMaxAthlete, AMaxMale, AMaxFemale, AMaxTeamEntry,
										   AMaxTeamEntryInd, AMaxTeamEntryGroup, AMaxAthleteEntry, AMaxAthleteEntryInd,
										   AMaxAthleteEntryGroup, AMaxIndInTeam, AMaxGroupInTeam, AHostException });
		}

		/// <summary>
		/// Short form carrying only the six values Order through Symbol. The dates, Place and all
		/// limits are absent from the array.
		/// </summary>
		public Int32 Insert(WSConnection Connection, Int32 AOrder, String ACode, String AName, String ATitle, Int32 ASportID, 
																			 Object ASymbol)
		{
			return base.Insert(Connection, new object[] { AOrder, ACode, AName, ATitle, ASportID, ASymbol });
		}

		/// <summary>
		/// Short form with AGameID first: seven values, ending at Symbol.
		/// </summary>
		public Int32 Insert(WSConnection Connection, Int32 AGameID, Int32 AOrder, String ACode, String AName, String ATitle, Int32 ASportID,
															 Object ASymbol)
		{
			return base.Insert(Connection, new object[] { AGameID, AOrder, ACode, AName, ATitle, ASportID, ASymbol });
		}


		/// <summary>
		/// Updates the row identified by KeyValue, which leads the array. SportID and GameID are
		/// absent, so this method never changes an event's sport or game. The 22 values after the
		/// key follow the long Insert order minus SportID.
		/// </summary>
		public void Update(WSConnection Connection, Object KeyValue, Int32 AOrder, String ACode, String AName, String ATitle,
								Object ASymbol, Object AOpenDate, Object ACloseDate, String APlace, Int32 AMaxNum, Int32 AMaxMember,
								Int32 AMaxAthlete, Int32 AMaxMale, Int32 AMaxFemale, Int32 AMaxTeamEntry,
								Int32 AMaxTeamEntryInd, Int32 AMaxTeamEntryGroup, Int32 AMaxAthleteEntry,
								Int32 AMaxAthleteEntryInd, Int32 AMaxAthleteEntryGroup, Int32 AMaxIndInTeam,
								Int32 AMaxGroupInTeam, Int32 AHostException)
		{
			base.Update(Connection, new object[] { KeyValue, AOrder, ACode, AName, ATitle, ASymbol, AOpenDate, ACloseDate,
										   APlace, AMaxNum, AMaxMember, AMaxAthlete, AMaxMale, AMaxFemale, AMaxTeamEntry,
										   AMaxTeamEntryInd, AMaxTeamEntryGroup, AMaxAthleteEntry, AMaxAthleteEntryInd,
										   AMaxAthleteEntryGroup, AMaxIndInTeam, AMaxGroupInTeam, AHostException });
		}

		/// <summary>
		/// Writes the eleven switch columns for the event identified by KeyValue through the named
		/// Event_SwitchConfig call, not through Update, and passes GrantCode along with it. The
		/// values are Int32 although the columns are registered as Boolean.
		/// </summary>
		public void SwitchConfig(WSConnection Connection, Object KeyValue, Int32 ATeamApplySwitch, Int32 ATeamAuditSwitch, Int32 ATeamAdminSwitch,
								Int32 AEntryByNameApplySwitch, Int32 AEntryByNameAuditSwitch, Int32 AEntryByNameAdminSwitch,
								Int32 AEntryByEventApplySwitch, Int32 AEntryByEventAuditSwitch, Int32 AEntryByEventAdminSwitch,
								Int32 AResultGatherSwitch, Int32 AResultManageSwitch)
		{
			// The array order is fixed: KeyValue; then apply, audit and admin for Team,
			// EntryByName and EntryByEvent in that order; then ResultGather and ResultManage.
			// Event_SwitchConfig receives them by position, so reordering parameters or entries
			// moves values between switches.
			base.Execute(Connection, "Event_SwitchConfig",
								GrantCode,
								new object[] { KeyValue, ATeamApplySwitch, ATeamAuditSwitch, ATeamAdminSwitch, AEntryByNameApplySwitch,
								AEntryByNameAuditSwitch, AEntryByNameAdminSwitch, AEntryByEventApplySwitch,
								AEntryByEventAuditSwitch, AEntryByEventAdminSwitch, AResultGatherSwitch,
								AResultManageSwitch });
		}
		#endregion
	}
}
