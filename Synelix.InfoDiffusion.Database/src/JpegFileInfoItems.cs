/*
 * Holds JpegFileInfo records in an ordered, growable list that allows duplicate IDs and supports
 * lookup by position or by ID.
 */
using System;
using System.Collections.Generic;

namespace Synelix.InfoDiffusion.Database
{
	/// <summary>
	/// JpegFile接口，公共类的方法和属性，为非静态，方便继承
	/// </summary>
	public class JpegFileInfoItems
	{
		/// <summary>
		/// Stores structs, so each item is held by value and the indexer and Add return copies.
		/// </summary>
		private List < JpegFileInfo > FList;
		
		public JpegFileInfoItems()
		{
			FList = new List<JpegFileInfo>();
		}
		
		
		/// <summary>
		/// JpegFileInfo集合数据的数量
		/// </summary>
		public int Count {get {return FList.Count;}}
		
		/// <summary>
		/// JpegFileInfo数据
		/// </summary>
		public JpegFileInfo this[int Index] {get {return FList[Index];}}

        /// <summary>
        /// Fills a new record without touching the database and appends it. The returned copy is
        /// separate from the stored one, so changing it leaves the list unchanged.
        /// </summary>
        public JpegFileInfo Add(int AID, int AOrder, string AName, string ATable, string AKeyField, string AFileField, string AImageField, string ANameField, string ADirectory, object ASQL, int AFileCatalogID, string AParam)
		{
			JpegFileInfo aInfo;
			aInfo = new JpegFileInfo();
			
			aInfo.ID = AID;
			aInfo.Order = AOrder;
			aInfo.Name = AName;
			aInfo.Table = ATable;
			aInfo.KeyField = AKeyField;
			aInfo.FileField = AFileField;
			aInfo.ImageField = AImageField;
			aInfo.NameField = ANameField;
			aInfo.Directory = ADirectory;
			aInfo.SQL = ASQL;
			aInfo.FileCatalogID = AFileCatalogID;
            aInfo.Param = AParam;

			FList.Add(aInfo);
			return aInfo;
		}
		
		public void Add(JpegFileInfo AInfo)
		{
			FList.Add(AInfo);
		}

		public void RemoveAt(int Index)
		{
		    FList.RemoveAt(Index);
		}
		
		public void Clear()
		{
			 FList.Clear();
		}
		
		/// <summary>
		/// Does a linear scan and returns the first match. Returns -1 when no item has this ID.
		/// </summary>
		public int IndexOfID(int AID)
		{
			for(int i = 0; i < Count; i++)
			{
				if (this[i].ID == AID)
				{
					return i;
				}
			}
			return -1;
		}
	}
}
