/*
 * Defines the table of image documents for the shared table layer. DoCreate registers the columns
 * and table properties, and the read-only properties expose those FieldParam objects.
 * GetCommandText lists the rows in one given state, joined with subscriber, image file and file
 * catalog names. Insert, ResetState and Diffusion pass their arguments to the base Insert and to
 * Execute under the table's grant code.
 */
using System;
using Synelix.Enterprise;
using Synelix.Database;
using static Synelix.Database.Provider;

namespace Synelix.InfoDiffusion.Database {
	/// <summary>
	/// 实时订阅图像文档接口;
	/// </summary>
	public class RealDiffusionJpegIntf : TableIntf, IRealDiffusionJpeg {
        /// <summary>
        /// These stay null until DoCreate assigns them. The properties and GetCommandText
        /// dereference them, so they only work once creation has run.
        /// </summary>
        private FieldParam FSubscriberID;
        private FieldParam FSubscriberName;
        private FieldParam FJpegFileID;
        private FieldParam FJpegFileName;
        private FieldParam FKeyID;
        private FieldParam FName;
        private FieldParam FFileName;
        private FieldParam FState;
        private FieldParam FStateName;
        private FieldParam FDescription;
        private FieldParam FDate;
        private FieldParam FFileCatalogID;
        private FieldParam FFileCatalogName;

		protected override void DoCreate() {
			base.DoCreate();

            FSubscriberID               = FieldParams.Add("F_SubscriberID", typeof(int));
            FSubscriberName             = FieldParams.Add("F_SubscriberName", typeof(string), 0, "订阅者"  , 60);
            FJpegFileID                 = FieldParams.Add("F_JpegFileID", typeof(int));
            FJpegFileName               = FieldParams.Add("F_JpegFileName"   , typeof(string), 0, "订阅文档"  , 60);
            FKeyID                      = FieldParams.Add("F_KeyID"            , typeof(int));
            FFileName                   = FieldParams.Add("F_FileName"      , typeof(string), 0, "文件", 60);
            FName                       = FieldParams.Add("F_Name"         , typeof(string), 100, "来源"  , 100);
            FState                      = FieldParams.Add("F_State"            , typeof(int));
            FStateName                  = FieldParams.Add("F_StateName"        , typeof(string), 0, "状态", 4);
            FDescription                = FieldParams.Add("F_Description"      , typeof(string), 200, "描述"  , 100);
            // This is a .NET custom date-time pattern: four-digit year, month and day, then hours
            // on a 24-hour clock, minutes and seconds.
            FDate                       = FieldParams.Add("F_Date"             , typeof(DateTime) , 0, "时间", 20, "yyyy-MM-dd HH:mm:ss");
            FFileCatalogID              = FieldParams.Add("F_FileCatalogID"    , typeof(int));
            FFileCatalogName            = FieldParams.Add("F_FileCatalogName"  , typeof(string), 0, "类别", 8);
 
            TableProps.TableName        = "T_RealDFJpeg";
            TableProps.DisplayName      = "图像文档";
            TableProps.GrantCode        = InfoDiffusionIntf.GrantCode.RealDiffusionJpeg;
            TableProps.InsertEvent      = "RealDiffusionJpeg_Insert";
            TableProps.DeleteEvent      = "RealDiffusionJpeg_Delete";
		}


        public FieldParam SubscriberID {
            get { return FSubscriberID; }
        }
        public FieldParam SubscriberName {
            get { return FSubscriberName; }
        }
        public FieldParam JpegFileID {
            get { return FJpegFileID; }
        }
        public FieldParam JpegFileName {
            get { return FJpegFileName; }
        }
        public FieldParam KeyID {
            get { return FKeyID; }
        }
        public FieldParam FileName {
            get { return FFileName; }
        }
        public FieldParam Name {
            get { return FName; }
        }
        public FieldParam State {
            get { return FState; }
        }
        public FieldParam StateName {
            get { return FStateName; }
        }
        public FieldParam Description {
            get { return FDescription; }
        }
        public FieldParam Date {
            get { return FDate; }
        }
        public FieldParam FileCatalogID {
            get { return FFileCatalogID; }
        }
        public FieldParam FileCatalogName {
            get { return FFileCatalogName; }
        }

        /// <summary>
        /// Lists only one state. AState is cast to its integer value and appended as a literal, so
        /// a state whose value is 3 adds "and a.&lt;state column&gt; = 3" to the where clause. The
        /// comma join acts as an inner join across subscriber (b), image file (c) and catalog (d),
        /// so a row with no match in any of them is dropped. Results are sorted by subscriber
        /// order, then by image file order. pt only reaches DiffusionState.GetEnumCommandText,
        /// which produces the StateName column.
        /// </summary>
        public string GetCommandText(DataType pt, DiffusionState.DataType AState) { 
            // The catalog id comes from the image file row and keeps that table's field name. The
            // subscriber, image file and catalog names are aliased to this table's SubscriberName,
            // JpegFileName and FileCatalogName fields. Each fragment begins with spaces so that
            // joined tokens stay apart.
            return " Select a." + ID.FieldName + 
                   "      , b." + InfoDiffusionIntf.Subscriber.Name.FieldName              + " as " + SubscriberName.FieldName + 
                   "      , c." + InfoDiffusionIntf.JpegFile.Name.FieldName              + " as " + JpegFileName.FieldName + 
                   "      , a." + KeyID.FieldName + 
                   "      , a." + Name.FieldName + 
                   "      , a." + FileName.FieldName + 
                   "      , c." + InfoDiffusionIntf.JpegFile.FileCatalogID.FieldName     +
                   "      , d." + InfoDiffusionIntf.FileCatalog.Name.FieldName             + " as " + FileCatalogName.FieldName + 
                   "      , a." + Date.FieldName + 
                   "      , a." + State.FieldName + 
                   "      ,   " + DiffusionState.GetEnumCommandText(pt, "a." + State.FieldName, StateName.FieldName) + 
                   "      , a." + Description.FieldName + 
                   "      , a." + SubscriberID.FieldName   + 
                   "      , a." + JpegFileID.FieldName   + 
                   " from " + TableName + " a " +
                   "    , " + InfoDiffusionIntf.Subscriber.TableName + " b" + 
                   "    , " + InfoDiffusionIntf.JpegFile.TableName + " c" + 
                   "    , " + InfoDiffusionIntf.FileCatalog.TableName + " d" + 
                   " where a." + SubscriberID.FieldName               + 
                   " = b." + InfoDiffusionIntf.Subscriber.ID.FieldName    + 
                   "   and a." + JpegFileID.FieldName             + 
                   " = c." + InfoDiffusionIntf.JpegFile.ID.FieldName    + 
                   "   and c." + InfoDiffusionIntf.JpegFile.FileCatalogID.FieldName +
                   " = d." + InfoDiffusionIntf.FileCatalog.ID.FieldName + 
                   "   and a." + State.FieldName +
                   " = " + (int)AState +
                   " order by b." + InfoDiffusionIntf.Subscriber.Order.FieldName + 
                   "        , c." + InfoDiffusionIntf.JpegFile.Order.FieldName;
        }
        /// <summary>
        /// Passes seven values to base.Insert by position: subscriber, image file, key, file name,
        /// date, state, then description. Name is not among them. The base result is returned
        /// unchanged.
        /// </summary>
        public int Insert(WSConnection Connection, int ASubscriberID, int AJpegFileID, int AKeyID, string AFileName, 
            DateTime ADate, int AState, string ADescription) {
            return base.Insert(Connection, new Object[] {ASubscriberID, AJpegFileID, AKeyID, AFileName, 
                ADate, AState, ADescription});
        }


        /// <summary>
        /// Runs RealDiffusionJpeg_Reset with the grant code and the key wrapped in a one-element
        /// array.
        /// </summary>
        public void ResetState(WSConnection Connection, object KeyValue) { 
			Execute(Connection, "RealDiffusionJpeg_Reset", GrantCode, new Object[] {KeyValue}); 
		}

        /// <summary>
        /// Runs RealDiffusionJpeg_Diffusion with the key, date, state and description. They are
        /// positional, so the order must match the command.
        /// </summary>
        public void Diffusion(WSConnection Connection, object KeyValue, DateTime ADate, int AState, string ADescription) {
            Execute(Connection, "RealDiffusionJpeg_Diffusion", GrantCode, KeyValue, ADate, AState, ADescription);
        }
	}
}
