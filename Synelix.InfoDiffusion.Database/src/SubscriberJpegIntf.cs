/*
 * Describes the table that links subscribers to image files. DoCreate registers the fields and
 * names the table with insert, update and delete events, and the properties expose those fields.
 * The two query builders join each link to its image file and catalog. One lists the links of
 * every subscriber together with the subscriber's name, the other lists the links of one
 * subscriber, and Insert adds a link from two ids.
 */
using Synelix.Database;
using static Synelix.InfoDiffusion.Database.InfoDiffusionIntf;

namespace Synelix.InfoDiffusion.Database
{
	public class SubscriberJpegIntf : TableIntf, ISubscriberJpeg
	{
		private FieldParam FSubscriberID;
		private FieldParam FSubscriberName;
		private FieldParam FJpegFileID;
		private FieldParam FName;
		private FieldParam FFileCatalogID;
		private FieldParam FFileCatalogName;

		protected override void DoCreate()
		{
			base.DoCreate ();
			FSubscriberID=base.FieldParams.Add("F_SubscriberID",typeof(int));
			FSubscriberName=base.FieldParams.Add("F_SubscriberName",typeof(string),0,"订阅者",8);
			FJpegFileID=base.FieldParams.Add("F_JpegFileID",typeof(int));
			FName=base.FieldParams.Add("F_Name",typeof(string),0,"名称",60);
			FFileCatalogID=base.FieldParams.Add("F_FileCatalogID",typeof(int));
			FFileCatalogName=base.FieldParams.Add("F_FileCatalogName",typeof(string),0,"分类",8);
			TableProps.TableName="T_SubscribeJpeg";
			TableProps.DisplayName="图像订单";
			TableProps.GrantCode=InfoDiffusionIntf.GrantCode.SubscriberJpeg;
			TableProps.InsertEvent="SubscriberJpeg_Insert";
			TableProps.UpdateEvent="SubscriberJpeg_Update";
			TableProps.DeleteEvent="SubscriberJpeg_Delete";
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

		public FieldParam Name
		{
			get { return FName; }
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
		/// Subscriber names come from d. Links whose file, catalog or subscriber has no match are
		/// left out, and rows are sorted by subscriber, then catalog, then file order.
		/// </summary>
		public string GetCommandText()
		{
			return " select a."+ID.FieldName+
				"      , a."+JpegFileID.FieldName+
				"      , a."+SubscriberID.FieldName+
				"      , d."+Subscriber.Name.FieldName+" as "+SubscriberName.FieldName+
				"      , b."+JpegFile.Name.FieldName+
				"      , b."+JpegFile.FileCatalogID.FieldName+
				"      , c."+FileCatalog.Name.FieldName+" as "+FileCatalogName.FieldName+
				" from "+TableProps.TableName+" a"+
				"     , "+JpegFile.TableName+" b"+
				"     , "+FileCatalog.TableName+" c"+
				"     , "+Subscriber.TableName+" d"+
				" where a."+JpegFileID.FieldName+" = b."+JpegFile.ID.FieldName+
				"   and b."+JpegFile.FileCatalogID.FieldName+" = c."+FileCatalog.ID.FieldName+
				"   and a."+SubscriberID.FieldName+" = d."+Subscriber.ID.FieldName+
				" order by d."+Subscriber.Order.FieldName+
				"        , c."+FileCatalog.Order.FieldName+
				"        , b."+JpegFile.Order.FieldName;
		}

		/// <summary>
		/// Leaves out the subscriber columns because every row shares one subscriber. ASubscriberID
		/// is an int, so concatenating it adds only digits and perhaps a minus sign; for example,
		/// 12 gives "= 12". Rows are ordered by catalog, then file.
		/// </summary>
		public string GetCommandText(int ASubscriberID)
		{
			return " select a."+ID.FieldName+
				"      , a."+JpegFileID.FieldName+
				"      , b."+JpegFile.Name.FieldName+
				"      , b."+JpegFile.FileCatalogID.FieldName+
				"      , c."+FileCatalog.Name.FieldName+" as "+FileCatalogName.FieldName+
				" from "+TableProps.TableName+" a"+
				"     , "+JpegFile.TableName+" b"+
				"     , "+FileCatalog.TableName+" c"+
				" where a."+JpegFileID.FieldName+" = b."+JpegFile.ID.FieldName+
				"   and b."+JpegFile.FileCatalogID.FieldName+" = c."+FileCatalog.ID.FieldName+
				"   and a."+SubscriberID.FieldName+" = "+ASubscriberID+
				" order by c."+FileCatalog.Order.FieldName+
				"        , b."+JpegFile.Order.FieldName;
		}

		/// <summary>
		/// Inside this method, SubscriberID is the int parameter, which hides the FieldParam
		/// property of the same name. The two ids go to the base insert in this order.
		/// </summary>
		public int Insert(WSConnection Connection,int SubscriberID,int AJpegFileID)
		{
			return base.Insert(Connection,SubscriberID,AJpegFileID);
		}

	}
}
