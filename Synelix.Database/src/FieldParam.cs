/*
 * A plain settings holder for one field: its name, caption, two widths, CLR type, format string,
 * alignment, frozen flag and sort mode, exposed as get/set properties with no checks or change
 * notification. Assign copies all nine backing fields from another instance, and Clone builds a
 * fresh instance and runs Assign on it, so a copy does not follow later edits to the original.
 */
namespace Synelix.Database
{
    using global::System.Drawing;
    using global::System.Windows.Forms;

    public class FieldParam
    {
        private int FDisplayWidth;

        private string FDisplayName;
        private System.Type FFieldType;
        private int FFieldWidth;
        private string FFieldName;
        private string FFormat;
        private ContentAlignment FAlignment;
        private bool FFrozen;
        private FieldSortMode FSortMode;

        /// <summary>
        /// Only alignment and sort mode get defaults here. The strings and the type stay null, the
        /// widths stay 0 and Frozen stays false until a caller sets them.
        /// </summary>
        public FieldParam()
        {
            this.FAlignment = ContentAlignment.MiddleLeft;
            this.FSortMode = FieldSortMode.Automatic;
        }

        public string FieldName
        {
            get
            {
                return this.FFieldName;
            }
            set
            {
                this.FFieldName = value;
            }
        }

        public string Format
        {
            get
            {
                return this.FFormat;
            }
            set
            {
                this.FFormat = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return this.FDisplayName;
            }
            set
            {
                this.FDisplayName = value;
            }
        }

        /// <summary>
        /// FieldWidth and DisplayWidth are stored separately and nothing in this class derives one
        /// from the other.
        /// </summary>
        public int FieldWidth
        {
            get
            {
                return this.FFieldWidth;
            }
            set
            {
                this.FFieldWidth = value;
            }
        }

        public int DisplayWidth
        {
            get
            {
                return this.FDisplayWidth;
            }
            set
            {
                this.FDisplayWidth = value;
            }
        }

        public global::System.Type FieldType
        {
            get
            {
                return this.FFieldType;
            }
            set
            {
                this.FFieldType = value;
            }
        }

        public ContentAlignment Alignment
        {
            get
            {
                return this.FAlignment;
            }
            set
            {
                this.FAlignment = value;
            }
        }

        public bool Frozen
        {
            get
            {
                return this.FFrozen;
            }
            set
            {
                this.FFrozen = value;
            }
        }

        public FieldSortMode SortMode
        {
            get
            {
                return this.FSortMode;
            }
            set
            {
                this.FSortMode = value;
            }
        }

        /// <summary>
        /// Reads the source's private fields directly, so a null Source throws
        /// NullReferenceException before anything is copied. Strings and the Type reference are
        /// shared rather than duplicated, which is harmless because strings are immutable and Type
        /// objects are shared by the runtime anyway.
        /// </summary>
        public void Assign(FieldParam Source)
        {
            this.FFieldName = Source.FFieldName;
            this.FDisplayName = Source.FDisplayName;
            this.FFieldWidth = Source.FFieldWidth;
            this.FDisplayWidth = Source.FDisplayWidth;
            this.FFieldType = Source.FFieldType;
            this.FFormat = Source.FFormat;
            this.FAlignment = Source.FAlignment;
            this.FFrozen = Source.FFrozen;
            this.FSortMode = Source.FSortMode;
        }

        /// <summary>
        /// Goes through Assign so that a field added to both Assign and the class is cloned
        /// automatically. A field added without updating Assign would keep its constructor default
        /// in the copy.
        /// </summary>
        public FieldParam Clone()
        {
            FieldParam fieldParam = new FieldParam();
            fieldParam.Assign(this);
            return fieldParam;
        }
    }
}
