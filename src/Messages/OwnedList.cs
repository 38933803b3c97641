/*
 * Wraps a List<T> as an IList<T> and keeps the Parent of each IDescribable item pointing at the
 * list's owner. Adding, inserting and the index setter attach items; the remove methods detach
 * them by setting Parent to null. Items that are not IDescribable are stored but left untouched.
 * The optional added callback runs after an item is stored and attached, with the list as sender.
 */
namespace Messages
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    internal class OwnedList<T> : IList<T> where T : class
    {
        /// <summary>
        /// The object assigned as Parent to each attached item; only the constructors set it.
        /// </summary>
        protected IDescribable Owner;
        protected List<T> Items;

        public OwnedList(IDescribable owner)
        {
            this.Owner = owner;
            this.Items = new List<T>();
        }

        public OwnedList(IDescribable owner, IEnumerable<T> items)
        {
            this.Owner = owner;
            this.Items = new List<T>(items);
        }

        public OwnedList(IDescribable owner, int capacity)
        {
            this.Owner = owner;
            this.Items = new List<T>(capacity);
        }

        protected void DetachOwner(T item)
        {
            if (item == null)
            {
                return;
            }
            // Items that do not implement IDescribable are skipped without error.
            IDescribable describable = item as IDescribable;
            if (describable != null)
            {
                describable.Parent = null;
            }
        }

        protected void AttachOwner(T item)
        {
            if (item == null)
            {
                return;
            }
            IDescribable describable = item as IDescribable;
            if (describable != null)
            {
                describable.Parent = this.Owner;
            }
        }

        public virtual void Sort(IComparer<T> comparer)
        {
            this.Items.Sort(0, this.Items.Count, comparer);
        }

        public virtual void Sort(int index, int count, IComparer<T> comparer)
        {
            this.Items.Sort(index, count, comparer);
        }

        public virtual void ForEachItem(ItemVisitor visitor)
        {
            if ((this.Items == null) || (this.Items.Count == 0))
            {
                return;
            }
            if (visitor != null)
            {
                // The visitor runs in list order with this list as sender; changing the list from
                // inside it makes the List enumerator throw InvalidOperationException.
                foreach (T item in this.Items)
                {
                    visitor(this, item);
                }
            }
        }

        public virtual void Add(T item, ItemAddedHandler added)
        {
            this.Items.Add(item);
            // The item is stored before it is attached, so the callback sees it already in the
            // list with its Parent set.
            this.AttachOwner(item);
            if (added != null)
            {
                added(this, item);
            }
        }

        public virtual void AddRange(IEnumerable<T> items, ItemAddedHandler added)
        {
            // items is enumerated twice, once to store and once to attach, so a lazy sequence must
            // yield the same objects both times.
            this.Items.AddRange(items);
            foreach (T item in items)
            {
                this.AttachOwner(item);
                if (added != null)
                {
                    added(this, item);
                }
            }
        }

        public virtual void Insert(int index, T item, ItemAddedHandler added)
        {
            this.Items.Insert(index, item);
            this.AttachOwner(item);
            if (added != null)
            {
                added(this, item);
            }
        }

        public virtual void InsertRange(int index, IEnumerable<T> items, ItemAddedHandler added)
        {
            // The same two-pass rule as AddRange holds; index must lie in 0..Count or
            // List.InsertRange throws.
            this.Items.InsertRange(index, items);
            foreach (T item in items)
            {
                this.AttachOwner(item);
                if (added != null)
                {
                    added(this, item);
                }
            }
        }

        public virtual bool Remove(T item)
        {
            bool removed = this.Items.Remove(item);
            // Detaching runs whether or not the item was found, so an item outside the list also
            // has its Parent cleared.
            this.DetachOwner(item);
            return removed;
        }

        public virtual int RemoveWhere(Predicate<T> match)
        {
            // Matches are collected first because RemoveAll does not return them; the predicate is
            // therefore called twice per item.
            List<T> matches = this.Items.FindAll(match);
            int count = this.Items.RemoveAll(match);
            foreach (T item in matches)
            {
                this.DetachOwner(item);
            }
            return count;
        }

        public virtual void RemoveAt(int index)
        {
            // The item is read first so it can still be detached after it leaves the list.
            T item = this.Items[index];
            this.Items.RemoveAt(index);
            this.DetachOwner(item);
        }

        public virtual void RemoveRange(int index, int count)
        {
            // GetRange copies the slice, keeping the removed items reachable for detaching.
            List<T> range = this.Items.GetRange(index, count);
            this.Items.RemoveRange(index, count);
            foreach (T item in range)
            {
                this.DetachOwner(item);
            }
        }

        public virtual T[] ToArray()
        {
            return this.Items.ToArray();
        }

        public void Add(T item)
        {
            this.Add(item, null);
        }

        public void Clear()
        {
            // The removed items keep whatever Parent they had.
            this.Items.Clear();
        }

        public bool Contains(T item)
        {
            return this.Items.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            this.Items.CopyTo(array, arrayIndex);
        }

        public int Count => this.Items.Count;

        /// <summary>
        /// A List&lt;T&gt; reports false here.
        /// </summary>
        public bool IsReadOnly => ((ICollection<T>)this.Items).IsReadOnly;

        public IEnumerator<T> GetEnumerator()
        {
            return this.Items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.Items.GetEnumerator();
        }

        public int IndexOf(T item)
        {
            return this.Items.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            this.Insert(index, item, null);
        }

        public T this[int index]
        {
            get
            {
                return this.Items[index];
            }
            set
            {
                // The new item is attached; the item it replaces keeps its Parent.
                this.Items[index] = value;
                this.AttachOwner(value);
            }
        }

        /// <summary>
        /// Both delegates receive the OwnedList as sender and the affected item as item.
        /// </summary>
        internal delegate void ItemAddedHandler(object sender, object item);

        internal delegate void ItemVisitor(object sender, object item);
    }
}
