/*
 * Keeps WinForms DataGridView instances in an untyped list, creates grids on demand through Add
 * and Insert, and hands them back by position. There are two ways to take a grid out: Remove
 * disposes the grid it is given, while Delete and Clear only drop the references. Reads allow for
 * a missing list and return zero or null.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Synelix.Report
{
   public class DataGridViewCollection
   {
      private ArrayList FInnerList;

      public DataGridViewCollection() {
         FInnerList = new ArrayList();
      }

      /// <summary>
      /// The finalizer only empties the list; it does not dispose the grids it holds.
      /// </summary>
      ~DataGridViewCollection() {
         if (!ReferenceEquals(FInnerList, null))
            FInnerList.Clear();
      }

      public void CopyTo(Array array, int index) {
         FInnerList.CopyTo(array, index);
      }

      public void CopyTo(Array array) {
         FInnerList.CopyTo(array);
      }

      public void CopyTo(int index, Array array, int arrayindex, int count) {
         FInnerList.CopyTo(index, array, arrayindex, count);
      }

      public void Clear() {
         if (!ReferenceEquals(FInnerList, null)) {
            // Deleting from the end keeps each index valid while the count shrinks.
            while (Count > 0)
               Delete(Count - 1);
            FInnerList.Clear();
         }
      }

      public void Remove(DataGridView value) {
         if (!ReferenceEquals(FInnerList, null)) {
            FInnerList.Remove(value);
            // The grid is disposed even when it was not found in the list.
            if (!ReferenceEquals(value, null))
               value.Dispose();
         }
      }

      public void Delete(int index) {
         if (!ReferenceEquals(FInnerList, null))
            FInnerList.Remove(FInnerList[index]);
      }

      public DataGridView Add() {
         DataGridView view = new DataGridView();
         FInnerList.Add(view);
         return view;
      }

      public void Add(DataGridView view) {
         FInnerList.Add(view);
      }

      public DataGridView Insert(int index) {
         DataGridView view = new DataGridView();
         FInnerList.Insert(index, view);
         return view;
      }

      public int IndexOf(DataGridView view) {
         return FInnerList.IndexOf(view);
      }

      public int Count {
         get {
            if (ReferenceEquals(FInnerList, null))
               return 0;
            else
               return FInnerList.Count;
         }
      }

      public DataGridView this[int index] {
         get {
            if (ReferenceEquals(FInnerList, null))
               return null;
            // Out-of-range indexes give null instead of throwing.
            if ((index >= 0) && (index < FInnerList.Count))
               return (DataGridView)FInnerList[index];
            return null;
         }
      }
   }
}
