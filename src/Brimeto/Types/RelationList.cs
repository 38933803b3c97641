/*
 * A list of items that keeps a back link to the list's owner. Items that implement
 * ICollectableBase get their Parent set to that owner when they are added, inserted or assigned by
 * index, and reset to null by the Remove methods. Each Add and Insert variant takes an optional
 * InsertModifyer that is called per item after its parent is set; the IList overloads pass null.
 * Refresh calls a given callback once for each item. Items that do not implement ICollectableBase
 * are stored unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace Brimeto.Types
{
    class RelationList<T> : IList<T> where T : class
    {
        // rekursive Parentreferenzen
        protected ICollectableBase parent;
        /// <summary>
        /// Liste mit den verkaappselten knoten
        /// </summary>
        protected List<T> theList;

        public RelationList(ICollectableBase parent)
        {
            this.parent = parent;
            theList = new List<T>();
        }

        public RelationList(ICollectableBase parent, IEnumerable<T> collection)
        {
            this.parent = parent;
            // Items taken over by this constructor get their parent set like inserted items.
            theList = new List<T>(collection);
            // Items passed to this constructor get their parent set just like inserted items.
            foreach (T t in theList)
                SetParent(t);
        }

        public RelationList(ICollectableBase parent, int capacity)
        {
            this.parent = parent;
            theList = new List<T>(capacity);
        }


        /// <summary>
        /// Null items and items without ICollectableBase are skipped here and in SetParent.
        /// </summary>
        protected void ClearParent(T item)
        {
            if (item != null)
                if (item is ICollectableBase)
                    (item as ICollectableBase).Parent = null;
        }

        protected void SetParent(T item)
        {
            if (item != null)
                if (item is ICollectableBase)
                    (item as ICollectableBase).Parent = parent;
        }

        public virtual void Sort(IComparer<T> comparer)
        {
            theList.Sort(0, this.theList.Count, comparer);
        }

        public virtual void Sort(int index, int count, IComparer<T> comparer)
        {
            theList.Sort(index, count, comparer);
        }

        /// <summary>
        /// Does nothing for a null callback or an empty list. The list itself is passed as sender.
        /// </summary>
        public virtual void Refresh(Refreshed refresh)
        {
            if (refresh != null && theList.Count > 0)
            {
                foreach (T t in theList)
                    refresh(this, t);
            }
        }

        public virtual void Add(T item, InsertModifyer modifyer)
        {
            theList.Add(item);
            SetParent(item);
            if (modifyer != null)
                modifyer(this, item);
        }

        public virtual void AddRange(IEnumerable<T> collection, InsertModifyer modifyer)
        {
            theList.AddRange(collection);
            // By this point all items are already in the list. The collection is then enumerated a
            // second time to set parents and call the modifier.
            foreach (T t in collection)
            {
                SetParent(t);
                if (modifyer != null)
                    modifyer(this, t);
            }
        }

        public virtual void Insert(int index, T item, InsertModifyer modifyer)
        {
            theList.Insert(index, item);
            SetParent(item);
            if (modifyer != null)
                modifyer(this, item);
        }

        public virtual void InsertRange(int index, IEnumerable<T> collection, InsertModifyer modifyer)
        {
            theList.InsertRange(index, collection);
            // Same two-pass order as AddRange: all items are inserted first, then each one gets
            // its parent and modifier call.
            foreach (T t in collection)
            {
                SetParent(t);
                if (modifyer != null)
                    modifyer(this, t);
            }
        }

        public virtual bool Remove(T item)
        {
            var result = theList.Remove(item);
            // Runs even when the item was not found and result is false.
            ClearParent(item);
            return result;
        }

        public virtual int RemoveAll(Predicate<T> match)
        {
            // Matches are collected before removal so their parents can be cleared afterwards,
            // which means the predicate runs twice per item.
            var except = theList.FindAll(match);
            int result = theList.RemoveAll(match);

            foreach (var item in except)
                ClearParent(item);

            return result;
        }

        public virtual void RemoveAt(int index)
        {
            // The item is read first so its parent can be cleared; an invalid index throws before
            // anything changes.
            var t = theList[index];
            ClearParent(t);
            theList.RemoveAt(index);
        }

        public virtual void RemoveRange(int index, int count)
        {
            // GetRange checks the range and captures the items before they are removed.
            var except = theList.GetRange(index, count);
            theList.RemoveRange(index, count);

            foreach (var item in except)
                ClearParent(item);
        }

        public virtual T[] ToArray()
        {
            return theList.ToArray();
        }


        #region IList<T> Members
        public void Add(T item)
        {
            Add(item, null);
        }

        public void Clear()
        {
            // Unlike the Remove methods, this leaves Parent set on the items it drops.
            theList.Clear();
        }

        public bool Contains(T item)
        {
            return theList.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            theList.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get
            {
                return theList.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                // Reports the inner List's flag, so the wrapper is never read-only.
                return ((ICollection<T>)theList).IsReadOnly;
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return theList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)theList).GetEnumerator();
        }

        public int IndexOf(T item)
        {
            return theList.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            Insert(index, item, null);
        }

        public T this[int index]
        {
            get
            {
                return theList[index];
            }
            set
            {
                // The replaced item keeps its Parent; only the new value gets the owner.
                theList[index] = value;
                SetParent(value);
            }
        }
        #endregion


        /// <summary>
        /// Callback type for Refresh, called with the list and each item.
        /// </summary>
        internal delegate void Refreshed(object sender, object item);
        /// <summary>
        /// Callback type for the Add and Insert variants, called with the list and each newly
        /// placed item.
        /// </summary>
        internal delegate void InsertModifyer(object sender, object item);
    }
}
