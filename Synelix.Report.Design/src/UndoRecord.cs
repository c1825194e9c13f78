/*
 * Stores one undo snapshot of a GridReport: the page index, the indexes of the selected cells, and
 * the whole report serialized into a memory stream. ReadFromReport captures the snapshot and
 * WriteToReport restores it, reloading the stream first and then selecting cells again by index.
 * Dispose releases the stream.
 */
using System.IO;
using System;

namespace Synelix.Report.Design {
    public class UndoRecord : IDisposable {
        private int FPageIndex;
        private int []FSelection;
        private MemoryStream FData;
        private string FDescription;
        private string FAction;

        public UndoRecord() {
            // -1 marks a record that holds no page yet.
            FPageIndex = -1; 
        }

        public void Dispose() {
            if (FData != null) {
                FData.Dispose();
                FData = null;
            }
        }

        public void ReadFromReport( GridReport Report ) {
            PageIndex = Report.PageIndex;
            if (Report.Page.Selection.Count > 0) {
                FSelection = new Int32[Report.Page.Selection.Count];
                for (int index = 0; index < Report.Page.Selection.Count; index++) {
                    FSelection[index] = Report.Page.Selection[index].Index;
                }
            } else {
                // An empty selection is stored as null, not as an empty array.
                FSelection = null;
            }

            FData = new MemoryStream();
            Report.SaveToStream( FData );
        }

        public void WriteToReport( GridReport Report ) {
            // Loading comes first because it replaces the page contents; the page index and the
            // cell lookups by stored index must act on the reloaded report.
            Report.LoadFromStream( FData );
            Report.PageIndex = PageIndex;
            Report.Page.Selection.Clear();
            if (FSelection != null && FSelection.Length > 0) {
                for (int index = 0; index < FSelection.Length; index++) {
                    Report.Page.Selection.Select(Report.Page.Cells[FSelection[index]]);
                }
            } else {
                // With no stored indexes, the page's current SelectedCell is selected instead.
                Report.Page.Selection.Select( Report.Page.SelectedCell );
            }
        }

        public void Assign(UndoRecord Source) {
            FPageIndex = Source.FPageIndex;
            if (Source.FSelection != null && Source.FSelection.Length > 0) {
                // The selection array is copied, but the stream is shared by reference, so
                // disposing either record disposes the data of both.
                FSelection = new Int32[Source.FSelection.Length];
                for (int index = 0; index < Source.FSelection.Length; index++) {
                    FSelection[index] = Source.FSelection[index];
                }
            } else {
                FSelection = null;
            }
            FData = Source.FData;
            FDescription = Source.FDescription;
            FAction = Source.FAction;
        }

        public int PageIndex {
            get { return FPageIndex; }
            set { FPageIndex = value; }
        }

        public Int32[] Selection {
            get { return FSelection; }
            set { FSelection = value; }
        }

        public MemoryStream Data {
            get { return FData; }
            set { FData = value; }
        }

        public string Description {
            get { return FDescription; }
            set { FDescription = value; }
        }

        public string Action {
            get { return FAction; }
            set { FAction = value; }
        }
    }
}
