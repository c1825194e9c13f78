/*
 * Defines report colors: each pairs a System.Drawing.Color with an integer code, an invariant name
 * and a localized name, and follows the DataElement contract for copying, text conversion and XML
 * persistence. The static palette properties build a new instance on every read, so a caller can
 * change what it receives without affecting later reads. Equality, hashing and the default test
 * all compare the four fields by value, and the default is the Transparent entry with code -1.
 * Saving writes the integer code to an XML attribute only for non-default colors. Loading passes
 * the attribute text to ReportColors.ToReportColor and copies the result in with Assign, or falls
 * back to Transparent when the attribute is absent. The TypeConverter and Editor attributes on the
 * class let a property grid show and edit these values through ReportColorConverter and
 * ReportColorEditor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml;


namespace Synelix.Report
{
    /// <summary>
    /// Implements a report color.
    /// </summary>
    [TypeConverter(typeof(ReportColorConverter)),
    Editor(typeof(ReportColorEditor), typeof(UITypeEditor))]
    public class ReportColor : DataElement, IDataElement
    {
        #region Construction and Destruction

        /// <summary>
        /// Leaves all four fields at their type defaults: Value 0, an empty Color struct, and null
        /// Name and LocalName. The palette getters fill the fields through the property setters;
        /// other callers can use Assign or FromString.
        /// </summary>
        public ReportColor() : base()
        {
        }

        /// <summary>
        /// Copy constructor. It runs the parameterless constructor first, then copies the source
        /// through Assign. For a non-null source the new object is a separate instance that is
        /// equal under == to the one passed in.
        /// </summary>
        public ReportColor(ReportColor color) : this()
        {
            // Copying through Assign rather than field by field here means the DataElement part of
            // the state is copied by base.Assign as well, in the same way as for any other
            // assignment.
            this.Assign(color);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Integer code of the color. The palette uses -1 for Transparent and 1 through 139 for the
        /// other entries, and SaveToXmlNode writes this number as the attribute text.
        /// </summary>
        public int Value
        {
            get { return FValue; }

            set { FValue = value; }
        }

        /// <summary>
        /// The System.Drawing color for this entry. It takes part in equality, so two entries with
        /// the same code and names but different Color values compare unequal.
        /// </summary>
        public Color Color
        {
            get { return FColor; }

            set { FColor = value; }
        }

        /// <summary>
        /// Invariant name, returned by ToDefaultString. The palette entries use the System.Drawing
        /// color name, so it can differ in case from the property that built the entry; for example
        /// HoneyDew sets it to Honeydew.
        /// </summary>
        public string Name
        {
            get { return FName; }

            set { FName = value; }
        }

        /// <summary>
        /// Localized name, returned by ToLocalString. Like Name it is compared in == and hashed in
        /// GetHashCode, so changing only this text makes a color unequal to the palette entry it
        /// was copied from.
        /// </summary>
        public string LocalName
        {
            get { return FLocalName; }

            set { FLocalName = value; }
        }

        /// <summary>
        /// Reports 0 for the default color and Value for every other color. Example: Transparent
        /// has Value -1 but Index 0, and Navy has Value 2 and Index 2.
        /// </summary>
        public int Index
        {
            get
            {
                // IsDefault compares all four fields with a freshly built Transparent. A color
                // with Value -1 but a different Name is therefore not default, and it returns -1
                // here.
                if (IsDefault)
                {
                    return 0;
                }
                return this.Value;
            }
        }

        #endregion

        #region Static Members

        /// <summary>
        /// Compares the same four fields as ==, so for any pair of operands the two operators give
        /// opposite answers, including when one or both are null.
        /// </summary>
        public static bool operator !=(ReportColor left, ReportColor right)
        {
            // ReferenceEquals is used rather than == or != on the operands, because comparing a
            // ReportColor with null through these operators would call this overload again and
            // recurse. Two null references count as equal, so != is false for them.
            if (object.ReferenceEquals(left, right)) return false;
            // Only one side is null at this point, which makes the pair unequal.
            if (object.ReferenceEquals(left, null) || object.ReferenceEquals(right, null)) return true;
            // The || chain stops at the first differing field. Example: Blue (Value 5) against
            // Navy (Value 2) returns true at the Value test. Strings compare by content, so
            // separately built names still match.
            return (left.Value != right.Value) ||
                (left.Color != right.Color) ||
                (left.Name != right.Name) ||
                (left.LocalName != right.LocalName);
        }

        /// <summary>
        /// Value equality over Value, Color, Name and LocalName. Equals and IsDefault both go
        /// through this operator.
        /// </summary>
        public static bool operator ==(ReportColor left, ReportColor right)
        {
            if (object.ReferenceEquals(left, right)) return true;
            // Reached only when at least one operand is null and the other is not, because two
            // nulls already returned true above.
            if (object.ReferenceEquals(left, null) || object.ReferenceEquals(right, null)) return false;
            // Color == compares the whole System.Drawing value, including its known-color
            // identity, not only the ARGB channels. A Color built with FromArgb from the channels
            // of Color.Black therefore does not match the Black entry.
            return (left.Value == right.Value) &&
                (left.Color == right.Color) &&
                (left.Name == right.Name) &&
                (left.LocalName == right.LocalName);
        }

        /// <summary>
        /// Applies a type test first, so a null obj or an object of another type returns false
        /// before == is reached. Otherwise it gives the same result as ==.
        /// </summary>
        public override bool Equals(Object obj)
        {
            // The cast cannot fail because it runs only after the is test has succeeded.
            return (obj is ReportColor) && (this == (ReportColor)obj);
        }

        /// <summary>
        /// Combines with XOR the hashes of the four fields that == compares, so colors equal under
        /// == always get the same hash code, as hash-based collections require. The hashes of Name
        /// and LocalName are read directly, so both must be non-null when this runs.
        /// </summary>
        public override int GetHashCode()
        {
            // The type hash adds the same constant to every ReportColor's hash. It does not change
            // which two colors share a hash code.
            return typeof(ReportColor).GetHashCode() ^
                this.Value.GetHashCode() ^
                this.Color.GetHashCode() ^
                this.Name.GetHashCode() ^
                this.LocalName.GetHashCode();
        }

        #endregion

        #region Implements Base Class

        /// <summary>
        /// A color is default exactly when it equals, under ==, a new Transparent entry. Each read
        /// of this property therefore allocates one comparison object.
        /// </summary>
        public override bool IsDefault
        {
            get { return (this == Transparent); }
        }

        /// <summary>
        /// Returns Name unchanged; for example "Black" for the Black entry. It is null for an
        /// instance made by the parameterless constructor and never filled.
        /// </summary>
        public override string ToDefaultString()
        {
            return this.FName;
        }

        /// <summary>
        /// Returns LocalName unchanged. The palette entries fill it with their localized names, and
        /// it is the text counterpart of ToDefaultString.
        /// </summary>
        public override string ToLocalString()
        {
            return this.FLocalName;
        }

        /// <summary>
        /// The parameter named Value hides the Value property inside this method, so Value here is
        /// the incoming text, not the integer code.
        /// </summary>
        public override void FromString(string Value)
        {
            // The text is resolved to a whole ReportColor by ReportColors.ToReportColor, and
            // nothing is parsed in this class itself.
            ReportColor color = Synelix.Report.ReportColors.ToReportColor
                (Value);
            // Assign overwrites this instance in place, so every holder of a reference to this
            // object sees the new color.
            this.Assign(color);
        }

        /// <summary>
        /// Writes the integer code as the attribute named by Prefix; for example the text "2" for
        /// Navy. Nothing is written for Transparent. LoadFromXmlNode turns a missing attribute back
        /// into Transparent, so the default still comes back after a save and load.
        /// </summary>
        public override void SaveToXmlNode(XmlElement Node, string Prefix)
        {
            // Skipping the default leaves the element without an attribute for colors that were
            // never changed from Transparent.
            if (!IsDefault)
            {
                // Stores the code rather than Name or the ARGB value, so the saved text means
                // something only together with the code numbers assigned in the palette getters
                // below.
                Node.SetAttribute(Prefix, this.FValue.ToString());
            }
        }

        /// <summary>
        /// Mirrors SaveToXmlNode. An attribute under Prefix is converted through FromString; an
        /// absent attribute resets this color to Transparent instead of keeping whatever it held
        /// before.
        /// </summary>
        public override void LoadFromXmlNode(XmlElement Node, string Prefix)
        {
            if (Node.HasAttribute(Prefix))
            {
                // The attribute text goes to ReportColors.ToReportColor unchanged, so a load gives
                // back the saved color only as far as that method maps the numeric text to the
                // same entry.
                this.FromString(Node.GetAttribute(Prefix));
            }
            else
            {
                // The reset matters when one object is loaded more than once. Without it, a color
                // from an earlier load would remain after reading a node that stores none.
                this.RestoreToDefault();
            }
        }

        /// <summary>
        /// Copies the base-class state first, then the four color fields when Source is a
        /// ReportColor. A Source of another DataElement type gets only the base copy, and the color
        /// fields keep their old values.
        /// </summary>
        public override void Assign(DataElement Source)
        {
            base.Assign(Source);

            // The is test is false for a null Source as well, so in that case the field copy below
            // is skipped.
            if (Source is ReportColor)
            {
                // Fields are copied directly, not through the properties. Color is a struct and is
                // copied by value, and strings are immutable, so nothing copied here can change
                // later through the source object.
                FValue = (Source as ReportColor).FValue;
                FColor = (Source as ReportColor).FColor;
                FName = (Source as ReportColor).FName;
                FLocalName = (Source as ReportColor).FLocalName;
            }
        }

        /// <summary>
        /// Copies a new Transparent into this instance. Afterwards IsDefault is true, Index is 0,
        /// and SaveToXmlNode writes nothing.
        /// </summary>
        public override void RestoreToDefault()
        {
            // Going through Assign rather than setting the fields by hand also resets the
            // DataElement part of the state to the values held by a new Transparent.
            Assign(Transparent);
        }

        #endregion

        #region General Definition

        /// <summary>
        /// The default back color is the same Transparent entry that IsDefault checks for, so a
        /// back color left at this default is never written to XML.
        /// </summary>
        public static ReportColor DefaultBackColor { get { return Transparent; } }

        /// <summary>
        /// The default fore color is Black, with Value 1. It is not the IsDefault entry, so a fore
        /// color left at Black is still written to XML as "1".
        /// </summary>
        public static ReportColor DefaultForeColor { get { return Black; } }

        /// <summary>
        /// The default entry. Value -1 keeps it apart from the 1 to 139 range of the other entries,
        /// and Index reports it as 0.
        /// </summary>
        public static ReportColor Transparent 
        { 
            get 
            {
                // A new object is built on every read, so a caller that changes the returned
                // instance cannot change what later reads of Transparent, and hence IsDefault,
                // compare against.
                ReportColor obj = new ReportColor();
                obj.Value = -1;
                obj.LocalName = "透明";
                obj.Name = "Transparent";
                // Color.Transparent has an alpha of zero, so drawing with this entry leaves the
                // background visible.
                obj.Color = Color.Transparent;
                return obj;
            } 
        }

        /// <summary>
        /// First regular entry, Value 1, and also DefaultForeColor. The setters here run in a
        /// different order from most entries, which makes no difference because each setter only
        /// stores its field.
        /// </summary>
        public static ReportColor Black 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 1;
                obj.LocalName = "黑色";
                obj.Color = Color.Black;
                obj.Name = "Black";
                return obj;
            } 
        }

        /// <summary>
        /// Value 2. Index also returns 2, and SaveToXmlNode writes the text "2".
        /// </summary>
        public static ReportColor Navy 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 2;
                obj.LocalName = "藏青";
                obj.Name = "Navy";
                obj.Color = Color.Navy;
                return obj;
            } 
        }

        /// <summary>
        /// Value 3. Two reads of this property give two distinct objects that are equal under ==
        /// and Equals and have the same hash code.
        /// </summary>
        public static ReportColor DarkBlue 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 3;
                obj.LocalName = "深蓝";
                obj.Color = Color.DarkBlue;
                obj.Name = "DarkBlue";
                return obj;
            } 
        }

        /// <summary>
        /// Value 4. ReferenceEquals on two separate reads is false, because each read constructs a
        /// new instance.
        /// </summary>
        public static ReportColor MediumBlue    
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 4;
                obj.LocalName = "中蓝";
                obj.Color = Color.MediumBlue;
                obj.Name = "MediumBlue";
                return obj;
            } 
        }

        /// <summary>
        /// Value 5. Compared with Navy, the != operator returns true at its first term, because 5
        /// differs from 2.
        /// </summary>
        public static ReportColor Blue          
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 5;
                obj.LocalName = "蓝色";
                obj.Color = Color.Blue;
                obj.Name = "Blue";
                return obj;
            } 
        }

        /// <summary>
        /// Value 6. Color.DarkGreen and Color.Green are distinct named colors, so this entry and
        /// Green (Value 7) would differ on Color alone.
        /// </summary>
        public static ReportColor DarkGreen     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 6;
                obj.LocalName = "深绿";
                obj.Color = Color.DarkGreen;
                obj.Name = "DarkGreen";
                return obj;
            } 
        }

        public static ReportColor Green         
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 7;
                obj.LocalName = "调和绿";
                obj.Color = Color.Green;
                obj.Name = "Green";
                return obj;
            } 
        }

        /// <summary>
        /// Value 8. Changing Name on a returned Teal makes it unequal to a fresh Teal, even though
        /// Value and Color still match, because == checks all four fields.
        /// </summary>
        public static ReportColor Teal          
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 8;
                obj.LocalName = "鸭翅绿";
                obj.Color = Color.Teal;
                obj.Name = "Teal";
                return obj;
            } 
        }

        public static ReportColor DarkCyan      
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 9;
                obj.LocalName = "深青";
                obj.Color = Color.DarkCyan;
                obj.Name = "DarkCyan";
                return obj;
            } 
        }

        /// <summary>
        /// Value 10, the first two-digit code, saved as the attribute text "10".
        /// </summary>
        public static ReportColor DeepSkyBlue   
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 10;
                obj.LocalName = "深天蓝";
                obj.Color = Color.DeepSkyBlue;
                obj.Name = "DeepSkyBlue";
                return obj;
            } 
        }

        public static ReportColor LightSteelBlue 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 11;
                obj.LocalName = "浅钢青";
                obj.Color = Color.LightSteelBlue;
                obj.Name = "LightSteelBlue";
                return obj;
            } 
        }

        public static ReportColor DarkTurquoise 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 12;
                obj.LocalName = "深松石绿";
                obj.Color = Color.DarkTurquoise;
                obj.Name = "DarkTurquoise";
                return obj;
            } 
        }

        public static ReportColor DarkViolet    
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 13;
                obj.LocalName = "深紫";
                obj.Color = Color.DarkViolet;
                obj.Name = "DarkViolet";
                return obj;
            } 
        }

        public static ReportColor MediumSpringGreen 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 14;
                obj.LocalName = "中嫩绿";
                obj.Color = Color.MediumSpringGreen;
                obj.Name = "MediumSpringGreen";
                return obj;
            } 
        }

        /// <summary>
        /// Value 15. ToDefaultString returns "Lime", the System.Drawing name of the color.
        /// </summary>
        public static ReportColor Lime          
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 15;
                obj.LocalName = "绿色";
                obj.Color = Color.Lime;
                obj.Name = "Lime";
                return obj;
            } 
        }

        public static ReportColor SpringGreen   
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 16;
                obj.LocalName = "春绿";
                obj.Color = Color.SpringGreen;
                obj.Name = "SpringGreen";
                return obj;
            } 
        }

        /// <summary>
        /// Aqua (Value 17) and Cyan (Value 18) have the same ARGB channels in System.Drawing. They
        /// remain separate entries because their codes differ, and Color == also tells the two
        /// known colors apart.
        /// </summary>
        public static ReportColor Aqua          
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 17;
                obj.LocalName = "水色";
                obj.Color = Color.Aqua;
                obj.Name = "Aqua";
                return obj;
            } 
        }

        /// <summary>
        /// Value 18. Because its Color matches Aqua's channels but not Aqua's known-color identity,
        /// a color read back from its ARGB alone could not say which of the two entries it came
        /// from.
        /// </summary>
        public static ReportColor Cyan          
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 18;
                obj.LocalName = "青色";
                obj.Color = Color.Cyan;
                obj.Name = "Cyan";
                return obj;
            } 
        }

        public static ReportColor DarkOliveGreen 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 19;
                obj.LocalName = "深橄榄绿";
                obj.Color = Color.DarkOliveGreen;
                obj.Name = "DarkOliveGreen";
                return obj;
            } 
        }

        public static ReportColor DarkSlateBlue 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 20;
                obj.LocalName = "深岩蓝";
                obj.Color = Color.DarkSlateBlue;
                obj.Name = "DarkSlateBlue";
                return obj;
            } 
        }

        public static ReportColor DarkOrchid    
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 21;
                obj.LocalName = "深洋兰紫";
                obj.Color = Color.DarkOrchid;
                obj.Name = "DarkOrchid";
                return obj;
            } 
        }

        public static ReportColor DarkSlateGray 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 22;
                obj.LocalName = "深岩灰";
                obj.Color = Color.DarkSlateGray;
                obj.Name = "DarkSlateGray";
                return obj;
            } 
        }

        /// <summary>
        /// Value 23. Like every entry, the getter sets all four compared fields, so a fresh read
        /// never compares unequal to another fresh read.
        /// </summary>
        public static ReportColor MidnightBlue
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 23;
                obj.LocalName = "午夜蓝";
                obj.Color = Color.MidnightBlue;
                obj.Name = "MidnightBlue";
                return obj;
            } 
        }

        public static ReportColor DodgerBlue    
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 24;
                obj.LocalName = "湖蓝";
                obj.Color = Color.DodgerBlue;
                obj.Name = "DodgerBlue";
                return obj;
            } 
        }

        public static ReportColor LightSeaGreen 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 25;
                obj.LocalName = "浅海藻绿";
                obj.Color = Color.LightSeaGreen;
                obj.Name = "LightSeaGreen";
                return obj;
            } 
        }

        public static ReportColor ForestGreen   
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 26;
                obj.LocalName = "森林绿";
                obj.Color = Color.ForestGreen;
                obj.Name = "ForestGreen";
                return obj;
            } 
        }

        public static ReportColor SeaGreen      
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 27;
                obj.LocalName = "海藻绿";
                obj.Color = Color.SeaGreen;
                obj.Name = "SeaGreen";
                return obj;
            } 
        }

        public static ReportColor LimeGreen     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 28;
                obj.LocalName = "青柠绿";
                obj.Color = Color.LimeGreen;
                obj.Name = "LimeGreen";
                return obj;
            } 
        }

        public static ReportColor MediumSeaGreen 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 29;
                obj.LocalName = "中海藻绿";
                obj.Color = Color.MediumSeaGreen;
                obj.Name = "MediumSeaGreen";
                return obj;
            } 
        }

        public static ReportColor Turquoise     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 30;
                obj.LocalName = "松石绿";
                obj.Color = Color.Turquoise;
                obj.Name = "Turquoise";
                return obj;
            } 
        }

        public static ReportColor RoyalBlue     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 31;
                obj.LocalName = "品蓝";
                obj.Color = Color.RoyalBlue;
                obj.Name = "RoyalBlue";
                return obj;
            } 
        }

        public static ReportColor SteelBlue     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 32;
                obj.LocalName = "钢青";
                obj.Color = Color.SteelBlue;
                obj.Name = "SteelBlue";
                return obj;
            } 
        }

        public static ReportColor MediumTurquoise 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 33;
                obj.LocalName = "中松石绿";
                obj.Color = Color.MediumTurquoise;
                obj.Name = "MediumTurquoise";
                return obj;
            } 
        }

        public static ReportColor Indigo        
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 34;
                obj.LocalName = "靛蓝";
                obj.Color = Color.Indigo;
                obj.Name = "Indigo";
                return obj;
            } 
        }

        public static ReportColor CadetBlue     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 35;
                obj.LocalName = "军服蓝";
                obj.Color = Color.CadetBlue;
                obj.Name = "CadetBlue";
                return obj;
            } 
        }

        public static ReportColor CornflowerBlue 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 36;
                obj.LocalName = "矢车菊蓝";
                obj.Color = Color.CornflowerBlue;
                obj.Name = "CornflowerBlue";
                return obj;
            } 
        }

        public static ReportColor MediumAquamarine 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 37;
                obj.LocalName = "中碧绿";
                obj.Color = Color.MediumAquamarine;
                obj.Name = "MediumAquamarine";
                return obj;
            } 
        }

        /// <summary>
        /// Value 38. The codes follow the order of this list, not a brightness order, as the gray
        /// entries show.
        /// </summary>
        public static ReportColor DimGray       
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 38;
                obj.LocalName = "昏灰";
                obj.Color = Color.DimGray;
                obj.Name = "DimGray";
                return obj;
            } 
        }

        public static ReportColor SlateBlue     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 39;
                obj.LocalName = "岩蓝";
                obj.Color = Color.SlateBlue;
                obj.Name = "SlateBlue";
                return obj;
            } 
        }

        public static ReportColor OliveDrab     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 40;
                obj.LocalName = "橄榄绿";
                obj.Color = Color.OliveDrab;
                obj.Name = "OliveDrab";
                return obj;
            } 
        }

        public static ReportColor SlateGray     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 41;
                obj.LocalName = "岩灰";
                obj.Color = Color.SlateGray;
                obj.Name = "SlateGray";
                return obj;
            } 
        }

        public static ReportColor LightSlateGray 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 42;
                obj.LocalName = "浅岩灰";
                obj.Color = Color.LightSlateGray;
                obj.Name = "LightSlateGray";
                return obj;
            } 
        }

        public static ReportColor MediumSlateBlue 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 43;
                obj.LocalName = "中岩蓝";
                obj.Color = Color.MediumSlateBlue;
                obj.Name = "MediumSlateBlue";
                return obj;
            } 
        }

        public static ReportColor LawnGreen     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 44;
                obj.LocalName = "草坪绿";
                obj.Color = Color.LawnGreen;
                obj.Name = "LawnGreen";
                return obj;
            } 
        }

        public static ReportColor Chartreuse    
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 45;
                obj.LocalName = "查特酒绿";
                obj.Color = Color.Chartreuse;
                obj.Name = "Chartreuse";
                return obj;
            } 
        }

        public static ReportColor Aquamarine    
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 46;
                obj.LocalName = "碧绿";
                obj.Color = Color.Aquamarine;
                obj.Name = "Aquamarine";
                return obj;
            } 
        }

        public static ReportColor Maroon        
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 47;
                obj.LocalName = "栗色";
                obj.Color = Color.Maroon;
                obj.Name = "Maroon";
                return obj;
            } 
        }

        public static ReportColor Purple        
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 48;
                obj.LocalName = "紫色";
                obj.Color = Color.Purple;
                obj.Name = "Purple";
                return obj;
            } 
        }

        public static ReportColor Olive         
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 49;
                obj.LocalName = "橄榄色";
                obj.Color = Color.Olive;
                obj.Name = "Olive";
                return obj;
            } 
        }

        /// <summary>
        /// Value 50, with Index also 50, since only the default entry is remapped by Index.
        /// </summary>
        public static ReportColor Gray          
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 50;
                obj.LocalName = "灰色";
                obj.Color = Color.Gray;
                obj.Name = "Gray";
                return obj;
            } 
        }

        public static ReportColor SkyBlue       
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 51;
                obj.LocalName = "天蓝";
                obj.Color = Color.SkyBlue;
                obj.Name = "SkyBlue";
                return obj;
            } 
        }

        public static ReportColor LightSkyBlue  
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 52;
                obj.LocalName = "浅天蓝";
                obj.Color = Color.LightSkyBlue;
                obj.Name = "LightSkyBlue";
                return obj;
            } 
        }

        public static ReportColor BlueViolet    
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 53;
                obj.LocalName = "蓝紫色";
                obj.Color = Color.BlueViolet;
                obj.Name = "BlueViolet";
                return obj;
            } 
        }

        public static ReportColor DarkRed       
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 54;
                obj.LocalName = "深红";
                obj.Color = Color.DarkRed;
                obj.Name = "DarkRed";
                return obj;
            } 
        }

        public static ReportColor DarkMagenta   
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 55;
                obj.LocalName = "深品红";
                obj.Color = Color.DarkMagenta;
                obj.Name = "DarkMagenta";
                return obj;
            } 
        }

        public static ReportColor SaddleBrown   
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 56;
                obj.LocalName = "鞍褐";
                obj.Color = Color.SaddleBrown;
                obj.Name = "SaddleBrown";
                return obj;
            } 
        }

        public static ReportColor DarkSeaGreen  
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 57;
                obj.LocalName = "深海藻绿";
                obj.Color = Color.DarkSeaGreen;
                obj.Name = "DarkSeaGreen";
                return obj;
            } 
        }

        public static ReportColor LightGreen    
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 58;
                obj.LocalName = "浅绿";
                obj.Color = Color.LightGreen;
                obj.Name = "LightGreen";
                return obj;
            } 
        }

        public static ReportColor MediumPurple  
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 59;
                obj.LocalName = "中紫";
                obj.Color = Color.MediumPurple;
                obj.Name = "MediumPurple";
                return obj;
            } 
        }

        public static ReportColor PaleGreen     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 60;
                obj.LocalName = "白绿色";
                obj.Color = Color.PaleGreen;
                obj.Name = "PaleGreen";
                return obj;
            } 
        }

        public static ReportColor YellowGreen   
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 61;
                obj.LocalName = "暗黄绿色";
                obj.Color = Color.YellowGreen;
                obj.Name = "YellowGreen";
                return obj;
            } 
        }

        public static ReportColor Sienna        
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 62;
                obj.LocalName = "土黄赭";
                obj.Color = Color.Sienna;
                obj.Name = "Sienna";
                return obj;
            } 
        }

        public static ReportColor Brown         
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 63;
                obj.LocalName = "褐色";
                obj.Color = Color.Brown;
                obj.Name = "Brown";
                return obj;
            } 
        }

        /// <summary>
        /// Value 64. In System.Drawing, DarkGray is lighter than Gray (Value 50), so the codes do
        /// not grow with darkness.
        /// </summary>
        public static ReportColor DarkGray      
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 64;
                obj.LocalName = "暗灰";
                obj.Color = Color.DarkGray;
                obj.Name = "DarkGray";
                return obj;
            } 
        }

        public static ReportColor LightBlue     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 65;
                obj.LocalName = "浅蓝";
                obj.Color = Color.LightBlue;
                obj.Name = "LightBlue";
                return obj;
            } 
        }

        public static ReportColor GreenYellow   
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 66;
                obj.LocalName = "黄绿色";
                obj.Color = Color.GreenYellow;
                obj.Name = "GreenYellow";
                return obj;
            } 
        }

        public static ReportColor PaleTurquoise 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 67;
                obj.LocalName = "白松石绿";
                obj.Color = Color.PaleTurquoise;
                obj.Name = "PaleTurquoise";
                return obj;
            } 
        }

        public static ReportColor PowderBlue    
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 68;
                obj.LocalName = "粉末蓝";
                obj.Color = Color.PowderBlue;
                obj.Name = "PowderBlue";
                return obj;
            } 
        }

        public static ReportColor Firebrick     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 69;
                obj.LocalName = "火砖红";
                obj.Color = Color.Firebrick;
                obj.Name = "Firebrick";
                return obj;
            } 
        }

        public static ReportColor DarkGoldenrod 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 70;
                obj.LocalName = "深金菊黄";
                obj.Color = Color.DarkGoldenrod;
                obj.Name = "DarkGoldenrod";
                return obj;
            } 
        }

        public static ReportColor MediumOrchid  
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 71;
                obj.LocalName = "中洋兰紫";
                obj.Color = Color.MediumOrchid;
                obj.Name = "MediumOrchid";
                return obj;
            } 
        }

        public static ReportColor RosyBrown     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 72;
                obj.LocalName = "玫瑰褐";
                obj.Color = Color.RosyBrown;
                obj.Name = "RosyBrown";
                return obj;
            } 
        }

        public static ReportColor DarkKhaki     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 73;
                obj.LocalName = "深卡其色";
                obj.Color = Color.DarkKhaki;
                obj.Name = "DarkKhaki";
                return obj;
            } 
        }

        /// <summary>
        /// Value 74. Saved as "74" and, after loading through ReportColors.ToReportColor, compared
        /// with the original entry on all four fields.
        /// </summary>
        public static ReportColor Silver        
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 74;
                obj.LocalName = "银色";
                obj.Color = Color.Silver;
                obj.Name = "Silver";
                return obj;
            } 
        }

        public static ReportColor MediumVioletRed 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 75;
                obj.LocalName = "中紫红";
                obj.Color = Color.MediumVioletRed;
                obj.Name = "MediumVioletRed";
                return obj;
            } 
        }

        public static ReportColor IndianRed     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 76;
                obj.LocalName = "印度红";
                obj.Color = Color.IndianRed;
                obj.Name = "IndianRed";
                return obj;
            } 
        }

        public static ReportColor Peru          
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 77;
                obj.LocalName = "秘鲁红";
                obj.Color = Color.Peru;
                obj.Name = "Peru";
                return obj;
            } 
        }

        public static ReportColor Chocolate     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 78;
                obj.LocalName = "巧克力色";
                obj.Color = Color.Chocolate;
                obj.Name = "Chocolate";
                return obj;
            } 
        }

        public static ReportColor Tan           
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 79;
                obj.LocalName = "日晒褐";
                obj.Color = Color.Tan;
                obj.Name = "Tan";
                return obj;
            } 
        }

        /// <summary>
        /// Value 80, placed after DarkGray (64) and Gray (50) in the code order.
        /// </summary>
        public static ReportColor LightGray     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 80;
                obj.LocalName = "亮灰";
                obj.Color = Color.LightGray;
                obj.Name = "LightGray";
                return obj;
            } 
        }

        public static ReportColor PaleVioletRed 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 81;
                obj.LocalName = "白紫红";
                obj.Color = Color.PaleVioletRed;
                obj.Name = "PaleVioletRed";
                return obj;
            } 
        }

        public static ReportColor Thistle       
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 82;
                obj.LocalName = "蓟紫";
                obj.Color = Color.Thistle;
                obj.Name = "Thistle";
                return obj;
            } 
        }

        public static ReportColor Orchid        
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 83;
                obj.LocalName = "洋兰紫";
                obj.Color = Color.Orchid;
                obj.Name = "Orchid";
                return obj;
            } 
        }

        public static ReportColor Goldenrod     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 84;
                obj.LocalName = "金菊黄";
                obj.Color = Color.Goldenrod;
                obj.Name = "Goldenrod";
                return obj;
            } 
        }

        /// <summary>
        /// Value 85. Its hash code is the XOR of the type hash and the hashes of 85, Color.Crimson,
        /// "Crimson" and the localized name.
        /// </summary>
        public static ReportColor Crimson       
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 85;
                obj.LocalName = "绯红";
                obj.Color = Color.Crimson;
                obj.Name = "Crimson";
                return obj;
            } 
        }

        /// <summary>
        /// Value 86. The getter builds a new instance each time, as every palette getter does, so
        /// there is no shared mutable state between reads.
        /// </summary>
        public static ReportColor Gainsboro     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 86;
                obj.LocalName = "庚氏灰";
                obj.Color = Color.Gainsboro;
                obj.Name = "Gainsboro";
                return obj;
            } 
        }

        public static ReportColor Plum          
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 87;
                obj.LocalName = "李紫";
                obj.Color = Color.Plum;
                obj.Name = "Plum";
                return obj;
            } 
        }
    
        public static ReportColor BurlyWood     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 88;
                obj.LocalName = "硬木褐";
                obj.Color = Color.BurlyWood;
                obj.Name = "BurlyWood";
                return obj;
            } 
        }

        public static ReportColor LightCyan     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 89;
                obj.LocalName = "浅青";
                obj.Color = Color.LightCyan;
                obj.Name = "LightCyan";
                return obj;
            } 
        }

        public static ReportColor Lavender      
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 90;
                obj.LocalName = "薰衣草紫";
                obj.Color = Color.Lavender;
                obj.Name = "Lavender";
                return obj;
            } 
        }

        public static ReportColor DarkSalmon    
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 91;
                obj.LocalName = "深鲑红";
                obj.Color = Color.DarkSalmon;
                obj.Name = "DarkSalmon";
                return obj;
            } 
        }

        public static ReportColor Violet        
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 92;
                obj.LocalName = "紫罗兰色";
                obj.Color = Color.Violet;
                obj.Name = "Violet";
                return obj;
            } 
        }

        public static ReportColor PaleGoldenrod 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 93;
                obj.LocalName = "白金菊黄";
                obj.Color = Color.PaleGoldenrod;
                obj.Name = "PaleGoldenrod";
                return obj;
            } 
        }

        public static ReportColor LightCoral    
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 94;
                obj.LocalName = "浅珊瑚红";
                obj.Color = Color.LightCoral;
                obj.Name = "LightCoral";
                return obj;
            } 
        }

        public static ReportColor Khaki         
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 95;
                obj.LocalName = "卡其色";
                obj.Color = Color.Khaki;
                obj.Name = "Khaki";
                return obj;
            } 
        }

        public static ReportColor AliceBlue     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 96;
                obj.LocalName = "爱丽丝蓝";
                obj.Color = Color.AliceBlue;
                obj.Name = "AliceBlue";
                return obj;
            } 
        }

        /// <summary>
        /// The property is spelled HoneyDew, but Name is set to "Honeydew" to match Color.Honeydew.
        /// ToDefaultString therefore returns "Honeydew", and text compared against Name must use
        /// that spelling.
        /// </summary>
        public static ReportColor HoneyDew      
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 97;
                obj.LocalName = "蜜瓜绿";
                obj.Color = Color.Honeydew;
                obj.Name = "Honeydew";
                return obj;
            }
        }

        public static ReportColor Azure         
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 98;
                obj.LocalName = "青白色";
                obj.Color = Color.Azure;
                obj.Name = "Azure";
                return obj;
            } 
        }

        public static ReportColor SandyBrown    
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 99;
                obj.LocalName = "沙褐";
                obj.Color = Color.SandyBrown;
                obj.Name = "SandyBrown";
                return obj;
            } 
        }

        public static ReportColor Wheat         
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 100;
                obj.LocalName = "麦色";
                obj.Color = Color.Wheat;
                obj.Name = "Wheat";
                return obj;
            } 
        }

        public static ReportColor Beige         
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 101;
                obj.LocalName = "米色";
                obj.Color = Color.Beige;
                obj.Name = "Beige";
                return obj;
            } 
        }

        public static ReportColor WhiteSmoke    
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 102;
                obj.LocalName = "烟雾白";
                obj.Color = Color.WhiteSmoke;
                obj.Name = "WhiteSmoke";
                return obj;
            } 
        }

        public static ReportColor MintCream     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 103;
                obj.LocalName = "薄荷乳白";
                obj.Color = Color.MintCream;
                obj.Name = "MintCream";
                return obj;
            } 
        }

        public static ReportColor GhostWhite    
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 104;
                obj.LocalName = "幽灵白";
                obj.Color = Color.GhostWhite;
                obj.Name = "GhostWhite";
                return obj;
            } 
        }

        public static ReportColor Salmon        
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 105;
                obj.LocalName = "鲑红";
                obj.Color = Color.Salmon;
                obj.Name = "Salmon";
                return obj;
            } 
        }

        public static ReportColor AntiqueWhite  
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 106;
                obj.LocalName = "古董白";
                obj.Color = Color.AntiqueWhite;
                obj.Name = "AntiqueWhite";
                return obj;
            } 
        }

        public static ReportColor Linen         
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 107;
                obj.LocalName = "亚麻色";
                obj.Color = Color.Linen;
                obj.Name = "Linen";
                return obj;
            } 
        }

        /// <summary>
        /// The property is spelled LightGoldenRodYellow, but Name is "LightGoldenrodYellow", the
        /// System.Drawing name. ToDefaultString returns that form, not the property name.
        /// </summary>
        public static ReportColor LightGoldenRodYellow 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 108;
                obj.LocalName = "浅金菊黄";
                obj.Color = Color.LightGoldenrodYellow;
                obj.Name = "LightGoldenrodYellow";
                return obj;
            }
        }

        /// <summary>
        /// Value 109, the highest code in this region. The next region continues at 110, so codes
        /// do not repeat between the two regions.
        /// </summary>
        public static ReportColor OldLace       
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 109;
                obj.LocalName = "旧蕾丝白";
                obj.Color = Color.OldLace;
                obj.Name = "OldLace";
                return obj;
            } 
        }

        #endregion

        #region Advanced Definition

        /// <summary>
        /// First entry of this region, Value 110, carrying on from OldLace at 109 so that every
        /// code in both regions stays distinct.
        /// </summary>
        public static ReportColor Red           
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 110;
                obj.LocalName = "红色";
                obj.Color = Color.Red;
                obj.Name = "Red";
                return obj;
            } 
        }

        /// <summary>
        /// Value 111. Its Color is Color.Fuchsia, and Name uses the same spelling.
        /// </summary>
        public static ReportColor Fuchsia       
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 111;
                obj.LocalName = "洋红";
                obj.Color = Color.Fuchsia;
                obj.Name = "Fuchsia";
                return obj;
            } 
        }

        public static ReportColor DeepPink      
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 112;
                obj.LocalName = "深粉";
                obj.Color = Color.DeepPink;
                obj.Name = "DeepPink";
                return obj;
            } 
        }

        public static ReportColor OrangeRed     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 113;
                obj.LocalName = "橘红";
                obj.Color = Color.OrangeRed;
                obj.Name = "OrangeRed";
                return obj;
            } 
        }

        public static ReportColor Tomato        
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 114;
                obj.LocalName = "番茄红";
                obj.Color = Color.Tomato;
                obj.Name = "Tomato";
                return obj;
            } 
        }

        public static ReportColor HotPink       
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 115;
                obj.LocalName = "艳粉";
                obj.Color = Color.HotPink;
                obj.Name = "HotPink";
                return obj;
            } 
        }

        public static ReportColor Coral         
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 116;
                obj.LocalName = "珊瑚红";
                obj.Color = Color.Coral;
                obj.Name = "Coral";
                return obj;
            } 
        }

        /// <summary>
        /// Value 117. DarkOrange and Orange (Value 119) are separate named colors and separate
        /// codes.
        /// </summary>
        public static ReportColor DarkOrange    
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 117;
                obj.LocalName = "深橙";
                obj.Color = Color.DarkOrange;
                obj.Name = "DarkOrange";
                return obj;
            }
        }

        public static ReportColor LightSalmon   
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 118;
                obj.LocalName = "浅鲑红";
                obj.Color = Color.LightSalmon;
                obj.Name = "LightSalmon";
                return obj;
            } 
        }

        /// <summary>
        /// Value 119, saved as the attribute text "119".
        /// </summary>
        public static ReportColor Orange        
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 119;
                obj.LocalName = "橙色";
                obj.Color = Color.Orange;
                obj.Name = "Orange";
                return obj;
            } 
        }

        public static ReportColor LightPink     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 120;
                obj.LocalName = "浅粉";
                obj.Color = Color.LightPink;
                obj.Name = "LightPink";
                return obj;
            }
        }

        public static ReportColor Pink          
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 121;
                obj.LocalName = "粉色";
                obj.Color = Color.Pink;
                obj.Name = "Pink";
                return obj;
            } 
        }

        /// <summary>
        /// Value 122. Setting Value on a returned Gold to 0 would leave an object that is neither
        /// the Gold entry nor the default.
        /// </summary>
        public static ReportColor Gold          
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 122;
                obj.LocalName = "金色";
                obj.Color = Color.Gold;
                obj.Name = "Gold";
                return obj;
            } 
        }

        public static ReportColor PeachPuff     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 123;
                obj.LocalName = "粉扑桃色";
                obj.Color = Color.PeachPuff;
                obj.Name = "PeachPuff";
                return obj;
            } 
        }

        public static ReportColor NavajoWhite   
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 124;
                obj.LocalName = "土著白";
                obj.Color = Color.NavajoWhite;
                obj.Name = "NavajoWhite";
                return obj;
            } 
        }

        public static ReportColor Moccasin      
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 125;
                obj.LocalName = "鹿皮色";
                obj.Color = Color.Moccasin;
                obj.Name = "Moccasin";
                return obj;
            } 
        }

        public static ReportColor Bisque        
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 126;
                obj.LocalName = "陶坯黄";
                obj.Color = Color.Bisque;
                obj.Name = "Bisque";
                return obj;
            } 
        }

        public static ReportColor MistyRose     
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 127;
                obj.LocalName = "雾玫瑰红";
                obj.Color = Color.MistyRose;
                obj.Name = "MistyRose";
                return obj;
            } 
        }

        public static ReportColor BlanchedAlmond 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 128;
                obj.LocalName = "杏仁白";
                obj.Color = Color.BlanchedAlmond;
                obj.Name = "BlanchedAlmond";
                return obj;
            } 
        }

        public static ReportColor PapayaWhip    
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 129;
                obj.LocalName = "番木瓜橙";
                obj.Color = Color.PapayaWhip;
                obj.Name = "PapayaWhip";
                return obj;
            } 
        }

        public static ReportColor LavenderBlush 
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 130;
                obj.LocalName = "薰衣草红";
                obj.Color = Color.LavenderBlush;
                obj.Name = "LavenderBlush";
                return obj;
            } 
        }

        public static ReportColor SeaShell      
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 131;
                obj.LocalName = "贝壳白";
                obj.Color = Color.SeaShell;
                obj.Name = "SeaShell";
                return obj;
            } 
        }

        public static ReportColor Cornsilk      
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 132;
                obj.LocalName = "玉米穗黄";
                obj.Color = Color.Cornsilk;
                obj.Name = "Cornsilk";
                return obj;
            } 
        }

        public static ReportColor LemonChiffon  
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 133;
                obj.LocalName = "柠檬绸黄";
                obj.Color = Color.LemonChiffon;
                obj.Name = "LemonChiffon";
                return obj;
            } 
        }

        public static ReportColor FloralWhite   
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 134;
                obj.LocalName = "花卉白";
                obj.Color = Color.FloralWhite;
                obj.Name = "FloralWhite";
                return obj;
            } 
        }

        public static ReportColor Snow          
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 135;
                obj.LocalName = "雪白";
                obj.Color = Color.Snow;
                obj.Name = "Snow";
                return obj;
            } 
        }

        /// <summary>
        /// Value 136. Index returns 136 because Yellow is not the default entry.
        /// </summary>
        public static ReportColor Yellow        
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 136;
                obj.LocalName = "黄色";
                obj.Color = Color.Yellow;
                obj.Name = "Yellow";
                return obj;
            } 
        }

        public static ReportColor LightYellow   
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 137;
                obj.LocalName = "浅黄";
                obj.Color = Color.LightYellow;
                obj.Name = "LightYellow";
                return obj;
            } 
        }

        public static ReportColor Ivory         
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 138;
                obj.LocalName = "象牙白";
                obj.Color = Color.Ivory;
                obj.Name = "Ivory";
                return obj;
            } 
        }

        /// <summary>
        /// Last and highest code, 139. With Transparent at -1, the palette codes are -1 and 1
        /// through 139, leaving 0 unused by any entry; 0 is what Index reports for the default.
        /// </summary>
        public static ReportColor White         
        { 
            get 
            {
                ReportColor obj = new ReportColor();
                obj.Value = 139;
                obj.LocalName = "白色";
                obj.Color = Color.White;
                obj.Name = "White";
                return obj;
            } 
        }

        #endregion

        #region Fields

        /// <summary>
        /// Backing store for Value. Assign copies it directly and SaveToXmlNode writes it.
        /// </summary>
        private int FValue;
        /// <summary>
        /// Backing store for Color. It is a struct, so assignments in Assign copy the value itself.
        /// </summary>
        private Color FColor;
        /// <summary>
        /// Backing store for Name, returned by ToDefaultString. It is null until set.
        /// </summary>
        private string FName;
        /// <summary>
        /// Backing store for LocalName, returned by ToLocalString. It is null until set.
        /// </summary>
        private string FLocalName;

        #endregion
    }

    
}
