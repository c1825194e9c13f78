/*
 * Keeps an ordered list of ReportInduction entries for one report and finds them by name with a
 * linear, case-sensitive scan. The name-and-program Add rejects a name that is already present,
 * while adding a ready-made entry does not check names. Entries are saved as Relation children
 * that each write themselves. Loading or copying empties the list and rebuilds it with new entries
 * that have this collection as their owner. Lookups that miss return -1 or null instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;

namespace Synelix.Report
{
    public class ReportInductionCollection : ReportElement
    {
        /// <summary>
        /// Entries in insertion order; the list is created in the constructor, and the null checks
        /// below treat a missing list as empty.
        /// </summary>
        ArrayList FInnerList;
        /// <summary>
        /// Owning report, exposed through Report.
        /// </summary>
        GridReport FReport;

        public ReportInductionCollection(GridReport report)
        {
            FReport = report;
            FInnerList = new ArrayList();
        }

        #region --ICollection --
        #region public void CopyTo(Array array, int index) -- 将集合中的所有项复制到给定的一维数组中
        public void CopyTo(Array array, int index)
        {
            FInnerList.CopyTo(array, index);
        }
        #endregion

        #region public void CopyTo(Array array)  -- 将集合中的所有项复制到给定的一维数组中
        public void CopyTo(Array array)
        {
            FInnerList.CopyTo(array);
        }
        #endregion

        #region public void CopyTo(int index, Array array, int arrayindex, int count) -- 将集合中的所有项复制到给定的一维数组中
        public void CopyTo(int index, Array array, int arrayindex, int count)
        {
            FInnerList.CopyTo(index, array, arrayindex, count);
        }
        #endregion

        #endregion

        #region public void Clear() -- 清除
        /// <summary>
        /// * 清除
        /// </summary>
        public void Clear()
        {
            // Only empties the list; no entry is disposed here.
            if ( !object.ReferenceEquals(FInnerList,null))
            {
                #region --得先释放FInnerList--
                FInnerList.Clear();
                #endregion
            }
        }
        #endregion

        #region public void Delete(int Index)  -- 删除
        public void Delete(int Index)
        {
            if (!object.ReferenceEquals(FInnerList,null))
            {
                // The entry is fetched by position and then removed by value. The ArrayList
                // indexer throws for an index outside the list, and removal takes the first equal
                // entry, which is the one at Index unless the same entry also appears earlier.
                FInnerList.Remove(FInnerList[Index]);
            }
        }
        #endregion

        #region public void Remove(ReportInduction value) -- 移除
        /// <summary>
        /// Removes the first entry equal to value; a value that is not present leaves the list
        /// unchanged.
        /// </summary>
        public void Remove(ReportInduction value)
        {
            if (!object.ReferenceEquals(FInnerList,null))
            {
                FInnerList.Remove(value);
            }
        }
        #endregion

        #region public void Add(ReportInduction Value)   -- 添加
        /// <summary>
        /// Appends without checking the name, so entries added this way can share a name with
        /// existing ones.
        /// </summary>
        public void Add(ReportInduction Value)
        {
            FInnerList.Add(Value);
        }
        #endregion

        #region public ReportInduction Add(string AInductionName,string AProgramName)
        /// <summary>
        /// * 增加项
        /// </summary>
        /// <param name="AInductionName">引用名</param>
        /// <param name="AProgramName">引用程序名</param>
        /// <returns>将引用加入集合中</returns>
        public ReportInduction Add(string AInductionName, string AProgramName)
        {
            // Names are compared with string equality, so "A" and "a" count as different names and
            // both can be added.
            if (IndexOf(AInductionName) != -1)
            {
                #region --如果引用名重复, 则引发异常--
                throw new Exception(string.Format("引用名[{0}]已经存在!", AInductionName));
                #endregion
            }
            else
            {
                // The new entry is created with this collection as its owner before it is listed.
                ReportInduction R = new ReportInduction(this, AInductionName, AProgramName);
                FInnerList.Add(R);
                return R;
            }
        }
        #endregion

        #region public int IndexOf(ReportInduction value)    -- 某项下标
        public int IndexOf(ReportInduction value)
        {
            return FInnerList.IndexOf(value);
        }
        #endregion

        #region public int IndexOf(string AInductionName) -- 检查引用名是否已经存在,不存在返回-1
        /// <summary>
        /// * 检查引用名是否已经存在,不存在返回-1
        /// </summary>
        public int IndexOf(string AInductionName)
        {
            // Returns the first match, so when a duplicate name came in through
            // Add(ReportInduction) only the earlier entry is found.
            for (int i = 0; i < Count; i++)
            {
                if (this[i].InductionName==AInductionName)
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion

        #region public ReportInduction ItemOf(string AInductionName)  -- 得到对象
        /// <summary>
        /// Same scan as IndexOf(string) but returns the entry itself, or null when the name is
        /// absent.
        /// </summary>
        public ReportInduction ItemOf(string AInductionName)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].InductionName==AInductionName)
                {
                    return this[i];
                }
            }
            return null;
        }
        #endregion

        # region public string [] InductionNameList -- 得到所有引用名的列表
        /// <summary>
        /// * 得到所有引用名的列表
        /// </summary>
        public string [] InductionNameList
        {
            get
            {
                // Returns null rather than an empty array when the collection is empty; names
                // appear in list order, duplicates included.
                if (Count>0)
                {
                    string []rElements=new string[Count];
                    for (int i = 0; i < Count; i++)
                    {
                        rElements[i] = this[i].InductionName;
                    }
                    return rElements;
                }
                return null;
            }
        }
        #endregion

        # region public string[] InductionProgramList  -- 得到所有引用程序名的列表
        /// <summary>
        /// * 得到所有引用程序名的列表
        /// </summary>
        public string[] InductionProgramList
        {
            get
            {
                if (Count > 0)
                {
                    // Keeps each program name once, in first-seen order, so programs A, B, A give
                    // [A, B]; null is returned when there are no entries.
                    ArrayList list = new ArrayList();
                    for (int i = 0; i < Count; i++)
                    {
                        if (list.IndexOf(this[i].InductionProgram) < 0)
                        {
                            list.Add(this[i].InductionProgram);
                        }
                    }
                    if (list.Count > 0)
                    {
                        return (string[])list.ToArray(typeof(string));
                    }
                }
                return null;
            }
        }
        #endregion

        #region public int Count -- 属性Count
        public int Count
        {
            get
            {
                if (object.ReferenceEquals(FInnerList, null))
                {
                    return 0;
                }
                return FInnerList.Count;
            }
        }
        #endregion

        #region public ReportInduction this[int index]   -- 属性this[int index]
        public ReportInduction this[int index]
        {
            get
            {
                // Out-of-range indexes return null instead of throwing, so callers get null rather
                // than an exception.
                if (object.ReferenceEquals(FInnerList,null))
                {
                    return null;
                }
                else if (index >= 0 && index < FInnerList.Count)
                {
                    return (ReportInduction)FInnerList[index];
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        #region public GridReport Report  -- 属性Report
        public GridReport Report
        {
            get
            {
                return FReport;
            }
        }
        #endregion

        #region public override string Name    -- 属性Name
        public override string Name
        {
            get { return "Inductions"; }
        }
        #endregion

        #region --属性Display--
        public override string Display
        {
            get
            {
                return "引用集合";
            }
        }
        #endregion

        #region public override void Assign(ReportElement Source, bool Recursion = false)  -- 赋值
        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="Source">原对象</param>
        /// <param name="Recursion">当本参为true时使用深度赋值方式</param>
        public override void Assign(ReportElement Source, bool Recursion = false)
        {
            // The base copy runs first; this list is emptied and refilled only when the source is
            // another induction collection.
            base.Assign(Source, Recursion);
            if (Source is ReportInductionCollection)
            {
                #region --赋值--
                Clear();
                for (int i = 0; i < (Source as ReportInductionCollection).Count; i++)
                {
                    // Each copy is a new entry owned by this collection, added before Assign fills
                    // it and copied with Recursion false. These adds skip the name check, so the
                    // source's names are kept as they are.
                    ReportInduction R = new ReportInduction(this);
                    Add(R);
                    R.Assign((Source as ReportInductionCollection)[i], false);
                }
                #endregion
            }
        }
        #endregion

        #region public override void SaveToXmlNode(XmlElement Node) -- 保存
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="Node">Xml节点</param>
        public override void SaveToXmlNode(XmlElement Node)
        {
            base.SaveToXmlNode(Node);
            for (int i = 0; i < Count; i++)
            {
                // One Relation element per entry, in list order; each entry writes its own
                // attributes into it.
                XmlElement key = Node.OwnerDocument.CreateElement("Relation");
                Node.AppendChild(key);
                this[i].SaveToXmlNode(key);
            }
        }
        #endregion

        #region public override void LoadFromXmlNode(XmlElement Node) -- 加载xml
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="Node">RIS节点</param>
        public override void LoadFromXmlNode(XmlElement Node)
        {
            base.LoadFromXmlNode(Node);
            // Clearing first makes the loaded entries replace the current ones.
            Clear();
            for (int i = 0; i < Node.ChildNodes.Count; i++)
            {
                // Only children carrying both Induction and Program attributes become entries, so
                // whatever ReportInduction.SaveToXmlNode writes must include both for an entry to
                // survive a save and load.
                if ((Node.ChildNodes[i] as XmlElement).HasAttribute("Induction")
                    && (Node.ChildNodes[i] as XmlElement).HasAttribute("Program"))
                {
                    #region --加载--
                    ReportInduction R = new ReportInduction(this);
                    Add(R);
                    R.LoadFromXmlNode((Node.ChildNodes[i] as XmlElement));
                    #endregion
                }
            }
        }
        #endregion

        #region public override void Dispose() -- 释放
        /// <summary>
        /// 释放
        /// </summary>
        public override void Dispose()
        {
            // Dispose empties the list the same way Clear does, without disposing the entries.
            if (!object.ReferenceEquals(FInnerList, null))
            {
                FInnerList.Clear();
            }
        }
        #endregion
    }
}
