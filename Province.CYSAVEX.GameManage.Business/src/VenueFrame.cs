/*
 * Lists, inserts, updates and imports venue rows, each with a code and a name. In BusinessType2
 * mode venues are listed, matched and inserted without a game. Otherwise each of these steps uses
 * GameID, which is read lazily from an owning GameChildModule. Insert and Update write to the
 * database and then copy the change into the local dataset.
 */
using System;
using System.Xml;
using Province.CYSAVEX.GameManage.Database;
using Synelix.Database;
using Synelix.Framework;

namespace Province.CYSAVEX.GameManage.Business
{
	public class VenueFrame: StandardFrame, IVenueLocal
	{
		private int FGameID;
		
		
		public VenueFrame()
		{
			TableIntf = GameManageIntf.Venue;
			
			Caption = GameManageIntf.Venue.DisplayName;
			FrameName = GameManageIntf.Venue.TableName;
			// Only code and name are exported, and only these two are read back on import.
			ExpParams.AddRange(new string[]{GameManageIntf.Venue.Code.FieldName,
			                   GameManageIntf.Venue.Name.FieldName});
		}
		
		public override string GetCommandText()
		{
			if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
				return (TableIntf as VenueIntf).GetCommandText();
			else
				return (TableIntf as VenueIntf).GetCommandText(GameID);
		}
		
		/// <summary>
		/// The key returned by the database insert becomes the first value of the new local row, in
		/// the order ID, code, name.
		/// </summary>
		public void Insert(string ACode, string AName)
		{
			int id;
			if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
				id = (TableIntf as VenueIntf).Insert(this.Connection, ACode, AName);
			else
				id = (TableIntf as VenueIntf).Insert(this.Connection, GameID, ACode, AName);
			LocalInsert(new object[]{id, ACode, AName});
		}
		
		/// <summary>
		/// The same in both modes: only code and name change, never the venue's game.
		/// </summary>
		public void Update(object KeyValue, string ACode, string AName)
		{
			(TableIntf as VenueIntf).Update(Connection, KeyValue, ACode, AName);
			LocalUpdate(TableIntf.ID.FieldName, KeyValue,
			            new string[]{(TableIntf as VenueIntf).Code.FieldName, (TableIntf as VenueIntf).Name.FieldName},
			            new object[]{ACode, AName});
		}
		
		/// <summary>
		/// Inserts or updates by code, or by GameID and code outside BusinessType2. The generic
		/// Insert and Update take positional arrays: the key comes first for Update, and GameID
		/// comes first for the game-scoped Insert.
		/// </summary>
		public override void DoLoadDataRowFromXMLNode(XmlElement Node)
		{
			base.DoLoadDataRowFromXMLNode(Node);
			string ACode = ExpParams.ItemOfName((TableIntf as VenueIntf).Code.FieldName).AsString;
			string AName = ExpParams.ItemOfName((TableIntf as VenueIntf).Name.FieldName).AsString;
			
			object objID;
			if (FrameworkGlobal.BusinessType == BusinessType.DataType.BusinessType2)
			{
				objID = Connection.GetFieldValue(GameManageIntf.Venue.TableName, GameManageIntf.Venue.ID.FieldName, 
				                                 GameManageIntf.Venue.Code.FieldName, ACode);
				if (Object.ReferenceEquals(objID, null))
					TableIntf.Insert(Connection, new object[] { ACode, AName });
				else
					TableIntf.Update(Connection, new object[] { objID, ACode, AName });
			}
			else
			{
				objID = Connection.GetFieldValue(GameManageIntf.Venue.TableName, GameManageIntf.Venue.ID.FieldName, 
				                                 new string[]{GameManageIntf.Venue.GameID.FieldName,
				                                 GameManageIntf.Venue.Code.FieldName},
				                                 new object[]{GameID, ACode});
				if (Object.ReferenceEquals(objID, null))
					TableIntf.Insert(Connection, new object[] { GameID, ACode, AName });
				else
					TableIntf.Update(Connection, new object[] { objID, ACode, AName });
			}
		}
		
		
		public int GameID
		{
			get 
			{
				// 0 means unset and is replaced by the GameID of a GameChildModule owner, such as
				// VenueModule; any other owner leaves it at 0.
				if (FGameID == 0)
				{
					if (Module is GameChildModule)
						FGameID = (Module as GameChildModule).GameID;
				}
				return FGameID;
			}
			set 
			{ 
				FGameID = value;
			}
		}
	}
}
