/*
 * Holds an ordered list of FieldParam entries, each pairing a database field's name, .NET type and
 * width with how its column is shown: header text, column width, alignment, format string,
 * freezing and sort mode. The many Add overloads differ only in which of those settings the caller
 * supplies. Each builds a new entry, fills in type-based defaults for the settings left out,
 * appends it and returns it so the caller can adjust it further. Name lookups ignore case. The two
 * visible-list methods count an entry as shown when its DisplayWidth is above zero and keep list
 * order.
 */
using System;
using System.Collections.Generic;

namespace Synelix.Database
{
    public class FieldParams
    {
        /// <summary>
        /// Backing store for every entry. Insertion order is the column order seen by IndexOf, the
        /// indexer and the visible lists, and the List property hands out this same instance.
        /// </summary>
        private List<FieldParam> FList;

        public FieldParams()
        {
            FList = new System.Collections.Generic.List<FieldParam>();
        }

        public Int32 Count
        {
            get { return FList.Count; }
        }

        /// <summary>
        /// Passes Index straight to the list, so an index below zero or at least Count throws
        /// ArgumentOutOfRangeException; use ItemOf or IndexOf to find an entry by name.
        /// </summary>
        public FieldParam this[Int32 Index]
        {
            get { return FList[Index]; }
        }

        /// <summary>
        /// Returns the live backing list rather than a copy, so entries added or removed through it
        /// change Count, the indexer and lookups of this collection at once.
        /// </summary>
        public List<FieldParam> List
        {
            get { return FList; }
        }

        /// <summary>
        /// Adds parameter specifications for a field in the form. FieldName is the name of
        /// the database field. FieldType is its .NET type, e.g. System.int. FieldWidth is
        /// the width of the database field. DisplayName is the name to appear in the column header.
        /// DisplayWidth is the width of the column in the displayed dataset.
        /// </summary>
        public FieldParam Add(String FieldName, Type FieldType, Int32 FieldWidth, String DisplayName, Int32 DisplayWidth)
        {
            FieldParam Param = new FieldParam();
            Param.FieldName = FieldName;
            Param.FieldType = FieldType;
            Param.FieldWidth = FieldWidth;
            Param.DisplayName = DisplayName;
            Param.DisplayWidth = DisplayWidth;
            // The entry is appended before the defaults below are set. FieldParam is a class
            // (ItemOf can return null for it), so the stored entry still receives them.
            FList.Add(Param);
            // Type defaults: float is right-aligned, while int and DateTime are centred. Any other
            // type, double and decimal included, keeps whatever Alignment a new FieldParam has.
            // For example, Add("Price", typeof(float), 8, "Price", 60) gets MiddleRight.
            if (FieldType == typeof(float))
            {
                Param.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            }
            else if ((FieldType == typeof(int)) | (FieldType == typeof(DateTime)))
            {
                Param.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            }
            // No format can be passed to this overload, so a DateTime column always gets a
            // four-digit year, two-digit month and two-digit day separated by hyphens.
            if (FieldType == typeof(DateTime))
            {
                Param.Format = "yyyy-MM-dd";
            }
            return Param;
        }

        /// <summary>
        /// Same as the five-argument Add plus SortMode; alignment and date format defaults follow
        /// the same type rules.
        /// </summary>
        public FieldParam Add(String FieldName, Type FieldType, Int32 FieldWidth, String DisplayName, Int32 DisplayWidth, FieldSortMode SortMode)
        {
            FieldParam Param = new FieldParam();
            Param.FieldName = FieldName;
            Param.FieldType = FieldType;
            Param.FieldWidth = FieldWidth;
            Param.DisplayName = DisplayName;
            Param.DisplayWidth = DisplayWidth;
            Param.SortMode = SortMode;
            FList.Add(Param);

            if (FieldType == typeof(float))
            {
                Param.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            }
            else if ((FieldType == typeof(int)) | (FieldType == typeof(DateTime)))
            {
                Param.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            }
            if (FieldType == typeof(DateTime))
            {
                Param.Format = "yyyy-MM-dd";
            }
            return Param;
        }

        /// <summary>
        /// Specifies a field whose column is to be frozen.
        /// </summary>
        public FieldParam Add(String FieldName, Type FieldType, Int32 FieldWidth, String DisplayName, Int32 DisplayWidth, Boolean Frozen)
        {
            // Same construction as the five-argument Add with Frozen also stored; the type-based
            // alignment and date format defaults are unchanged.
            FieldParam Param = new FieldParam();
            Param.FieldName = FieldName;
            Param.FieldType = FieldType;
            Param.FieldWidth = FieldWidth;
            Param.DisplayName = DisplayName;
            Param.DisplayWidth = DisplayWidth;
            Param.Frozen = Frozen;
            FList.Add(Param);
            if (FieldType == typeof(float))
            {
                Param.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            }
            else if ((FieldType == typeof(int)) | (FieldType == typeof(DateTime)))
            {
                Param.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            }
            if (FieldType == typeof(DateTime))
            {
                Param.Format = "yyyy-MM-dd";
            }
            return Param;
        }

        /// <summary>
        /// Combines the frozen and sort-mode variants. As in the other overloads without an
        /// explicit alignment, defaults are applied after the entry is appended.
        /// </summary>
        public FieldParam Add(String FieldName, Type FieldType, Int32 FieldWidth, String DisplayName, Int32 DisplayWidth, Boolean Frozen, FieldSortMode SortMode)
        {
            FieldParam Param = new FieldParam();
            Param.FieldName = FieldName;
            Param.FieldType = FieldType;
            Param.FieldWidth = FieldWidth;
            Param.DisplayName = DisplayName;
            Param.DisplayWidth = DisplayWidth;
            Param.Frozen = Frozen;
            Param.SortMode = SortMode;
            FList.Add(Param);
            if (FieldType == typeof(float))
            {
                Param.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            }
            else if ((FieldType == typeof(int)) | (FieldType == typeof(DateTime)))
            {
                Param.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            }
            if (FieldType == typeof(DateTime))
            {
                Param.Format = "yyyy-MM-dd";
            }
            return Param;
        }

        /// <summary>
        /// Specifies text alignment for the column.
        /// </summary>
        public FieldParam Add(String FieldName, Type FieldType, Int32 FieldWidth, String DisplayName, Int32 DisplayWidth, System.Drawing.ContentAlignment Alignment)
        {
            FieldParam Param = new FieldParam();
            Param.FieldName = FieldName;
            Param.FieldType = FieldType;
            Param.FieldWidth = FieldWidth;
            Param.DisplayName = DisplayName;
            Param.DisplayWidth = DisplayWidth;
            // The caller's Alignment is kept as given. In this family of overloads no type-based
            // alignment default is applied, and only the DateTime format default remains.
            Param.Alignment = Alignment;
            if (FieldType == typeof(DateTime))
            {
                Param.Format = "yyyy-MM-dd";
            }
            // Here the entry is appended after all settings are made. The order does not change
            // the result because the same object is stored either way.
            FList.Add(Param);
            return Param;
        }

        /// <summary>
        /// Alignment plus sort mode, with the same defaults as the alignment-only overload, namely
        /// the DateTime format alone.
        /// </summary>
        public FieldParam Add(String FieldName, Type FieldType, Int32 FieldWidth, String DisplayName, Int32 DisplayWidth, System.Drawing.ContentAlignment Alignment, FieldSortMode SortMode)
        {
            FieldParam Param = new FieldParam();
            Param.FieldName = FieldName;
            Param.FieldType = FieldType;
            Param.FieldWidth = FieldWidth;
            Param.DisplayName = DisplayName;
            Param.DisplayWidth = DisplayWidth;
            Param.Alignment = Alignment;
            Param.SortMode = SortMode;
            if (FieldType == typeof(DateTime))
            {
                Param.Format = "yyyy-MM-dd";
            }
            FList.Add(Param);
            return Param;
        }

        /// <summary>
        /// Alignment plus freezing; only the DateTime format default is applied.
        /// </summary>
        public FieldParam Add(String FieldName, Type FieldType, Int32 FieldWidth, String DisplayName, Int32 DisplayWidth, System.Drawing.ContentAlignment Alignment, Boolean Frozen)
        {
            FieldParam Param = new FieldParam();
            Param.FieldName = FieldName;
            Param.FieldType = FieldType;
            Param.FieldWidth = FieldWidth;
            Param.DisplayName = DisplayName;
            Param.DisplayWidth = DisplayWidth;
            Param.Alignment = Alignment;
            Param.Frozen = Frozen;
            if (FieldType == typeof(DateTime))
            {
                Param.Format = "yyyy-MM-dd";
            }
            FList.Add(Param);
            return Param;
        }

        /// <summary>
        /// Alignment, freezing and sort mode all supplied; the DateTime format is still the one
        /// default filled in.
        /// </summary>
        public FieldParam Add(String FieldName, Type FieldType, Int32 FieldWidth, String DisplayName, Int32 DisplayWidth, System.Drawing.ContentAlignment Alignment, Boolean Frozen, FieldSortMode SortMode)
        {
            FieldParam Param = new FieldParam();
            Param.FieldName = FieldName;
            Param.FieldType = FieldType;
            Param.FieldWidth = FieldWidth;
            Param.DisplayName = DisplayName;
            Param.DisplayWidth = DisplayWidth;
            Param.Alignment = Alignment;
            Param.Frozen = Frozen;
            Param.SortMode = SortMode;
            if (FieldType == typeof(DateTime))
            {
                Param.Format = "yyyy-MM-dd";
            }
            FList.Add(Param);
            return Param;
        }

        public FieldParam Add(String FieldName, Type FieldType, Int32 FieldWidth, String DisplayName, Int32 DisplayWidth, String DisplayFormat)
        {
            FieldParam Param = new FieldParam();
            Param.FieldName = FieldName;
            Param.FieldType = FieldType;
            Param.FieldWidth = FieldWidth;
            Param.DisplayName = DisplayName;
            Param.DisplayWidth = DisplayWidth;
            // Format is stored exactly as passed, null included. For a DateTime field with a null
            // DisplayFormat, Format therefore stays null here.
            Param.Format = DisplayFormat;

            // Only the format was supplied, so alignment still follows the float, int and DateTime
            // defaults.
            if (FieldType == typeof(float))
            {
                Param.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            }
            else if ((FieldType == typeof(int)) | (FieldType == typeof(DateTime)))
            {
                Param.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            }
            FList.Add(Param);
            return Param;
        }

        /// <summary>
        /// Format plus sort mode. Alignment defaults are as in the other format overloads.
        /// </summary>
        public FieldParam Add(String FieldName, Type FieldType, Int32 FieldWidth, String DisplayName, Int32 DisplayWidth, String DisplayFormat, FieldSortMode SortMode)
        {
            FieldParam Param = new FieldParam();
            Param.FieldName = FieldName;
            Param.FieldType = FieldType;
            Param.FieldWidth = FieldWidth;
            Param.DisplayName = DisplayName;
            Param.DisplayWidth = DisplayWidth;
            Param.Format = DisplayFormat;
            Param.SortMode = SortMode;

            if (FieldType == typeof(float))
            {
                Param.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            }
            else if ((FieldType == typeof(int)) | (FieldType == typeof(DateTime)))
            {
                Param.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            }
            // For a DateTime field, this overload uses "yyyy-MM-dd" only when no DisplayFormat is
            // passed. The overload without sort mode or freezing keeps the caller's format.
            if (FieldType == typeof(DateTime) && DisplayFormat == null)
            {
                Param.Format = "yyyy-MM-dd";
            }
            FList.Add(Param);
            return Param;
        }

        /// <summary>
        /// Format plus freezing; alignment follows the type defaults.
        /// </summary>
        public FieldParam Add(String FieldName, Type FieldType, Int32 FieldWidth, String DisplayName, Int32 DisplayWidth, String DisplayFormat, Boolean Frozen)
        {
            FieldParam Param = new FieldParam();
            Param.FieldName = FieldName;
            Param.FieldType = FieldType;
            Param.FieldWidth = FieldWidth;
            Param.DisplayName = DisplayName;
            Param.DisplayWidth = DisplayWidth;
            Param.Format = DisplayFormat;
            Param.Frozen = Frozen;

            if (FieldType == typeof(float))
            {
                Param.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            }
            else if ((FieldType == typeof(int)) | (FieldType == typeof(DateTime)))
            {
                Param.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            }
            // As in the overload with a sort mode, a DateTime field gets "yyyy-MM-dd" here only
            // when no DisplayFormat was passed.
            if (FieldType == typeof(DateTime) && DisplayFormat == null)
            {
                Param.Format = "yyyy-MM-dd";
            }
            FList.Add(Param);
            return Param;
        }

        /// <summary>
        /// Format, freezing and sort mode supplied; alignment still follows the type defaults.
        /// </summary>
        public FieldParam Add(String FieldName, Type FieldType, Int32 FieldWidth, String DisplayName, Int32 DisplayWidth, String DisplayFormat, Boolean Frozen, FieldSortMode SortMode)
        {
            FieldParam Param = new FieldParam();
            Param.FieldName = FieldName;
            Param.FieldType = FieldType;
            Param.FieldWidth = FieldWidth;
            Param.DisplayName = DisplayName;
            Param.DisplayWidth = DisplayWidth;
            Param.Format = DisplayFormat;
            Param.Frozen = Frozen;
            Param.SortMode = SortMode;

            if (FieldType == typeof(float))
            {
                Param.Alignment = System.Drawing.ContentAlignment.MiddleRight;
            }
            else if ((FieldType == typeof(int)) | (FieldType == typeof(DateTime)))
            {
                Param.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            }
            // DateTime gets "yyyy-MM-dd" here too, but only when no DisplayFormat was passed.
            if (FieldType == typeof(DateTime) && DisplayFormat == null)
            {
                Param.Format = "yyyy-MM-dd";
            }
            FList.Add(Param);
            return Param;
        }

        /// <summary>
        /// When both alignment and format are supplied, no defaults are applied at all. A DateTime
        /// field with a null DisplayFormat keeps a null Format, and an int field keeps the given
        /// Alignment instead of MiddleCenter.
        /// </summary>
        public FieldParam Add(String FieldName, Type FieldType, Int32 FieldWidth, String DisplayName, Int32 DisplayWidth, System.Drawing.ContentAlignment Alignment, String DisplayFormat)
        {
            FieldParam Param = new FieldParam();
            Param.FieldName = FieldName;
            Param.FieldType = FieldType;
            Param.FieldWidth = FieldWidth;
            Param.DisplayName = DisplayName;
            Param.DisplayWidth = DisplayWidth;
            Param.Alignment = Alignment;
            Param.Format = DisplayFormat;

            FList.Add(Param);
            return Param;
        }

        /// <summary>
        /// Alignment, format and sort mode stored as given, with no defaults.
        /// </summary>
        public FieldParam Add(String FieldName, Type FieldType, Int32 FieldWidth, String DisplayName, Int32 DisplayWidth, System.Drawing.ContentAlignment Alignment, String DisplayFormat, FieldSortMode SortMode)
        {
            FieldParam Param = new FieldParam();
            Param.FieldName = FieldName;
            Param.FieldType = FieldType;
            Param.FieldWidth = FieldWidth;
            Param.DisplayName = DisplayName;
            Param.DisplayWidth = DisplayWidth;
            Param.Alignment = Alignment;
            Param.Format = DisplayFormat;
            Param.SortMode = SortMode;

            FList.Add(Param);
            return Param;
        }

        /// <summary>
        /// Alignment, format and freezing stored as given, with no defaults.
        /// </summary>
        public FieldParam Add(String FieldName, Type FieldType, Int32 FieldWidth, String DisplayName, Int32 DisplayWidth, System.Drawing.ContentAlignment Alignment, String DisplayFormat, Boolean Frozen)
        {
            FieldParam Param = new FieldParam();
            Param.FieldName = FieldName;
            Param.FieldType = FieldType;
            Param.FieldWidth = FieldWidth;
            Param.DisplayName = DisplayName;
            Param.DisplayWidth = DisplayWidth;
            Param.Alignment = Alignment;
            Param.Format = DisplayFormat;
            Param.Frozen = Frozen;

            FList.Add(Param);
            return Param;
        }

        /// <summary>
        /// Every optional setting is supplied, so the entry is built purely from the arguments.
        /// </summary>
        public FieldParam Add(String FieldName, Type FieldType, Int32 FieldWidth, String DisplayName, Int32 DisplayWidth, System.Drawing.ContentAlignment Alignment, String DisplayFormat, Boolean Frozen, FieldSortMode SortMode)
        {
            FieldParam Param = new FieldParam();
            Param.FieldName = FieldName;
            Param.FieldType = FieldType;
            Param.FieldWidth = FieldWidth;
            Param.DisplayName = DisplayName;
            Param.DisplayWidth = DisplayWidth;
            Param.Alignment = Alignment;
            Param.Format = DisplayFormat;
            Param.Frozen = Frozen;
            Param.SortMode = SortMode;

            FList.Add(Param);
            return Param;
        }

        /// <summary>
        /// Adds parameter specifications for a field that is part of the dataset, but will
        /// not be displayed in the dataset form. FieldName is the name of
        /// the database field. FieldType is its .NET type, e.g. System.int. FieldWidth is
        /// the width of the database field.
        /// </summary>
        public FieldParam Add(String FieldName, Type FieldType, Int32 FieldWidth)
        {
            FieldParam Param = new FieldParam();
            Param.FieldName = FieldName;
            Param.FieldType = FieldType;
            Param.FieldWidth = FieldWidth;
            // DisplayName is set empty and DisplayWidth 0. The zero width is what makes
            // GetVisibleFieldList and GetVisibleDisplayList skip this entry. No alignment or
            // format defaults are set for hidden fields.
            Param.DisplayName = "";
            Param.DisplayWidth = 0;
            FList.Add(Param);
            return Param;
        }

        /// <summary>
        /// Adds parameter specifications for a field that is part of the dataset, but will
        /// not be displayed in the dataset form. FieldName is the name of
        /// the database field. FieldType is its .NET type, e.g. System.int.
        /// </summary>
        public FieldParam Add(String FieldName, Type FieldType)
        {
            FieldParam Param = new FieldParam();
            Param.FieldName = FieldName;
            Param.FieldType = FieldType;
            // FieldWidth is 0 because no width is given; nothing in this class reads it.
            Param.FieldWidth = 0;
            Param.DisplayName = "";
            Param.DisplayWidth = 0;
            FList.Add(Param);
            return Param;
        }

        /// <summary>
        /// Stores the given instance itself without setting any defaults, so later changes to
        /// NewParam show through this collection. Assign uses it to append clones.
        /// </summary>
        public void Add(FieldParam NewParam)
        {
            FList.Add(NewParam);
        }

        /// <summary>
        /// Linear search on lower-cased names, so "CustName" matches "custname". When names repeat,
        /// the first match wins, and -1 means none matched. ToLower uses the current culture. A
        /// null FieldName argument, or an entry whose FieldName is null, throws
        /// NullReferenceException.
        /// </summary>
        public Int32 IndexOf(String FieldName)
        {
            for (Int32 i = 0; i < Count; i++)
            {
                if (this[i].FieldName.ToLower() == FieldName.ToLower())
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Same case-insensitive first-match search as IndexOf, but returns the entry itself. It
        /// returns null when no name matches, so callers must check for null before use.
        /// </summary>
        public FieldParam ItemOf(String FieldName)
        {
            for (Int32 i = 0; i < Count; i++)
            {
                if (this[i].FieldName.ToLower() == FieldName.ToLower())
                {
                    return this[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Appends the result of Clone for each entry of Source in order without clearing this
        /// collection first. Entries already present stay ahead of the copied ones, so call Clear
        /// first when an exact copy is wanted.
        /// </summary>
        public void Assign(FieldParams Source)
        {
            for (Int32 i = 0; i < Source.Count; i++)
            {
                Add(Source[i].Clone());
            }
        }

        /// <summary>
        /// Removes all entries. Instances returned earlier by Add or ItemOf are left as they are
        /// but are no longer held here.
        /// </summary>
        public void Clear()
        {
            FList.Clear();
        }

        /// <summary>
        /// Collects the FieldName of each entry whose DisplayWidth is above zero, in list order.
        /// With entries A (width 80), B (width 0) and C (width 40) the result is {A, C}.
        /// </summary>
        public string[] GetVisibleFieldList()
        {
            System.Collections.ArrayList A = new System.Collections.ArrayList();
            for (int i = 0; i < Count; i++)
            {
                if (this[i].DisplayWidth > 0) { A.Add(this[i].FieldName); }
            }
            // Returns null rather than an empty array when nothing is visible, so callers must
            // test for null before reading Length.
            if (A.Count > 0)
            {
                // ToArray with typeof(string) builds a real string[], which is why the cast
                // succeeds.
                return (string[])A.ToArray(typeof(string));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Uses the same DisplayWidth filter and order as GetVisibleFieldList, so element i of both
        /// arrays describes the same field.
        /// </summary>
        public string[] GetVisibleDisplayList()
        {
            System.Collections.ArrayList A = new System.Collections.ArrayList();
            for (int i = 0; i < Count; i++)
            {
                if (this[i].DisplayWidth > 0) { A.Add(this[i].DisplayName); }
            }
            // As with the field-name list, an empty result comes back as null, never as a
            // zero-length array.
            if (A.Count > 0)
            {
                return (string[])A.ToArray(typeof(string));
            }
            else
            {
                return null;
            }
        }
    }
}
