/*
 * Holds the sentences produced while parsing text, together with the parser object given at
 * construction, which the collection exposes as Paser. AnalyseText resets the list, seeds it with
 * one unclassified sentence covering the whole text, and hands that sentence its own analysis.
 * GetAnalyseSentenceList flattens the result into classified sentences, and FormatText joins each
 * sentence's formatted text.
 */
using System;
using System.Collections;

namespace Synelix.Enterprise.SyntaxEditor
{
    #region SentenceCollection
    /// <summary>
    /// 句子集合: 一行文本(或一个句子)分析出的句子清单
    /// </summary>
    public class SentenceCollection : ICollection
    {
        private ArrayList FInnerList;
        private SyntaxPaser FPaser;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="paser">语法解析对象, 提供关键字清单</param>
        public SentenceCollection(SyntaxPaser paser)
        {
            FPaser = paser;
            FInnerList = new ArrayList();
        }

        /// <summary>
        /// 添加句子
        /// </summary>
        public void Add(Sentence Value)
        {
            FInnerList.Add(Value);
        }

        /// <summary>
        /// 添加句子
        /// </summary>
        /// <param name="Prop">属性</param>
        /// <param name="Text">文本</param>
        /// <param name="Position">开始位置</param>
        /// <returns>句子</returns>
        public Sentence Add(StringProp Prop, string Text, int Position)
        {
            // Passing this gives the new sentence its owning collection; sentences added through
            // Add(Sentence) are stored as given without that step.
            Sentence item = new Sentence(this);
            item.Prop = Prop;
            item.Text = Text;
            item.Position = Position;
            FInnerList.Add(item);
            return item;
        }

        /// <summary>
        /// 清除
        /// </summary>
        public void Clear()
        {
            FInnerList.Clear();
        }

        /// <summary>
        /// 序号
        /// </summary>
        public int IndexOf(Sentence Value)
        {
            return FInnerList.IndexOf(Value);
        }

        /// <summary>
        /// 分析一行文本: 整行作为一个未分辨的句子, 逐级拆分并分类
        /// </summary>
        /// <param name="AText">文本</param>
        public void AnalyseText(string AText)
        {
            Clear();
            // For null or empty text the list stays empty after Clear, so a later
            // GetAnalyseSentenceList returns null and FormatText returns an empty string.
            if (string.IsNullOrEmpty(AText)) { return; }

            // The root starts at position 0 with Prop None, marking it as not yet classified.
            Sentence root = Add(StringProp.None, AText, 0);
            root.AnalyseText();
        }

        /// <summary>
        /// 获取分析清单: None和Word句子展开为其已分类的子句
        /// </summary>
        /// <returns>分析清单, 没有时为null</returns>
        public Sentence[] GetAnalyseSentenceList()
        {
            ArrayList al = new ArrayList();
            for (int i = 0; i < Count; i++)
            {
                // Sentences classified as anything other than None or Word are taken as they are;
                // None and Word sentences are replaced by the list they return, keeping order.
                if (this[i].Prop != StringProp.None && this[i].Prop != StringProp.Word)
                {
                    al.Add(this[i]);
                }
                else
                {
                    Sentence[] ls = this[i].GetAnalyseSentenceList();
                    // A null list from a sentence contributes nothing rather than failing.
                    if (!object.ReferenceEquals(ls, null))
                    {
                        for (int j = 0; j < ls.Length; j++)
                        { al.Add(ls[j]); }
                    }
                }
            }
            // An empty result is reported as null, not as a zero-length array, so callers must
            // test for null.
            if (al.Count > 0)
            {
                Sentence[] s = new Sentence[al.Count];
                al.CopyTo(s);
                return s;
            }
            else
            { return null; }
        }

        /// <summary>
        /// 格式化文本
        /// </summary>
        /// <returns>各句子格式化文本相连</returns>
        public string FormatText()
        {
            // An empty collection gives an empty string; otherwise the parts are joined in list
            // order with no separator.
            string f = "";
            for (int i = 0; i < Count; i++)
            { f += this[i].FormatText(); }
            return f;
        }

        /// <summary>
        /// 语法解析对象
        /// </summary>
        public SyntaxPaser Paser
        {
            get { return FPaser; }
        }

        /// <summary>
        /// 取得句子
        /// </summary>
        public Sentence this[int Index]
        {
            get { return (Sentence)FInnerList[Index]; }
        }

        #region ICollection 成员

        public void CopyTo(Array array, int index)
        {
            FInnerList.CopyTo(array, index);
        }

        public int Count
        {
            get { return FInnerList.Count; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        public IEnumerator GetEnumerator()
        {
            return FInnerList.GetEnumerator();
        }

        #endregion
    }
    #endregion
}
