/*
 * Shows and edits rows of the event table, listing all events in BusinessType2 mode and otherwise
 * only those of the current GameID. Edits go to the database through EventIntf first and are then
 * copied into the local dataset row. XML export writes each event and then one nested Item element
 * per age group of that event. XML import first resolves the event's sport by code, then inserts
 * or updates the event, and then loads every child element as an age group of the resolved event.
 * The fifth verb adds a two-entry switch menu whose entries call overridable hooks that are empty
 * here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using Province.CYSAVEX.GameManage.Database;
using Synelix.Database;
using Synelix.Enterprise;
using Synelix.Framework;
using Synelix.Report;
using Game.Foundation.Database;

namespace Province.CYSAVEX.GameManage.Business
{
	public class EventFrame: StandardFrame,  IEventLocal
	{
		/// <summary>
		/// Cached game ID. 0 counts as unset, which makes the GameID getter consult the owning
		/// module.
		/// </summary>
		private int FGameID;
		
		public EventFrame()
		{
			TableIntf = GameManageIntf.Event;
			Caption = GameManageIntf.Event.DisplayName;
			FrameName = GameManageIntf.Event.TableName;
			// These 22 field names are what XML export writes and what DoLoadDataRowFromXMLNode
			// reads back by name. A field added here reaches the database only if it is also read
			// there and passed to Insert and Update.
			ExpParams.AddRange(new string[]
			                   	{
			                   		GameManageIntf.Event.Order.FieldName,
			                   		GameManageIntf.Event.Code.FieldName,
			                   		GameManageIntf.Event.Name.FieldName,
			                   		GameManageIntf.Event.Title.FieldName,
			                   		GameManageIntf.Event.Symbol.FieldName,
			                   		GameManageIntf.Event.OpenDate.FieldName,
			                   		GameManageIntf.Event.CloseDate.FieldName,
			                   		GameManageIntf.Event.Place.FieldName,
			                   		
			                   		GameManageIntf.Event.MaxNum.FieldName,
			                   		GameManageIntf.Event.MaxMember.FieldName,
			                   		GameManageIntf.Event.MaxAthlete.FieldName,
			                   		GameManageIntf.Event.MaxMale.FieldName,
			                     	GameManageIntf.Event.MaxFemale.FieldName,
			                   		
			                   		GameManageIntf.Event.MaxTeamEntry.FieldName,
			                   		GameManageIntf.Event.MaxTeamEntryInd.FieldName,
			                     	GameManageIntf.Event.MaxTeamEntryGroup.FieldName,
			                   		
			                   		GameManageIntf.Event.MaxAthleteEntry.FieldName,
			                   		GameManageIntf.Event.MaxAthleteEntryInd.FieldName,
			                   		GameManageIntf.Event.MaxAthleteEntryGroup.FieldName,
			                   		
			                   		GameManageIntf.Event.MaxIndInTeam.FieldName,
			                   		GameManageIntf.Event.MaxGroupInTeam.FieldName,
			                   		GameManageIntf.Event.HostException.FieldName
			                   	});
		}
		
		/// <summary>
		/// The base writes the event row itself, then each age group of the event is appended as
		/// its own Item element, written by AgeGroupFrame's row writer.
		/// </summary>
		public override void DoSaveDataRowToXMLNode(XmlElement Node, DataRow row)
		{
			 base.DoSaveDataRowToXMLNode(Node, row);
			 // A separate frame on this frame's connection, with its EventID taken from the row
			 // being written before it is filled.
			 AgeGroupFrame AgeGroupFrame = new AgeGroupFrame();
			 AgeGroupFrame.Connection = this.Connection;
			 AgeGroupFrame.CreateDataSet();
			 // The ID is converted through ToString, so a DBNull ID gives an empty string and
			 // Convert.ToInt32 throws FormatException.
			 AgeGroupFrame.EventID = Convert.ToInt32(row[GameManageIntf.Event.ID.FieldName].ToString());
			 AgeGroupFrame.FillDataSet();
			 // An event with no age groups gets no Item children.
			 for(int i = 0; i < AgeGroupFrame.LocalDataSet.Tables[0].Rows.Count; i++)
			 {
				 XmlElement Item = Node.OwnerDocument.CreateElement("Item");
				 // Item is attached before it is filled, so it already belongs to Node's document
				 // while the age-group writer runs.
				 Node.AppendChild(Item);
				 AgeGroupFrame.DoSaveDataRowToXMLNode(Item, AgeGroupFrame.LocalDataSet.Tables[0].Rows[i]);	
			 }
		}
		
		public override void DoLoadDataRowFromXMLNode(XmlElement Node)
		{
			// The base call runs first, and every value below is then read from ExpParams by field
			// name.
			base.DoLoadDataRowFromXMLNode(Node);
			
			int AOrder = ExpParams.ItemOfName(GameManageIntf.Event.Order.FieldName).AsInteger;
			string ACode = ExpParams.ItemOfName(GameManageIntf.Event.Code.FieldName).AsString;
			string ATitle = ExpParams.ItemOfName(GameManageIntf.Event.Title.FieldName).AsString;
			string AName = ExpParams.ItemOfName(GameManageIntf.Event.Name.FieldName).AsString;
			string ASymbolText = ExpParams.ItemOfName(GameManageIntf.Event.Symbol.FieldName).AsString;
			// The symbol is carried in XML as text and is turned back into bytes for the database
			// call.
			byte[] ASymbol = ConvertTool.ToBytes(ASymbolText);
			// The dates are kept as raw parameter values and passed on without conversion.
			object AOpenDate = ExpParams.ItemOfName(GameManageIntf.Event.OpenDate.FieldName).ParamValue;
			object ACloseDate = ExpParams.ItemOfName(GameManageIntf.Event.CloseDate.FieldName).ParamValue;
			string APlace = ExpParams.ItemOfName(GameManageIntf.Event.Place.FieldName).AsString;	
			int AMaxNum = ExpParams.ItemOfName(GameManageIntf.Event.MaxNum.FieldName).AsInteger;
			int AMaxMember = ExpParams.ItemOfName(GameManageIntf.Event.MaxMember.FieldName).AsInteger;	
			int AMaxAthlete = ExpParams.ItemOfName(GameManageIntf.Event.MaxAthlete.FieldName).AsInteger;
			int AMaxMale = ExpParams.ItemOfName(GameManageIntf.Event.MaxMale.FieldName).AsInteger;	
			int AMaxFemale = ExpParams.ItemOfName(GameManageIntf.Event.MaxFemale.FieldName).AsInteger;
			int AMaxTeamEntry = ExpParams.ItemOfName(GameManageIntf.Event.MaxTeamEntry.FieldName).AsInteger;
			int AMaxTeamEntryInd = ExpParams.ItemOfName(GameManageIntf.Event.MaxTeamEntryInd.FieldName).AsInteger;	
			int AMaxTeamEntryGroup = ExpParams.ItemOfName(GameManageIntf.Event.MaxTeamEntryGroup.FieldName).AsInteger;	
			int AMaxAthleteEntry = ExpParams.ItemOfName(GameManageIntf.Event.MaxAthleteEntry.FieldName).AsInteger;
			int AMaxAthleteEntryInd = ExpParams.ItemOfName(GameManageIntf.Event.MaxAthleteEntryInd.FieldName).AsInteger;	
			int AMaxIndInTeam = ExpParams.ItemOfName(GameManageIntf.Event.MaxIndInTeam.FieldName).AsInteger;
			int AMaxGroupInTeam = ExpParams.ItemOfName(GameManageIntf.Event.MaxGroupInTeam.FieldName).AsInteger;	
			int AMaxAthleteEntryGroup = ExpParams.ItemOfName(GameManageIntf.Event.MaxAthleteEntryGroup.FieldName).AsInteger;
			int AHostException = ExpParams.ItemOfName(GameManageIntf.Event.HostException.FieldName).AsInteger;
			
			// The event's code must also be the code of a sport row, and that sport's ID is what
			// Insert stores for the event.
			object ASportID = Connection.GetFieldValue(FoundationIntf.Sport.TableName, FoundationIntf.Sport.ID.FieldName,
			                                           FoundationIntf.Sport.Code.FieldName, ACode);
			
			// Import stops here, before any event or age group is written; the message says no
			// sport with that code exists.
			if (Object.ReferenceEquals(ASportID, null))
				throw new Exception(string.Format("代码为[{0}]的运动项目不存在!", ACode));
			
			object objID;
			// In BusinessType2 mode an event is matched by code alone and inserted without a game.
			// Otherwise both GameID and code must match and the insert carries GameID, so an event
			// with the same code under another game is not matched.
			if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
			{
				objID = Connection.GetFieldValue(this.TableIntf.TableName, (this.TableIntf as EventIntf).ID.FieldName,
			                                     (this.TableIntf as EventIntf).Code.FieldName, ACode);
				// A null lookup means no match and a new row is inserted, with the new key kept in
				// objID. Otherwise the existing row is overwritten; its sport ID is not changed
				// because Update takes none.
				if (Object.ReferenceEquals(objID, null))
				{
					objID = (this.TableIntf as EventIntf).Insert(this.Connection,
				                                                 AOrder,
				                                                 ACode,
				                                                 AName,
				                                                 ATitle,
				                                                 Convert.ToInt32(ASportID.ToString()),
				                                                 ASymbol,
				                                                 AOpenDate,
				                                                 ACloseDate,
				                                                 APlace,
				                                                 AMaxNum,
				                                                 AMaxMember,
				                                                 AMaxAthlete,
				                                                 AMaxMale,
				                                                 AMaxFemale,
				                                                 AMaxTeamEntry,
				                                                 AMaxTeamEntryInd,
				                                                 AMaxTeamEntryGroup,
				                                                 AMaxAthleteEntry,
				                                                 AMaxAthleteEntryInd,
				                                                 AMaxAthleteEntryGroup,
				                                                 AMaxIndInTeam,
				                                                 AMaxGroupInTeam,
				                                                 AHostException);
				}
				else
				{
					(this.TableIntf as EventIntf).Update(this.Connection,
				                                         objID,
				                                         AOrder,
				                                         ACode,
				                                         AName,
				                                         ATitle,
				                                         ASymbol,
				                                         AOpenDate,
				                                         ACloseDate,
				                                         APlace,
				                                         AMaxNum,
				                                         AMaxMember,
				                                         AMaxAthlete,
				                                         AMaxMale,
				                                         AMaxFemale,
				                                         AMaxTeamEntry,
				                                         AMaxTeamEntryInd,
				                                         AMaxTeamEntryGroup,
				                                         AMaxAthleteEntry,
				                                         AMaxAthleteEntryInd,
				                                         AMaxAthleteEntryGroup,
				                                         AMaxIndInTeam,
				                                         AMaxGroupInTeam,
				                                         AHostException);	
				}
			}
			else
			{
				// The lookup passes two field names and two values, GameID and ACode, paired by
				// position.
				objID = Connection.GetFieldValue(this.TableIntf.TableName, (this.TableIntf as EventIntf).ID.FieldName,
			                                     new string[]{(this.TableIntf as EventIntf).GameID.FieldName,
			                                     (this.TableIntf as EventIntf).Code.FieldName}, new object[]{GameID, ACode});
				// Same insert-or-update choice as in BusinessType2 mode, except that the insert
				// also carries GameID as its first value.
				if (Object.ReferenceEquals(objID, null))
				{
					objID = (this.TableIntf as EventIntf).Insert(this.Connection,
				                                                 GameID,
				                                                 AOrder,
				                                                 ACode,
				                                                 AName,
				                                                 ATitle,
				                                                 Convert.ToInt32(ASportID.ToString()),
				                                                 ASymbol,
				                                                 AOpenDate,
				                                                 ACloseDate,
				                                                 APlace,
				                                                 AMaxNum,
				                                                 AMaxMember,
				                                                 AMaxAthlete,
				                                                 AMaxMale,
				                                                 AMaxFemale,
				                                                 AMaxTeamEntry,
				                                                 AMaxTeamEntryInd,
				                                                 AMaxTeamEntryGroup,
				                                                 AMaxAthleteEntry,
				                                                 AMaxAthleteEntryInd,
				                                                 AMaxAthleteEntryGroup,
				                                                 AMaxIndInTeam,
				                                                 AMaxGroupInTeam,
				                                                 AHostException);
				}
				else
				{
					(this.TableIntf as EventIntf).Update(this.Connection,
				                                         objID,
				                                         AOrder,
				                                         ACode,
				                                         AName,
				                                         ATitle,
				                                         ASymbol,
				                                         AOpenDate,
				                                         ACloseDate,
				                                         APlace,
				                                         AMaxNum,
				                                         AMaxMember,
				                                         AMaxAthlete,
				                                         AMaxMale,
				                                         AMaxFemale,
				                                         AMaxTeamEntry,
				                                         AMaxTeamEntryInd,
				                                         AMaxTeamEntryGroup,
				                                         AMaxAthleteEntry,
				                                         AMaxAthleteEntryInd,
				                                         AMaxAthleteEntryGroup,
				                                         AMaxIndInTeam,
				                                         AMaxGroupInTeam,
				                                         AHostException);	
				}
			}
			
			// Each child element of Node is loaded as an age group of the event resolved above,
			// matching the Item elements written on save.
			AgeGroupFrame AgeGroupFrame = new AgeGroupFrame();
			AgeGroupFrame.Connection = this.Connection;
			// objID holds the key from either branch, the new one from Insert or the found one, so
			// the age groups always attach to that event.
			AgeGroupFrame.EventID = Convert.ToInt32(objID.ToString());
			AgeGroupFrame.CreateDataSet();
			for(int i = 0; i < Node.ChildNodes.Count; i++)
			{
				// Each child is cast with 'as', so a child node that is not an element is passed
				// on as null.
				AgeGroupFrame.DoLoadDataRowFromXMLNode((Node.ChildNodes[i] as XmlElement));
			}
		}

		
		/// <summary>
		/// Empty hook run by the first switch sub-verb; a subclass overrides it to give that
		/// sub-verb an effect.
		/// </summary>
		protected virtual void ShowConfigSwitch()
		{
		}
		
		
		/// <summary>
		/// Empty hook run by the second switch sub-verb, for a subclass to override.
		/// </summary>
		protected virtual void ShowConfigBatch()
		{
		}
		
		/// <summary>
		/// BusinessType2 mode uses EventIntf's command text without a game. The other mode builds
		/// the text from GameID, which may first be pulled from the owning module.
		/// </summary>
		public override string GetCommandText()
		{
			if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
				return (this.TableIntf as EventIntf).GetCommandText();
			else
				return (this.TableIntf as EventIntf).GetCommandText_ByGameID(GameID);
		}
		
		/// <summary>
		/// Writes to the database first and then copies the same values into the local row with
		/// that key, so the view shows the change without a reload.
		/// </summary>
		public void Update(object KeyValue, int AOrder, string ACode, string AName, string ATitle, 
		                   object ASymbol, object AOpenDate, object ACloseDate, string APlace,
		                   int AMaxNum, int AMaxMember, int AMaxAthlete,
						   int AMaxMale, int AMaxFemale, int AMaxTeamEntry, int AMaxTeamEntryInd, int AMaxTeamEntryGroup, 
						   int AMaxAthleteEntry, int AMaxAthleteEntryInd, int AMaxAthleteEntryGroup, int AMaxIndInTeam, int AMaxGroupInTeam, int AHostException)
		{
			(this.TableIntf as EventIntf).Update(this.Connection, KeyValue, AOrder, ACode, AName, ATitle, ASymbol,
			                   AOpenDate, ACloseDate, APlace, AMaxNum, AMaxMember, AMaxAthlete,
			                   AMaxMale, AMaxFemale, AMaxTeamEntry, AMaxTeamEntryInd, AMaxTeamEntryGroup, AMaxAthleteEntry, AMaxAthleteEntryInd, AMaxAthleteEntryGroup, AMaxIndInTeam, AMaxGroupInTeam, AHostException);
			// The names array and the values array pair up by position, 21 each. ASymbol goes to
			// the database call above but is not one of the local columns.
			LocalUpdate(TableIntf.ID.FieldName, KeyValue,
			            new string[]{(this.TableIntf as EventIntf).Order.FieldName, 
			            (this.TableIntf as EventIntf).Code.FieldName, 
			            (this.TableIntf as EventIntf).Name.FieldName,
			            (this.TableIntf as EventIntf).Title.FieldName,
			            (this.TableIntf as EventIntf).OpenDate.FieldName,
			            (this.TableIntf as EventIntf).CloseDate.FieldName,
			            (this.TableIntf as EventIntf).Place.FieldName,
			            
			            (this.TableIntf as EventIntf).MaxNum.FieldName,
			            (this.TableIntf as EventIntf).MaxMember.FieldName,
			            (this.TableIntf as EventIntf).MaxAthlete.FieldName,
			            (this.TableIntf as EventIntf).MaxMale.FieldName,
			            (this.TableIntf as EventIntf).MaxFemale.FieldName,
			            (this.TableIntf as EventIntf).MaxTeamEntry.FieldName,
			            (this.TableIntf as EventIntf).MaxTeamEntryInd.FieldName,
			            (this.TableIntf as EventIntf).MaxTeamEntryGroup.FieldName,
			            
			            (this.TableIntf as EventIntf).MaxAthleteEntry.FieldName,
			            (this.TableIntf as EventIntf).MaxAthleteEntryInd.FieldName,
			            (this.TableIntf as EventIntf).MaxAthleteEntryGroup.FieldName,
			            
			            (this.TableIntf as EventIntf).MaxIndInTeam.FieldName,
			            (this.TableIntf as EventIntf).MaxGroupInTeam.FieldName,
			            (this.TableIntf as EventIntf).HostException.FieldName},
			            new object[]{AOrder, ACode, AName, ATitle, AOpenDate, ACloseDate, APlace,
			            AMaxNum, AMaxMember, AMaxAthlete, AMaxMale, AMaxFemale, AMaxTeamEntry, AMaxTeamEntryInd,
			            AMaxTeamEntryGroup, AMaxAthleteEntry, AMaxAthleteEntryInd, AMaxAthleteEntryGroup, AMaxIndInTeam, AMaxGroupInTeam, AHostException});
		}
		
		
		/// <summary>
		/// Stores the 11 switch values of one event in the same way as Update: first the database,
		/// then the local row with that key.
		/// </summary>
		public void SwitchConfig(object KeyValue, int ATeamApplySwitch, int ATeamAuditSwitch, int ATeamAdminSwitch, int AEntryByNameApplySwitch,
		                         int AEntryByNameAuditSwitch, int AEntryByNameAdminSwitch, int AEntryByEventApplySwitch,
		                         int AEntryByEventAuditSwitch, int AEntryByEventAdminSwitch, int AResultGatherSwitch, int AResultManageSwitch)
		{
			(this.TableIntf as EventIntf).SwitchConfig(this.Connection, KeyValue, ATeamApplySwitch, ATeamAuditSwitch, ATeamAdminSwitch, AEntryByNameApplySwitch,
							   AEntryByNameAuditSwitch, AEntryByNameAdminSwitch, AEntryByEventApplySwitch,
							   AEntryByEventAuditSwitch, AEntryByEventAdminSwitch, AResultGatherSwitch, AResultManageSwitch);
			// Names and values pair by position, in the same order as the method's parameters.
			LocalUpdate(TableIntf.ID.FieldName, KeyValue,
			            new string[]{(this.TableIntf as EventIntf).TeamApplySwitch.FieldName, 
			            (this.TableIntf as EventIntf).TeamAuditSwitch.FieldName, 
			            (this.TableIntf as EventIntf).TeamAdminSwitch.FieldName,
			            (this.TableIntf as EventIntf).EntryByNameApplySwitch.FieldName,
			            (this.TableIntf as EventIntf).EntryByNameAuditSwitch.FieldName,
			            (this.TableIntf as EventIntf).EntryByNameAdminSwitch.FieldName,
			            (this.TableIntf as EventIntf).EntryByEventApplySwitch.FieldName,
			            (this.TableIntf as EventIntf).EntryByEventAuditSwitch.FieldName,
			            (this.TableIntf as EventIntf).EntryByEventAdminSwitch.FieldName,
			            (this.TableIntf as EventIntf).ResultGatherSwitch.FieldName,
			            (this.TableIntf as EventIntf).ResultManageSwitch.FieldName},
			            new object[]{ATeamApplySwitch, ATeamAuditSwitch, ATeamAdminSwitch,
			            AEntryByNameApplySwitch, AEntryByNameAuditSwitch, AEntryByNameAdminSwitch,
			            AEntryByEventApplySwitch, AEntryByEventAuditSwitch, AEntryByEventAdminSwitch,
			            AResultGatherSwitch, AResultManageSwitch});
		}
		
		
		/// <summary>
		/// After the base fills the report, the age-group table and the event-item table are loaded
		/// with their interfaces' own command text and added as extra report sources.
		/// </summary>
		public override void LoadReportDataSet(GridReport Report)
		{
			base.LoadReportDataSet(Report);
			DataTable AAgeGroup = Connection.GetData(GameManageIntf.AgeGroup.GetCommandText());
			// Each added source is named after its table.
			AAgeGroup.TableName = GameManageIntf.AgeGroup.TableName;
			Report.DataSet.SourceList.Add(AAgeGroup);
			
			DataTable AEventItem = Connection.GetData(GameManageIntf.EventItem.GetCommandText());
			AEventItem.TableName = GameManageIntf.EventItem.TableName;
			Report.DataSet.SourceList.Add(AEventItem);
		}
		
		public int GameID
		{
			get 
			{
				// 0 means unset, so the owning module's GameID is used. For example, with FGameID
				// at 0 and an EventModule whose GameID is 7, the getter caches and returns 7. If
				// the module is not an EventModule, the result stays 0 and the check repeats on
				// every read.
				if (FGameID == 0)
				{
					if (Module is EventModule)
						FGameID = (Module as EventModule).GameID;
				}
				return FGameID;
			}
			set 
			{ 
				// Setting a non-zero value skips the module lookup; setting 0 turns the lookup
				// back on.
				FGameID = value;
			}
		}
		
		/// <summary>
		/// Five verbs. Index 4 is the one this frame handles itself, and the other indexes go to
		/// the base in each of the verb methods below.
		/// </summary>
		public override int GetVerbCount()
		{
			return 5;
		}
				
		public override string GetVerbTitle(int Index)
		{
			switch (Index) 
			{
				// Index 4 is titled "switch".
				case 4:	return "开关";
				default: return base.GetVerbTitle(Index);
			}
		}
		
		
		public override bool GetVerbStatus(int Index)
		{
			switch (Index) 
			{
				// The switch verb is enabled exactly when CanEdit is true.
				case 4:	return CanEdit;
				default: return base.GetVerbStatus(Index);
			}
		}
		
		public override void ExecuteSubVerb(int Index, int SubIndex)
		{
			switch (Index) 
			{
				// Sub-index 0 runs the one-by-one hook and sub-index 1 runs the batch hook. Any
				// other sub-index does nothing, and index 4 returns without reaching the base.
				case 4: 
					switch (SubIndex) 
					{
						case 0:	ShowConfigSwitch(); break;	//4.开关
						case 1:	ShowConfigBatch(); break;	//4.批量配置
					};
					return;//4.开关
			};
			
			base.ExecuteSubVerb(Index, SubIndex);
		}
		
		public override int GetSubVerbCount(int Index)
		{
			switch (Index) 
			{
				// Two sub-verbs, matching the two cases in ExecuteSubVerb.
				case 4: return 2;
				default: return base.GetSubVerbCount(Index);
			}
		}
		
		public override bool GetSubVerbStatus(int Index, int SubIndex)
		{
			switch (Index) 
			{
				// Both sub-verbs share the CanEdit status of their parent verb.
				case 4: return CanEdit;
				default: return base.GetSubVerbStatus(Index, SubIndex);
			}
		}
		
		public override string GetSubVerbTitle(int Index, int SubIndex)
		{
			switch (Index) 
			{
				case 4: 
					switch (SubIndex) 
					{
						// Sub-index 0 is titled "configure one by one", and any other sub-index
						// gets "batch configuration".
						case 0:	return "逐一配置";
						default: return "批量配置";
					};
				default: return base.GetSubVerbTitle(Index, SubIndex);
			}
		}
		
		public override bool GetSubVisible(int Index, int SubIndex)
		{
			switch (Index) 
			{
				// Both switch sub-verbs are always shown.
				case 4: return true;
				default: return base.GetSubVisible(Index, SubIndex);
			}
		}
	}
}
