/*
 * Describes one filter registered in a FilterRegistryCollection: its type, name, document name,
 * default file extension and image, plus a link back to the owning collection. CreateInstance
 * turns the stored type into a new ReportFilter object.
 */
using System;
using System.Drawing;

namespace Synelix.Report.Filter
{
    public sealed class FilterRegistryItem
    {
        private Type FFilterType;
        private string FFilterName;
        private string FDocumentName;
        private string FDefaultExt;
        private Image FImage;
        private FilterRegistryCollection FCollection;

        public FilterRegistryItem(FilterRegistryCollection collection)
        {
            this.FCollection = collection;
        }

        /// <summary>
        /// Creates the object by the type's full name from the type's own assembly, using its
        /// parameterless constructor. The result is null if the created object is not a
        /// ReportFilter. FilterType must be set before this is called.
        /// </summary>
        public ReportFilter CreateInstance()
        {
            return this.FFilterType.Assembly.CreateInstance(this.FFilterType.FullName) as ReportFilter;
        }

        public Type FilterType
        {
            get { return this.FFilterType; }
            set { this.FFilterType = value; }
        }

        public string FilterName
        {
            get { return this.FFilterName; }
            set { this.FFilterName = value; }
        }

        public string DocumentName
        {
            get { return this.FDocumentName; }
            set { this.FDocumentName = value; }
        }

        public string DefaultExt
        {
            get { return this.FDefaultExt; }
            set { this.FDefaultExt = value; }
        }

        public Image Image
        {
            get { return this.FImage; }
            set { this.FImage = value; }
        }

        public FilterRegistryCollection Collection
        {
            get { return this.FCollection; }
        }
    }
}
