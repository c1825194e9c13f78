using System;
using System.Collections;
using System.Xml;

namespace Synelix.Enterprise
{
	///<summary>
	///AssemblyCollection.
	///</summary>
	public class AssemblyCollection:ICollection
	{
		private ArrayList FInnerList;

		///<summary>
		///AssemblyCollection.
		///</summary>
		public AssemblyCollection():base()
		{
			FInnerList=new ArrayList();
		}
		///<summary>
		///Added a  item.
		///</summary>
		///<param name="Value">item to Add.</param>
		public void Add(AssemblyItem Value)
		{
			// No duplicate check is made here, unlike the overload that takes names.
			FInnerList.Add(Value);
		}
		///<summary>
		///Append item.Check whether AssemblyName or AssemblyFile have exists.
		///</summary>
		///<param name="FileName">item to Add.</param>
		///<param name="AssemblyName">item to Add.</param>
		public AssemblyItem Add(string FileName,string AssemblyName)
		{
			// The file is checked before the name, so an entry duplicating both reports the file.
			if(this.IndexOfAsseblyFile(FileName)!=-1)
			{
				throw new Exception(string.Format("程序集文件[{0}]已经存在!",FileName));
			}
			if(this.IndexOfAsseblyName(AssemblyName)!=-1)
			{
				throw new Exception(string.Format("程序集[{0}]已经存在!",AssemblyName));
			}

			// The item is created with this collection as its owner.
			AssemblyItem AssemblyItem=new AssemblyItem(this);
			AssemblyItem.AssemblyFile=FileName;
			AssemblyItem.AssemblyName=AssemblyName;

			FInnerList.Add(AssemblyItem);
			return(AssemblyItem);
		}

		///<summary>
		///Delete the item from the indicated collection.
		///</summary>
		///<param name="Index">the location item Delete at.</param>
		public virtual void Delete(int Index)
		{
			// An out-of-range Index throws from the underlying ArrayList.
			this.Remove(this[Index]);
		}
		///<summary>
		///Remove the specified instance of Value.
		///</summary>
		///<param name="Value">The element to remove Value.</param>
		public virtual void Remove(AssemblyItem Value)
		{
			// Removes only the first matching reference. A missing item is ignored.
			FInnerList.Remove(Value);
		}
		///<summary>
		///Clear Collection.
		///</summary>
		public virtual void Clear()
		{
			FInnerList.Clear();
		}
		///<summary>
		///Returns the zero-based index of the indicated object.
		///</summary>
		///<param name="Value">The object.</param>
		///<returns>The zero-based index of the element in the collection, or -1 if Value is not present.</returns>
		public int IndexOf(AssemblyItem Value)
		{
			return(FInnerList.IndexOf(Value));
		}
		///<summary>
		///Returns the zero-based index of the indicated object.
		///</summary>
		///<param name="AssemblyName">element name</param>
		///<returns>The zero-based index of the element in the collection, or -1 if Value is not present.</returns>
		public int IndexOfAsseblyName(string AssemblyName)
		{
			{
				for(int I=0;I<this.Count;I++)
				{
					// Plain ordinal, case-sensitive comparison. The first match wins.
					if(this[I].AssemblyName==AssemblyName)
					{
						return(I);
					}
				}
			}
			return(-1);
		}
		///<summary>
		///Returns the indicated object.
		///</summary>
		///<param name="AssemblyName">Identifies the entity name.It is name to entity.Not full name.</param>
		///<returns>AssemblyItem.</returns>
		public AssemblyItem ItemOfAsseblyName(string AssemblyName)
		{
			{
				for(int I=0;I<this.Count;I++)
				{
					if(this[I].AssemblyName==AssemblyName)
					{
						return(this[I]);
					}
				}
			}
			return(null);
		}
		///<summary>
		///Returns the zero-based index of the indicated object.
		///</summary>
		///<param name="FileName">element FileName</param>
		///<returns>The zero-based index of the element in the collection, or -1 if Value is not present.</returns>
		public int IndexOfAsseblyFile(string FileName)
		{
			{
				// Compared exactly as stored, so differently written paths to the same file do not
				// match.
				for(int I=0;I<this.Count;I++)
				{
					if(this[I].AssemblyFile==FileName)
					{
						return(I);
					}
				}
			}
			return(-1);
		}		
		///<summary>
		///Returns the indicated object.
		///</summary>
		///<param name="FileName">Identifies the FileName name.It is name to entity.Not full name.</param>
		///<returns>AssemblyItem.</returns>
		public AssemblyItem ItemOfAsseblyFile(string FileName)
		{
			{
				for(int I=0;I<this.Count;I++)
				{
					if(this[I].AssemblyFile==FileName)
					{
						return(this[I]);
					}
				}
			}
			return(null);
		}

		///<summary>
		///Returns a System.Array object containing the values of the collection.
		///</summary>
		///<returns>The System.Array with the values of the collection.</returns>
		public object[] GetObjects()
		{
			// Order matches the list order.
			object[] Result=new object[this.Count];
			this.CopyTo(Result,0);
			return(Result);
		}

		///<summary>
		///Save Collection to  XML node.
		///</summary>
		///<param name="Node">XmlNode name.</param>
		public void SaveToXmlNode(System.Xml.XmlElement Node)
		{
			System.Xml.XmlElement xAssembly;

			for(int I=0;I<this.Count;I++)
			{
				// Each item is written as its own "Assembly" child appended to Node. Existing
				// children are not removed.
				xAssembly=Node.OwnerDocument.CreateElement("Assembly");
				Node.AppendChild(xAssembly);
				this[I].SaveToXmlNode(xAssembly);
			}
		}
		///<summary>
		///Read Collection from XML Node.
		///</summary>
		///<param name="Node">XmlNode name</param>
		public void LoadFromXmlNode(System.Xml.XmlElement Node)
		{
			// Replaces the current contents instead of merging with them.
			this.Clear();

			AssemblyItem Item;
			System.Xml.XmlElement xAssembly;
			string FileName;
			string AssemblyName;

			for(int I=0;I<Node.ChildNodes.Count;I++)
			{			
				// Every child node is expected to be an element carrying the AssemblyFile and
				// AssemblyName attributes.
				xAssembly=Node.ChildNodes[I] as System.Xml.XmlElement;
				FileName=xAssembly.GetAttribute("AssemblyFile");
				AssemblyName=xAssembly.GetAttribute("AssemblyName");
				// A duplicate file or name in the XML throws from Add, leaving the entries read so
				// far in the collection.
				Item=this.Add(FileName,AssemblyName);
				Item.LoadFromXmlNode(xAssembly);
			}
		}
		///<summary>
		///Gets the item at the specified index.
		///</summary>
		///<param name="Index">parameter description</param>
		public virtual AssemblyItem this[int Index]
		{
			get{return((AssemblyItem)FInnerList[Index]);}
		}

		#region ICollection 成员
		///<summary>
		///Copies the elements of the collection to an System.Array, starting at the given index.
		///</summary>
		public void CopyTo(Array array, int index)
		{
			FInnerList.CopyTo(array,index);
		}
		///<summary>
		///Returns the number of objects in the System.Collections.ICollection.
		///</summary>
		///<returns>The number of objects in the System.Collections.ICollection.</returns>
		public int Count 
		{ 
			get 
			{
				// Guards against a null list, so Count is 0 rather than throwing.
				if(Object.ReferenceEquals(FInnerList,null)) return(0);
				return(FInnerList.Count);
			} 
		}
		///<summary>
		///Gets IsSynchronized
		///</summary>
		///<returns>IsSynchronized.</returns>
		public bool IsSynchronized
		{
			get
			{
				return(false);
			}
		}

		///<summary>
		///Gets SyncRoot
		///</summary>
		///<returns>SyncRoot.</returns>
		public object SyncRoot
		{
			get
			{
				// Returns the collection itself. Callers that lock on it must all use this same
				// object.
				return(this);
			}
		}
		///<summary>
		///Returns an enumerator that can iterate through a collection. 
		///</summary>
		///<returns>An System.Collections.IEnumerator that can be used to iterate through the collection.</returns>
		public IEnumerator GetEnumerator()
		{
			return FInnerList.GetEnumerator();
		}
		#endregion
	}
}
