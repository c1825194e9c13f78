// Stand-in for System.Data.OleDb.OleDbParameter and OleDbParameterCollection (Mono has no OLE DB): parameters bound by position to the "?" markers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace System.Data.OleDb
{
    /// <summary>
    /// A command parameter. As in OLE DB, its name is only a label: the parameters fill the "?"
    /// markers of the command text in the order they were added.
    /// </summary>
    public sealed class OleDbParameter : DbParameter
    {
        private object FValue;
        private DbType FDbType = DbType.String;
        private bool FDbTypeSet;
        private string FParameterName = "";
        private string FSourceColumn = "";

        public OleDbParameter()
        {
            Direction = ParameterDirection.Input;
            SourceVersion = DataRowVersion.Current;
        }

        public OleDbParameter(string name, object value) : this()
        {
            ParameterName = name;
            Value = value;
        }

        /// <summary>
        /// Whether DbType was given, rather than taken from the value.
        /// </summary>
        internal bool DbTypeSet
        {
            get { return FDbTypeSet; }
        }

        public override DbType DbType
        {
            get { return FDbTypeSet ? FDbType : InferDbType(FValue); }
            set
            {
                FDbType = value;
                FDbTypeSet = true;
            }
        }

        public override void ResetDbType()
        {
            FDbTypeSet = false;
        }

        public override ParameterDirection Direction { get; set; }

        public override bool IsNullable { get; set; }

        public override string ParameterName
        {
            get { return FParameterName; }
            set { FParameterName = value ?? ""; }
        }

        /// <summary>
        /// Size stays 0 until it is set, unlike the framework class, which reports the value's size
        /// when none was set.
        /// </summary>
        public override int Size { get; set; }

        public override string SourceColumn
        {
            get { return FSourceColumn; }
            set { FSourceColumn = value ?? ""; }
        }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; }

        public override object Value
        {
            get { return FValue; }
            set { FValue = value; }
        }

        private static DbType InferDbType(object value)
        {
            if (value == null || value is DBNull) return DbType.String;
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Boolean: return DbType.Boolean;
                case TypeCode.Byte: return DbType.Byte;
                case TypeCode.SByte: return DbType.SByte;
                case TypeCode.Int16: return DbType.Int16;
                case TypeCode.UInt16: return DbType.UInt16;
                case TypeCode.Int32: return DbType.Int32;
                case TypeCode.UInt32: return DbType.UInt32;
                case TypeCode.Int64: return DbType.Int64;
                case TypeCode.UInt64: return DbType.UInt64;
                case TypeCode.Single: return DbType.Single;
                case TypeCode.Double: return DbType.Double;
                case TypeCode.Decimal: return DbType.Decimal;
                case TypeCode.DateTime: return DbType.DateTime;
                case TypeCode.String:
                case TypeCode.Char: return DbType.String;
            }
            if (value is byte[]) return DbType.Binary;
            if (value is Guid) return DbType.Guid;
            return DbType.Object;
        }
    }

    /// <summary>
    /// The parameters of an OleDbCommand, in the order of the "?" markers.
    /// </summary>
    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> FItems = new List<OleDbParameter>();

        internal OleDbParameterCollection()
        {
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            return Add(new OleDbParameter(parameterName, value));
        }

        /// <summary>
        /// Private here, so callers outside can add a ready parameter only through Add(object); the
        /// framework's Add(OleDbParameter) is public.
        /// </summary>
        private OleDbParameter Add(OleDbParameter value)
        {
            if (value == null)
                throw new ArgumentNullException("value");
            // The framework class refuses a parameter already held by a collection; here one
            // parameter can be added twice or to several collections.
            FItems.Add(value);
            return value;
        }

        public new OleDbParameter this[int index]
        {
            get { return FItems[index]; }
            set { FItems[index] = value; }
        }

        private int IndexOfChecked(string parameterName)
        {
            int index = IndexOf(parameterName);
            if (index < 0)
                throw new IndexOutOfRangeException("此 OleDbParameterCollection 不包含带有 ParameterName“" + parameterName + "”的 OleDbParameter。");
            return index;
        }

        public override int Count
        {
            get { return FItems.Count; }
        }

        public override object SyncRoot
        {
            get { return ((ICollection)FItems).SyncRoot; }
        }

        public override int Add(object value)
        {
            Add((OleDbParameter)value);
            return FItems.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
                Add(value);
        }

        public override void Clear()
        {
            FItems.Clear();
        }

        public override bool Contains(object value)
        {
            return FItems.Contains(value as OleDbParameter);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)FItems).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return FItems.GetEnumerator();
        }

        public override int IndexOf(object value)
        {
            return FItems.IndexOf(value as OleDbParameter);
        }

        public override int IndexOf(string parameterName)
        {
            for (int i = 0; i < FItems.Count; i++)
            {
                if (string.Equals(FItems[i].ParameterName, parameterName, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        public override void Insert(int index, object value)
        {
            // A null is inserted without complaint, where the framework throws
            // ArgumentNullException.
            FItems.Insert(index, (OleDbParameter)value);
        }

        public override void Remove(object value)
        {
            // A parameter that is not in the list is ignored, where the framework throws
            // ArgumentException.
            FItems.Remove((OleDbParameter)value);
        }

        public override void RemoveAt(int index)
        {
            FItems.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            FItems.RemoveAt(IndexOfChecked(parameterName));
        }

        protected override DbParameter GetParameter(int index)
        {
            return FItems[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return FItems[IndexOfChecked(parameterName)];
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            FItems[index] = (OleDbParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            FItems[IndexOfChecked(parameterName)] = (OleDbParameter)value;
        }
    }
}
