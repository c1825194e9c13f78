using System;

namespace Synelix.Enterprise
{
    /// <summary>
    /// Describes one module's image entry that belongs to a ModuleImageCollection. The collection
    /// is given at construction and never changes. The type name is kept unique within that
    /// collection.
    /// </summary>
    public class ModuleImageItem
    {
        private ModuleImageCollection FCollection;
        
        private string FModuleTypeName;
        public string ModuleTypeName
        {
            get
            {
                return FModuleTypeName;
            }
            set
            {
                // Example: A is at index 0 with "X" and B is at index 1. Setting B to "X" finds
                // n=0, which differs from 1, so it throws. Setting A to "X" again finds n=0 equal
                // to its own Index, so it is accepted.
                int n = Collection.IndexOfModuleTypeName(value);
                if ((n >= 0) && n != Index)
                {
                    throw new Exception(string.Format("类型[{0}]已经存在!", value));
                }
                else
                    FModuleTypeName = value;
            }
        }
        
        public string ModuleName
        {
            get;
            set;
        }

        public string DisplayName
        {
            get;
            set;
        }
        public int ImageIndex
        {
            get;
            set;
        }
        public ModuleImageCollection Collection
        {
            get
            {
                return this.FCollection;
            }
        }
        public int Index
        {
            get
            {
                // Computed on every read by searching the owning collection, so it reflects the
                // item's current position.
                return FCollection.IndexOf(this);
            }
        }
        public ModuleImageItem(ModuleImageCollection collection)
        {
            FCollection = collection;
        }
    }
}
