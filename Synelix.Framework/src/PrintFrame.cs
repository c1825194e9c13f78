/*
 * Wraps an existing data set frame for printing, copying its connection and authority code, and
 * loads a report layout from compressed bytes that subclasses supply through GetReportData; the
 * base returns null, so LoadReport leaves the report unchanged.
 */
using System;
using System.IO;
using Synelix.Database;
using Synelix.Enterprise.Zip;
using SynelixReport = Synelix.Report;

namespace Synelix.Framework
{
    public class PrintFrame: BSDataSetFrame
    {
		private BSDataSetFrame FDataSetFrame;

        public PrintFrame(BSDataSetFrame frame)
        {
			FDataSetFrame = frame;
			Connection = frame.Connection;
			AuthorityCode = frame.AuthorityCode;
			PageMode = false;
        }

		protected virtual object GetReportData(object KeyValue)
		{
			return null;
		}

		public void LoadReport(SynelixReport.GridReport Report, object KeyValue)
		{
			Object TempObject = GetReportData(KeyValue);

			// Any result other than a byte array, including null, is ignored.
			if(TempObject is byte[])
			{
				using(MemoryStream rmsSource = new MemoryStream((byte[])TempObject))
				{
					using(MemoryStream rmsTarget = ZipTool.InflateStream(rmsSource))
					{
						// Rewinds the inflated stream so the report reads it from its start.
						rmsTarget.Position = 0;
						Report.LoadFromStream(rmsTarget);
					}
				}

			}
		}

		public virtual void ShowPrint()
		{
		}

		public virtual void ShowBatchPrint()
		{
		}
		/// <summary>
		/// 只读属性 DataSetFrame
		/// 返回 BSDataSetFrame
		/// </summary>
		public BSDataSetFrame DataSetFrame
		{
			get
			{
				return FDataSetFrame;
			}
		}
	}
}
