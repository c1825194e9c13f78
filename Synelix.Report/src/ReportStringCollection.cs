/*
 * Wraps an ArrayList of strings as an ordered, indexable list of report field names, with copy,
 * insert, swap and search operations. The indexer returns null for an out-of-range index instead
 * of throwing, and Count allows for a missing list. Text joins the entries with "\r\n" and its
 * setter splits on the same separator, so reading Text and writing it back restores the list.
 * Lines returns the entries as an array.
 */
using System;
using System.Collections;

namespace Synelix.Report
{
    /// <summary>
    /// 报表字段列表。
    /// </summary>
    public class ReportStringCollection
    {
        private ArrayList FInnerList ;

        public ReportStringCollection()
        {
            this.FInnerList = new ArrayList() ;
        }

        /// <summary>
        /// Clears the inner list when the object is finalized.
        /// </summary>
        ~ReportStringCollection()
        {
            if ( ! object.ReferenceEquals( this.FInnerList , null ) )
            {
                this.FInnerList.Clear() ;
            }
        }

        public void CopyTo( System.Array array , int index )
        {
            this.FInnerList.CopyTo( array , index ) ;
        }

        public void CopyTo( System.Array array )
        {
            this.FInnerList.CopyTo( array ) ;
        }

        public void CopyTo( int index , System.Array array , int arrayindex , int count )
        {
            this.FInnerList.CopyTo( index , array , arrayindex , count ) ;
        }

        public virtual void Assign( ReportStringCollection Source )
        {
            // Clearing first means that assigning a collection to itself leaves it empty.
            Clear();
            for ( int i = 0 ; i < Source.Count ; i ++ )
            {
                Add( Source[i] ) ;
            }
        }

        public void Clear()
        {
            if ( ! object.ReferenceEquals( this.FInnerList , null ) )
            {
                this.FInnerList.Clear() ;
            }
        }

        public void Delete( int index )
        {
            if ( ! object.ReferenceEquals( this.FInnerList , null ) )
            {
                // Removes by value: the first entry equal to the string at index goes, which for
                // duplicate strings is the earliest copy.
                this.FInnerList.Remove( this.FInnerList[ index ] ) ;
            }
        }

        public void Add( string s )
        {
            this.FInnerList.Add( s ) ;
        }

        public void AddRange( string[] Values )
        {
            this.FInnerList.AddRange( Values ) ;
        }

        public void Insert( int index , string s )
        {
            this.FInnerList.Insert( index , s ) ;
        }

        public void MoveTo( int oldindex , int newindex )
        {
            // Swaps the two entries rather than shifting the others: on [a, b, c], MoveTo(0, 2)
            // gives [c, b, a].
            string olditem = this[ oldindex ] ;
            string newitem = this[ newindex ] ;

            FInnerList[oldindex] = newitem ;
            FInnerList[newindex] = olditem ;
        }

        public int IndexOf( string s )
        {
            return ( FInnerList.IndexOf( s ) ) ;
        }

        public int Count
        {
            get 
            {
                if ( ! object.ReferenceEquals( FInnerList , null ) )
                {
                    return ( FInnerList.Count ) ;
                }
                return ( 0 ) ;
            }
        }

        public string this[ int index ]
        {
            get 
            {
                if ( ! object.ReferenceEquals( FInnerList , null ) )
                {
                    // Returns null for a negative or too-large index.
                    if ( index >= 0 && index < FInnerList.Count )
                    {
                        return ( ( string )FInnerList[index] ) ;
                    }
                }
                return ( null ) ;
            }
        }

        public string[] Lines
        {
            get 
            {
                // An empty list yields a one-element array holding an empty string, not an empty
                // array.
                if ( FInnerList.Count == 0 )
                {
                    return ( new string[] { "" } ) ;
                }
                string[] result = new string[FInnerList.Count] ;
                
                this.FInnerList.CopyTo( result ) ;
                
                return ( result ) ;
            }
        }

        public string Text
        {
            get 
            {
                string result = "" ; 

                for ( int i = 0 ; i < this.Count ; i ++ )
                {
                    // Entries are joined with "\r\n": ["a", "b"] gives "a\r\nb", and an empty list
                    // gives "".
                    if ( i == 0 )
                    {
                        result = this[i] ;
                    }
                    else
                    {
                        result = result + "\r\n" + this[i] ;
                    }
                }

                return ( result ) ;
            }
            set 
            {
                // Splits only on "\r\n", so a lone "\n" stays inside an entry, and empty text
                // becomes a single empty entry.
                string[] items = value.Split( new string[] { "\r\n" } , StringSplitOptions.None ) ;
                this.FInnerList.Clear() ;
                for ( int i = 0 ; i < items.Length ; i ++ )
                {
                    this.FInnerList.Add( items[i] ) ;
                }
            }
        }
    }
}
