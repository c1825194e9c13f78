/*
 * Describes the XML data diffusion table in the same way as the image one. DoCreate registers its
 * fields and table settings, the properties expose them, and GetCommandText joins each row to its
 * subscriber, XML file and file catalog, adding a state name. Insert takes only the two ids, while
 * reset and diffusion results go through named Execute calls. DoCreate must run before anything
 * else is used, since it is the only place the fields are assigned.
 */
using System;

using Synelix.Database;
using static Synelix.Database.Provider;

using static Synelix.InfoDiffusion.Database.InfoDiffusionIntf;

namespace Synelix.InfoDiffusion.Database
{
	public class DiffusionXmlIntf : TableIntf, IDiffusionXml
	{
		private FieldParam FSubscriberID;
		private FieldParam FSubscriberName;
		private FieldParam FFileID;
		private FieldParam FName;
		private FieldParam FFileName;
		private FieldParam FState;
		private FieldParam FStateName;
		private FieldParam FDescription;
		private FieldParam FDate;
		private FieldParam FFileCatalogID;
		private FieldParam FFileCatalogName;

		protected override void DoCreate()
		{
			base.DoCreate ();
			FSubscriberID=base.FieldParams.Add("F_SubscriberID",typeof(int));
			FSubscriberName=base.FieldParams.Add("F_SubscriberName",typeof(string),0,"订阅者",60);
			// The property is called FileID, but the registered column is F_XmlFileID, and the
			// queries always use the registered name through FieldName.
			FFileID=base.FieldParams.Add("F_XmlFileID",typeof(int));
			FName=base.FieldParams.Add("F_Name",typeof(string),0,"订阅文档",60);
			FFileName=base.FieldParams.Add("F_FileName",typeof(string),0,"文件名",60);
			FState=base.FieldParams.Add("F_State",typeof(int));
			FStateName=base.FieldParams.Add("F_StateName",typeof(string),0,"状态",4);
			FDescription=base.FieldParams.Add("F_Description",typeof(string),200,"描述",100);
			FDate=base.FieldParams.Add("F_Date",typeof(DateTime),0,"时间",20);
			FFileCatalogID=base.FieldParams.Add("F_FileCatalogID",typeof(int));
			FFileCatalogName=base.FieldParams.Add("F_FileCatalogName",typeof(string),0,"分类",8);
			TableProps.TableName="T_DiffusionXml";
			TableProps.DisplayName="数据订单";
			TableProps.GrantCode=InfoDiffusionIntf.GrantCode.DiffusionXml;
			TableProps.InsertEvent="DiffusionXml_Insert";
			TableProps.DeleteEvent="DiffusionXml_Delete";
		}

		public FieldParam SubscriberID
		{
			get { return FSubscriberID; }
		}

		public FieldParam SubscriberName
		{
			get { return FSubscriberName; }
		}

		public FieldParam FileID
		{
			get { return FFileID; }
		}

		public FieldParam Name
		{
			get { return FName; }
		}

		public FieldParam FileName
		{
			get { return FFileName; }
		}

		public FieldParam State
		{
			get { return FState; }
		}

		public FieldParam StateName
		{
			get { return FStateName; }
		}

		public FieldParam Description
		{
			get { return FDescription; }
		}

		public FieldParam Date
		{
			get { return FDate; }
		}
		
		public FieldParam FileCatalogID
		{
			get { return FFileCatalogID; }
		}

		public FieldParam FileCatalogName
		{
			get { return FFileCatalogName; }
		}

		/// <summary>
		/// Unlike the image query, the name and file name come unaliased from the joined XML file
		/// row c rather than from a. Rows missing a subscriber, file or catalog match are dropped
		/// by the where joins, and the order is subscriber order, then XML file order.
		/// </summary>
		public string GetCommandText(DataType pt)
		{
			return " Select a."+ID.FieldName+
				"      , b."+Subscriber.Name.FieldName+" as "+SubscriberName.FieldName+
				"      , c."+XmlFile.Name.FieldName+
				"      , c."+XmlFile.FileName.FieldName+
				"      , c."+XmlFile.FileCatalogID.FieldName+
				"      , d."+FileCatalog.Name.FieldName+" as "+FileCatalogName.FieldName+
				"      , a."+Date.FieldName+
				"      , a."+State.FieldName+
               "      ,   "+DiffusionState.GetEnumCommandText(pt, "a."+State.FieldName,StateName.FieldName)+
				"      , a."+Description.FieldName+
				"      , a."+SubscriberID.FieldName+
				"      , a."+FileID.FieldName+
				" from "+TableName+" a"+
				"     , "+Subscriber.TableName+" b"+
				"     , "+XmlFile.TableName+" c"+
				"     , "+FileCatalog.TableName+" d"+
				" where a."+SubscriberID.FieldName+" = b."+Subscriber.ID.FieldName+
				"   and a."+FileID.FieldName+" = c."+XmlFile.ID.FieldName+
				"   and c."+XmlFile.FileCatalogID.FieldName+" = d."+FileCatalog.ID.FieldName+
				" order by b."+Subscriber.Order.FieldName+
				"        , c."+XmlFile.Order.FieldName;
		}

		public int Insert(WSConnection Connection,int ASubscriberID,int AXmlFileID)
		{
			// Only the subscriber id and XML file id are passed to the base insert, in that order.
			return base.Insert(Connection,ASubscriberID,AXmlFileID);
		}

		public void ResetState(WSConnection Connection, object KeyValue)
		{
			// The key is the single argument given to DiffusionXml_Reset, together with the grant
			// code.
			Execute(Connection,"DiffusionXml_Reset",TableProps.GrantCode,new object[]{KeyValue});
		}

		public void Diffusion(WSConnection Connection,object KeyValue,DateTime ADate,int AState,string ADescription)
		{
			// Arguments go in the order key, date, state, description. AState is the number that
			// the query turns into StateName.
			Execute(Connection,"DiffusionXml_Diffusion",TableProps.GrantCode,new object[]{KeyValue,ADate,AState,ADescription});
		}
	}
}
