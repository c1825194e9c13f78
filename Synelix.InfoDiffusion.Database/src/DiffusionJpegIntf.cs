/*
 * Describes the image diffusion table to the database layer. DoCreate registers its fields, the
 * display fields that only the query fills, the table name, the grant code and the insert and
 * delete events. The properties expose those registrations, and the query builders use their field
 * names to join each row to its subscriber, image file and file catalog, with a state name for
 * each row. Writes go through the base insert and two named Execute calls. DoCreate must run
 * first, since every field is assigned only there.
 */
using System;

using Synelix.Database;
using static Synelix.Database.Provider;

using static Synelix.InfoDiffusion.Database.InfoDiffusionIntf;

namespace Synelix.InfoDiffusion.Database
{
	public class DiffusionJpegIntf : TableIntf, IDiffusionJpeg
	{
		private FieldParam FSubscriberID;
		private FieldParam FSubscriberName;
		private FieldParam FJpegFileID;
		private FieldParam FJpegFileName;
		private FieldParam FName;
		private FieldParam FKeyID;
		private FieldParam FFileName;
		private FieldParam FState;
		private FieldParam FStateName;
		private FieldParam FDescription;
		private FieldParam FDate;
		private FieldParam FFileCatalogID;
		private FieldParam FFileCatalogName;

		/// <summary>
		/// Runs the base setup first, then keeps each returned FieldParam so that the properties
		/// and the queries use the same registered names.
		/// </summary>
		protected override void DoCreate()
		{
			base.DoCreate ();
			FSubscriberID=base.FieldParams.Add("F_SubscriberID",typeof(int));
			// SubscriberName, JpegFileName, FileCatalogName and StateName are not read from alias
			// a; GetCommandText produces them as aliases of joined or computed values.
			FSubscriberName=base.FieldParams.Add("F_SubscriberName",typeof(string),0,"订阅者",60);
			FJpegFileID=base.FieldParams.Add("F_JpegFileID",typeof(int));
			FJpegFileName=base.FieldParams.Add("F_JpegFileName",typeof(string),0,"订阅文档",60);
			FName=base.FieldParams.Add("F_Name",typeof(string),100,"名称",40);
			FKeyID=base.FieldParams.Add("F_KeyID",typeof(int));
			FFileName=base.FieldParams.Add("F_FileName",typeof(string),0,"文件",60);
			FState=base.FieldParams.Add("F_State",typeof(int));
			FStateName=base.FieldParams.Add("F_StateName",typeof(string),0,"状态",4);
			FDescription=base.FieldParams.Add("F_Description",typeof(string),200,"描述",100);
			FDate=base.FieldParams.Add("F_Date",typeof(DateTime),0,"时间",20);
			FFileCatalogID=base.FieldParams.Add("F_FileCatalogID",typeof(int));
			FFileCatalogName=base.FieldParams.Add("F_FileCatalogName",typeof(string),0,"类别",8);
			TableProps.TableName="T_DiffusionJpeg";
			TableProps.DisplayName="图像订单";
			TableProps.GrantCode=InfoDiffusionIntf.GrantCode.DiffusionJpeg;
			TableProps.InsertEvent="DiffusionJpeg_Insert";
			TableProps.DeleteEvent="DiffusionJpeg_Delete";
		}

		public FieldParam SubscriberID
		{
			get { return FSubscriberID; }
		}

		public FieldParam SubscriberName
		{
			get { return FSubscriberName; }
		}

		public FieldParam JpegFileID
		{
			get { return FJpegFileID; }
		}

		public FieldParam JpegFileName
		{
			get { return FJpegFileName; }
		}

		public FieldParam Name
		{
			get { return FName; }
		}

		public FieldParam KeyID
		{
			get { return FKeyID; }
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
		/// The joins are where conditions, so a row whose subscriber, image file or catalog has no
		/// match is left out. Rows are ordered by subscriber order, then image file order, and pt
		/// only reaches the state-name expression that DiffusionState builds.
		/// </summary>
		public string GetCommandText(DataType pt)
		{
			return " Select a."+ID.FieldName+
				"      , b."+Subscriber.Name.FieldName+" as "+SubscriberName.FieldName+
				"      , c."+JpegFile.Name.FieldName+" as "+JpegFileName.FieldName+
				"      , c."+JpegFile.FileCatalogID.FieldName+
				"      , d."+FileCatalog.Name.FieldName+" as "+FileCatalogName.FieldName+
				"      , a."+Name.FieldName+
				"      , a."+KeyID.FieldName+
				"      , a."+FileName.FieldName+
				"      , a."+Date.FieldName+
				"      , a."+State.FieldName+
               "      ,   "+DiffusionState.GetEnumCommandText(pt, "a."+State.FieldName,StateName.FieldName)+
				"      , a."+Description.FieldName+
				"      , a."+SubscriberID.FieldName+
				"      , a."+JpegFileID.FieldName+
				" from "+TableName+" a"+
				"     , "+Subscriber.TableName+" b"+
				"     , "+JpegFile.TableName+" c"+
				"     , "+FileCatalog.TableName+" d"+
				" where a."+SubscriberID.FieldName+" = b."+Subscriber.ID.FieldName+
				"   and a."+JpegFileID.FieldName+" = c."+JpegFile.ID.FieldName+
				"   and c."+JpegFile.FileCatalogID.FieldName+" = d."+FileCatalog.ID.FieldName+
				" order by b."+Subscriber.Order.FieldName+
				"        , c."+JpegFile.Order.FieldName;
		}

		/// <summary>
		/// Wraps the query, without its ordering, as an aliased subquery so filtering can use the aliased column names; the
		/// outer where names the columns unqualified, which works because the inner select exposes
		/// a.SubscriberID and a.JpegFileID once each. Both ids are ints, so they add no quoting to
		/// the SQL.
		/// </summary>
		public string GetCommandText(DataType pt, int ASubscriberID, int AJpegFileID)
		{
			string inner=GetCommandText(pt);
			// Cuts the query at the last " order by ", so that text must keep exactly this
			// spelling and spacing; if it were missing, LastIndexOf would return -1 and Substring
			// would throw. The filtered result therefore has no set order.
			inner=inner.Substring(0,inner.LastIndexOf(" order by "));
			// For example, subscriber 3 and file 7 give "where F_SubscriberID = 3 and F_JpegFileID
			// = 7" on the alias t.
			return " select * from ( "+inner+" ) t"+
				"  where "+SubscriberID.FieldName+" = "+ASubscriberID+
				"   and "+JpegFileID.FieldName+" = "+AJpegFileID;
		}

		/// <summary>
		/// The five values go to the base insert in this order. State, date and description are not
		/// among them.
		/// </summary>
		public int Insert(WSConnection Connection,int ASubscriberID,int AJpegFileID,string AName,int AKeyID,string AFileName)
		{
			return base.Insert(Connection,ASubscriberID,AJpegFileID,AName,AKeyID,AFileName);
		}

		public void ResetState(WSConnection Connection, object KeyValue)
		{
			// The key is the only argument given to DiffusionJpeg_Reset, alongside the table's
			// grant code.
			Execute(Connection,"DiffusionJpeg_Reset",TableProps.GrantCode,new object[]{KeyValue});
		}

		public void Diffusion(WSConnection Connection,object KeyValue, DateTime ADate,int AState,string ADescription)
		{
			// Arguments are passed in the order key, date, state, description. AState is the raw
			// number that GetCommandText later shows as StateName.
			Execute(Connection,"DiffusionJpeg_Diffusion",TableProps.GrantCode,new object[]{KeyValue,ADate,AState,ADescription});
		}
	}
}
