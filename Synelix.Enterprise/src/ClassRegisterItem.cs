/*
 * Keeps a list of registered types, each pairing a Type and a lookup name with a delegate that
 * builds instances. Adding an item to a collection links the item back to it, and the item first
 * removes itself from any earlier collection, so through Add an item belongs to one collection at
 * a time. Callers find an entry by name with ItemOf and call CreateInstance, which passes the
 * parameter array to the delegate. Subclasses can react to changes through the DoAfterAdd,
 * DoBeforeRemove and DoAfterRemove hooks.
 */
using System;


namespace Synelix.Enterprise {
    /// <summary>
    /// 类型注册对象
    /// </summary>
    public class ClassRegistryItem {
        private Type FRegisterType;
        private string FRegisterName;
        private CreateInstanceEventHandler FCreateInstanceEventHandler;
        private ClassRegistryCollection FCollection;

        public Type RegisterType {
            get { return FRegisterType; }
            set { FRegisterType = value; }
        }

        public string RegisterName {
            get { return FRegisterName; }
            set { FRegisterName = value; }
        }

        public CreateInstanceEventHandler CreateInstanceEventHandler {
            get { return FCreateInstanceEventHandler; }
            set { FCreateInstanceEventHandler = value; }
        }

        public ClassRegistryCollection Collection {
            get { return FCollection; }
        }

        /// <summary>
        /// Detaches the item from its current collection before storing the new one. Add calls this
        /// only after the item is already in the new list, so the Remove here acts on the old
        /// collection.
        /// </summary>
        internal void SetCollection(ClassRegistryCollection Value) {
            if (!object.ReferenceEquals(FCollection, null)) {
                FCollection.Remove(this);
            }

            FCollection = Value;
        }

        /// <summary>
        /// Returns whatever the delegate builds from Params, or null when no delegate is set.
        /// </summary>
        public object CreateInstance(object[] Params) {
            if (!object.ReferenceEquals(FCreateInstanceEventHandler, null)) {
                return FCreateInstanceEventHandler(Params);
            }

            return null;
        }
    }

    /// <summary>
    /// 类型注册对象枚举器
    /// </summary>
    public class ClassRegistryCollection : System.Collections.ICollection {
        private System.Collections.ArrayList FInnerList;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClassRegistryCollection() {
            FInnerList = new System.Collections.ArrayList();
        }

        /// <summary>
        /// 添加对象后被调用
        /// </summary>
        protected virtual void DoAfterAdd(ClassRegistryItem Value) {
        }

        /// <summary>
        /// 删除对象前被调用
        /// </summary>
        protected virtual void DoBeforeRemove(ClassRegistryItem Value) {
        }

        /// <summary>
        /// 删除对象后被调用
        /// </summary>
        protected virtual void DoAfterRemove(ClassRegistryItem Value) {
        }

        /// <summary>
        /// 添加对象
        /// </summary>
        public virtual void Add(ClassRegistryItem Value) {
            // ArrayList.IndexOf uses Equals, so adding the same item twice is ignored and
            // DoAfterAdd fires only once.
            if (this.FInnerList.IndexOf(Value) == -1) {
                this.FInnerList.Add(Value);
                // Skips relinking when the item already points here, because SetCollection would
                // otherwise remove it from this list right after adding it.
                if (!object.ReferenceEquals(Value.Collection, this)) {
                    Value.SetCollection(this);
                }
                DoAfterAdd(Value);
            }
        }

        /// <summary>
        /// 删除一个对象
        /// </summary>
        public virtual void Delete(int Index) {
            Remove(this[Index]);
        }

        /// <summary>
        /// 删除一个对象
        /// </summary>
        public virtual void Remove(ClassRegistryItem Value) {
            // The hooks run around the removal even when Value is not in the list.
            DoBeforeRemove(Value);
            this.FInnerList.Remove(Value);
            DoAfterRemove(Value);
        }

        /// <summary>
        /// 清除对一个象列表
        /// </summary>
        public virtual void Clear() {
            // Removes from the end one at a time so that each item passes through the remove
            // hooks.
            while (this.Count > 0) {
                this.Remove(this[this.Count - 1]);
            }

            this.FInnerList.Clear();
        }

        public int IndexOf(ClassRegistryItem Value) {
            return this.FInnerList.IndexOf(Value);
        }

        /// <summary>
        /// Linear search that returns the first entry whose name matches exactly, case included, or
        /// null when none does.
        /// </summary>
        public virtual ClassRegistryItem ItemOf(string RegisterName) {
            for (int i = 0; i < this.Count; i++) {
                if (this[i].RegisterName == RegisterName) {
                    return this[i];
                }
            }
            return null;
        }

        public object[] GetObjects() {
            object[] RtnObjects = new object[Count];
            CopyTo(RtnObjects, 0);
            return RtnObjects;
        }

        public virtual ClassRegistryItem this[int Index] {
            get { return (ClassRegistryItem)this.FInnerList[Index]; }
        }
        #region ICollection 成员

        public void CopyTo(Array array, int index) {
            this.FInnerList.CopyTo(array, index);
        }

        public int Count {
            get {
                if (object.ReferenceEquals(this.FInnerList, null)) {
                    return 0;
                } else {
                    return this.FInnerList.Count;
                }
            }
        }

        public bool IsSynchronized {
            get { return false; }
        }

        public object SyncRoot {
            get { return this; }
        }

        #endregion

        #region IEnumerable 成员

        public System.Collections.IEnumerator GetEnumerator() {
            return this.FInnerList.GetEnumerator();
        }

        #endregion
    }
}
