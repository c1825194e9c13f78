/*
 * Keeps, for one DataTable, an ordered list of DataColumnItem entries that pair column names with
 * optional display names, and formats them as "name|display" strings. Column names are compared
 * ignoring case, so Add never creates two entries whose names differ only in case.
 * ResetDataColumns rebuilds the list from the table's own columns and drops every display name.
 * The owning DataTableCollection is kept alongside and can be replaced through Collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Synelix.Enterprise;

namespace Synelix.Report.DataSet
{
    public class DataTableItem
    {
        /// <summary>
        /// Owning collection; set by the constructors and replaceable through the internal
        /// Collection property.
        /// </summary>
        private DataTableCollection FCollection ;
        private System.Data.DataTable FTable ;
        //显示的名称 
        private string FDisplayName ;
        //字段的列表名称 
        private List<DataColumnItem> FList ;

        /// <summary>
        /// The display name starts empty, so ShowName returns only the table name until one is set.
        /// </summary>
        public DataTableItem( DataTableCollection collection , System.Data.DataTable table )
        {
            this.FCollection = collection ;
            this.FTable = table ;
            this.FDisplayName = "" ;
            this.FList = new List<DataColumnItem>() ;
        }

        public DataTableItem( DataTableCollection collection , System.Data.DataTable table , string displayname )
        {
            this.FCollection = collection ;
            this.FTable = table ;
            this.FDisplayName = displayname ;
            this.FList = new List<DataColumnItem>() ;
        }

        /// <summary>
        /// Does nothing when a column with the same name, ignoring case, is already listed.
        /// </summary>
        public void Add( string ColumnName )
        {
            if (IndexOf(ColumnName)==-1)
            {
                this.FList.Add( new DataColumnItem( this , ColumnName ) ) ;
            }
        }

        /// <summary>
        /// An existing entry keeps its stored name and only gets the new display name: after
        /// Add("Name") then Add("NAME", "Full name") the list still has one item, which
        /// GetColumnNameList gives as "Name|Full name".
        /// </summary>
        public void Add( string ColumnName , string ColumnDisplayName )
        {
            if (IndexOf(ColumnName)==-1)
            {
                this.FList.Add( new DataColumnItem( this , ColumnName , ColumnDisplayName) ) ;
            }
            else
            {
                this[ColumnName].DisplayName = ColumnDisplayName;
            }
        }

        public DataColumnItem this[ int Index ]
        {
            get
            {
                return( this.FList [Index ] ) ;
            }
        }

        public DataColumnItem this[ string ColumnName ]
        {
            get
            {
                // Returns null rather than throwing when no entry matches.
                int i = IndexOf( ColumnName ) ;                
                if ( i >= 0 )
                {
                    return( this.FList[i ] );                    
                }
                return( null ) ;
            }
        }        

        public int IndexOf( string ColumnName )
        {
            // Linear search comparing upper-cased names; ColumnName must not be null, since
            // ToUpper is called on it.
            for ( int i = 0 ; i < this.DataColumnCount ; i++ )
            {
                if ( this[i].ColumnName.ToUpper () == ColumnName.ToUpper() )
                {
                    return( i ) ;
                }
            }
            return( -1 ) ;
        }

        public void Clear()
        {
            this.FList.Clear() ;
        }

        public void RemoveAt( int Index )
        {
            this.FList.RemoveAt( Index ) ;
        }

        public string[] GetColumnNameList()
        {
            // Returns null, not an empty array, when no columns are listed.
            if ( this.FList.Count>0 )
            {
                string[] result = new string[this.FList.Count];
                for (int i = 0; i < FList.Count; i++)
                {
                    // Entries without a display name appear as the bare column name, others as
                    // "name|display".
                    if (this[i].DisplayName.Length == 0)
                    {
                        result[i] = this[i].ColumnName;
                    }
                    else
                    {
                        result[i] = this[i].ColumnName + "|" + this[i].DisplayName; 
                    }
                }
                return (result);
            }
            return( null ) ;
        }

        public void ResetDataColumns()
        {
            // Clearing first drops display names set earlier, and the new order follows the
            // table's column order.
            Clear();
            for (int i = 0; i < FTable.Columns.Count; i++)
            {
                Add(this.FTable.Columns[i].ColumnName);
            }           
        }
        #region 属性

        internal DataTableCollection Collection
        {
            get { return FCollection; }
            set { FCollection = value; }
        }

        public string TableName
        {
            get { return FTable.TableName; }
            // Writes straight into the wrapped DataTable's TableName.
            set { FTable.TableName = value; }
        }

        public string DisplayName
        {
            get { return FDisplayName; }
            set { FDisplayName = value; }
        }

        public DataTable Table
        {
            get { return FTable; }
        }

        public int DataColumnCount
        {
            get { return( this.FList.Count ) ; }
        }

        /// <summary>
        /// Same "name|display" form as GetColumnNameList, falling back to the bare table name.
        /// </summary>
        public string ShowName
        {
           get
            {
                if (FDisplayName.Length > 0)
                {
                    return (FTable.TableName + "|" + FDisplayName);
                }
                return (FTable.TableName);
            }
        }

        #endregion
    }
}
