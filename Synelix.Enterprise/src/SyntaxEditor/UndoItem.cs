/*
 * Holds one undo snapshot: the editor's full text plus its selection start and length. The
 * collection's parameterless Add fills these in, and Undo reads them back to restore the text
 * first and the selection after it.
 */
namespace Synelix.Enterprise.SyntaxEditor
{
	//撤消项
	public class UndoItem
    {
        /// <summary>
        /// Owner passed to the constructor and only exposed through the Collection property.
        /// </summary>
        private UndoCollection FCollection;
        private string FText = null;
        private int FSelStart = 0;
        private int FSelLength = 0;

        public UndoItem(UndoCollection collection) 
        {
            FCollection = collection;
        } // UndoItem

        public string Text 
        {
            get { return FText; }
            set { FText = value; }
        }
        public UndoCollection Collection { get { return FCollection; } }
        public int SelStart 
        {
            get { return FSelStart;}
            set { FSelStart = value;}
        }
        public int SelLength 
        {
            get { return FSelLength;}
            set { FSelLength = value;}
        }

    } // UndoItem
}
