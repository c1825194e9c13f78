/*
 * One verb entry with a name, an image index, a verb index and its own sub-verb collection, tied
 * to the VerbImageCollection that created it.
 */
using System;
using System.Windows.Forms;

namespace Synelix.Enterprise
{
    public class VerbImageItem
    {
        private VerbImageCollection FCollection;
        private SubVerbImageCollection FSubVerbList;

        public VerbImageItem(VerbImageCollection collection)
        {
            FCollection = collection;
            // Each item starts with its own empty SubVerbImageCollection, which stays the same
            // object for the item's lifetime.
            FSubVerbList = new SubVerbImageCollection();
        }

		public String VerbName { get; set;}

		public Int32 ImageIndex {get; set;}

        public VerbImageCollection Collection
        {
            get { return FCollection; }
        }

        public SubVerbImageCollection SubVerbList
        {
            get { return FSubVerbList; }
        }

        public Int32 VerbIndex { get; set; }
    }
}
