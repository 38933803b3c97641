namespace TorvaDor.DriverProxy.Vision.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;
    using CaptureParameters;

    /// <filedescription>
    /// Contains the <see cref="ICaptureParameterVector" /> class.
    /// </filedescription>
    /// <summary>
    /// Provides a collection of <see cref="ICaptureParameterProxy"/> instances.
    /// </summary>
    /// <seealso cref="ICaptureParameterProxy" />
    public class ICaptureParameterVector : IDisposable, IEnumerable, IList<ICaptureParameterProxy>
    {
        /// <summary>
        /// Wraps an existing native vector. cMemoryOwn decides whether Dispose deletes it. GetRange
        /// and Repeat pass true, so the caller owns the vectors they return.
        /// </summary>
        internal ICaptureParameterVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null vector maps to a zero handle. This is what the native side receives when null is
        /// passed to the copy constructor, AddRange, InsertRange or SetRange.
        /// </summary>
        internal static HandleRef GetCPtr(ICaptureParameterVector obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// The finalizer takes the same Dispose path, so an owning vector that was never disposed
        /// is still deleted, only later and on the finalizer thread.
        /// </summary>
        ~ICaptureParameterVector() {
            Dispose();
        }

        public virtual void Dispose() {
            lock(this) {
                // The ownership flag is cleared before the native delete and the handle is zeroed
                // after it. A second Dispose, from user code or the finalizer, then finds a zero
                // handle and deletes nothing. A non-owning wrapper only drops its handle.
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        VisionNativeMethods.CSharp_delete_ICaptureParameterVector(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // This runs on every call, including a repeat call on an instance that is already
                // disposed.
                GC.SuppressFinalize(this);
            }
        }

        private HandleRef swigCPtr;
      /// <summary>
      /// True if this instance owns the underlying unmanaged memory resources; otherwise, false.
      /// </summary>
      protected bool swigCMemOwn;

/// <summary>
/// this() allocates the native vector before this body runs, so a null argument throws after that
/// allocation has happened.
/// </summary>
public ICaptureParameterVector(System.Collections.ICollection c) : this() {
    if (c == null) {
        throw new System.ArgumentNullException("c" );
    }
    // foreach casts each element to ICaptureParameterProxy. An element of another type throws
    // InvalidCastException partway through, and the items before it stay added.
    foreach (ICaptureParameterProxy _item in c) {
    Add(_item);
    }
}

        /// <summary>
        /// Returns a value indicating whether the List&lt;T&gt; has a fixed size.
        /// </summary>
        public bool IsFixedSize {
            get {
                return false;
            }
        }

        /// <summary>
        /// Returns a value indicating whether the List&lt;T&gt; is read-only.
        /// </summary>
        public bool IsReadOnly {
            get {
                return false;
            }
        }


        /// <summary>
        /// Gets or sets the element at the specified index.
        /// </summary>
        /// <param name="index">The index of the element.</param>
        /// <returns>An instance of <see cref="ICaptureParameterProxy"/> at the specified <paramref name="index" />.</returns>
        public ICaptureParameterProxy this[int index]  {
            get {
                // The result is a non-owning wrapper from getitem, so disposing it never deletes
                // the native element. A zero native pointer comes back as null.
                return getitem(index);
            }
            set {
                setitem(index, value);
            }
        }

        /// <summary>
        /// Gets or sets the total number of elements the internal data structure can hold without resizing.
        /// </summary>
        public int Capacity {
            get {
                return (int)capacity();
            }
            set {
                // Comparing an int with a uint promotes both to long, so a negative value is
                // always below size() and throws here instead of wrapping in the uint cast below.
                // Example: value -1, size 0 gives -1 < 0, which throws.
                if (value < size())
                  throw new System.ArgumentOutOfRangeException("Capacity");
                reserve((uint)value);
            }
        }

        /// <summary>
        /// Gets the number of elements actually contained in the List&lt;T&gt;.
        /// </summary>
        public int Count {
            get {
                return (int)size();
            }
        }

        /// <summary>
        /// Returns a value indicating if the list is synchronized.
        /// </summary>
        public bool IsSynchronized {
            // Dispose takes a lock, but the list operations do not lock anything.
            get {
                return false;
            }
        }

        /// <summary>
        /// Copies the entire List&lt;T&gt; to a compatible one-dimensional Array, starting at the beginning of the target array.
        /// </summary>
        /// <param name="array">The one-dimensional Array that is the destination of the elements copied from List&lt;T&gt;.</param>
        public void CopyTo(ICaptureParameterProxy[] array)
        {
            // Copies all Count elements, so the array needs at least Count slots starting at index
            // 0.
            CopyTo(0, array, 0, this.Count);
        }

        /// <summary>
        /// Copies the entire List&lt;T&gt; to a compatible one-dimensional Array, starting at the specified index of the target array.
        /// </summary>
        /// <param name="array">The one-dimensional Array that is the destination of the elements copied from List&lt;T&gt;.</param>
        /// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
        public void CopyTo(ICaptureParameterProxy[] array, int arrayIndex)
        {
            // Example: Count 4, array length 6, arrayIndex 3 gives 3 + 4 = 7 > 6, which throws
            // from the range check.
            CopyTo(0, array, arrayIndex, this.Count);
        }

        /// <summary>
        /// Copies a range of elements from the List&lt;T&gt; to a compatible one-dimensional Array, starting at the specified index of the target array.
        /// </summary>
        /// <param name="index">The zero-based index in the source List&lt;T&gt; at which copying begins.</param>
        /// <param name="array">The one-dimensional Array that is the destination of the elements copied from List&lt;T&gt;.</param>
        /// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
        /// <param name="count">The number of elements to copy.</param>
        public void CopyTo(int index, ICaptureParameterProxy[] array, int arrayIndex, int count)
        {
            if (array == null) {
                throw new System.ArgumentNullException("array");
            }
            if (index < 0) {
                throw new System.ArgumentOutOfRangeException("index", "Value is less than zero");
            }
            if (arrayIndex < 0) {
                throw new System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
            }
            if (count < 0) {
                throw new System.ArgumentOutOfRangeException("count", "Value is less than zero");
            }
            if (array.Rank > 1) {
                throw new System.ArgumentException("Multi dimensional array.", "array");
            }
            // Both ranges must fit. Example: Count 5, index 3, count 3 gives 6 > 5, which throws
            // before any slot is written.
            if ((index + count) > this.Count || (arrayIndex + count) > array.Length) {
                throw new System.ArgumentException("Number of elements to copy is too large.");
            }
            for (int i = 0; i < count; i++)
            {
                // Elements are fetched one at a time through getitemcopy as non-owning wrappers.
                // If a native error is rethrown partway, the slots already written stay filled.
                array.SetValue(getitemcopy(index + i), arrayIndex + i);
            }
        }

        IEnumerator<ICaptureParameterProxy> System.Collections.Generic.IEnumerable<ICaptureParameterProxy>.GetEnumerator() {
            // All three GetEnumerator forms return the same typed enumerator.
            return new ICaptureParameterVectorEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return new ICaptureParameterVectorEnumerator(this);
        }

        /// <summary>
        /// Gets an enumerator that iterates through the List&lt;T&gt;.
        /// </summary>
        /// <returns>An instance of <see cref="ICaptureParameterVectorEnumerator" /> foreach item in <see cref="ICaptureParameterVector" />.</returns>
        /// <remarks>
        /// The type-safe enumerator hides the incorrect IEnumerator.Current method
        /// and, like .NET, returns typed objects from Current and from the
        /// IEnumerable[Type].GetEnumerator typed getter functions.
        /// </remarks>
        public ICaptureParameterVectorEnumerator GetEnumerator() {
            return new ICaptureParameterVectorEnumerator(this);
        }

        /// <summary>
        /// Removes all elements from the List&lt;T&gt;.
        /// </summary>
        public  void Clear() {
            VisionNativeMethods.CSharp_ICaptureParameterVector_Clear(swigCPtr);
// The native call does not throw into managed code. Any error it leaves in PendingExceptionHolder
// is taken and rethrown here. Every wrapper method repeats this check directly after its native
// call.
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
        }

        /// <summary>
        /// Adds an <see cref="ICaptureParameterProxy"/> to the end of the List&lt;T&gt;.
        /// </summary>
        public  void Add(ICaptureParameterProxy x) {
            VisionNativeMethods.CSharp_ICaptureParameterVector_Add(swigCPtr, ICaptureParameterProxy.GetHandleRef(x));
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
        }

        private uint size() {
            uint ret = VisionNativeMethods.CSharp_ICaptureParameterVector_size(swigCPtr);
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
            return ret;
        }

        private uint capacity() {
            uint ret = VisionNativeMethods.CSharp_ICaptureParameterVector_capacity(swigCPtr);
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
            return ret;
        }

        private void reserve(uint n) {
            VisionNativeMethods.CSharp_ICaptureParameterVector_reserve(swigCPtr, n);
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
        }

        /// <summary>
        /// Every public constructor creates an owned native vector, so the caller must Dispose it
        /// or leave it to the finalizer.
        /// </summary>
        public ICaptureParameterVector() : this(VisionNativeMethods.CSharp_new_ICaptureParameterVector__SWIG_0(), true) {
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
        }

        /// <summary>
        /// A null other reaches the native copy as a zero handle through GetCPtr.
        /// </summary>
        public ICaptureParameterVector(ICaptureParameterVector other) : this(VisionNativeMethods.CSharp_new_ICaptureParameterVector__SWIG_1(ICaptureParameterVector.GetCPtr(other)), true) {
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
        }

        /// <summary>
        /// capacity goes to the native side unchecked. The negative-value check in the Capacity
        /// setter does not apply here.
        /// </summary>
        public ICaptureParameterVector(int capacity) : this(VisionNativeMethods.CSharp_new_ICaptureParameterVector__SWIG_2(capacity), true) {
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
        }

        private ICaptureParameterProxy getitemcopy(int index) {
            IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterVector_getitemcopy(swigCPtr, index);
            // The wrapper is built before the error check. Its ownership is false, so throwing
            // leaves nothing on the managed side to delete.
            ICaptureParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterProxy(cPtr, false);
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
            return ret;
        }

        /// <summary>
        /// The indexer uses this method, while CopyTo uses getitemcopy. Both wrap the result
        /// without ownership.
        /// </summary>
        private ICaptureParameterProxy getitem(int index) {
            IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterVector_getitem(swigCPtr, index);
            ICaptureParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterProxy(cPtr, false);
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
            return ret;
        }

        private void setitem(int index, ICaptureParameterProxy val) {
            VisionNativeMethods.CSharp_ICaptureParameterVector_setitem(swigCPtr, index, ICaptureParameterProxy.GetHandleRef(val));
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
        }

        /// <summary>
        /// Adds the elements of the specified collection to the end of the List&lt;T&gt;.
        /// </summary>
        /// <param name="values">An instance of <see cref="ICaptureParameterVector"/>. The collection itself cannot be null, but it can contain elements that are null, if type T is a reference type.</param>
        public void AddRange(ICaptureParameterVector values) {
            VisionNativeMethods.CSharp_ICaptureParameterVector_AddRange(swigCPtr, ICaptureParameterVector.GetCPtr(values));
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
        }

        /// <summary>
        /// Creates a shallow copy of a range of elements in the <see cref="ICaptureParameterVector" />.
        /// </summary>
        /// <param name="index">The zero-based <see cref="ICaptureParameterVector" /> index at which the range starts.</param>
        /// <param name="count">The number of elements in the range.</param>
        /// <returns>An instance of <see cref="ICaptureParameterVector"/> that contains elements that are shallow copy of a range of elements in the <see cref="ICaptureParameterVector" />.</returns>
        public ICaptureParameterVector GetRange(int index, int count) {
            IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterVector_GetRange(swigCPtr, index, count);
            // The returned vector owns its native memory and is null if the native side returned a
            // zero pointer.
            ICaptureParameterVector ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterVector(cPtr, true);
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
            return ret;
        }

        /// <summary>
        /// Inserts an element into the List&lt;T&gt; at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which item should be inserted.</param>
        /// <param name="x">An instance of <see cref="ICaptureParameterProxy"/>. The value can be null for reference types.</param>
        public void Insert(int index, ICaptureParameterProxy x) {
            VisionNativeMethods.CSharp_ICaptureParameterVector_Insert(swigCPtr, index, ICaptureParameterProxy.GetHandleRef(x));
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
        }

        /// <summary>
        /// Inserts the elements of a collection into the List&lt;T&gt; at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which the new elements should be inserted.</param>
        /// <param name="values">An instance of <see cref="ICaptureParameterVector"/>. The collection itself cannot be null, but it can contain elements that are null, if type T is a reference type.</param>
        public void InsertRange(int index, ICaptureParameterVector values) {
            VisionNativeMethods.CSharp_ICaptureParameterVector_InsertRange(swigCPtr, index, ICaptureParameterVector.GetCPtr(values));
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
        }

        /// <summary>
        /// Removes the element at the specified index of the List&lt;T&gt;.
        /// </summary>
        /// <param name="index">The zero-based index of the element to remove.</param>
        public void RemoveAt(int index) {
            VisionNativeMethods.CSharp_ICaptureParameterVector_RemoveAt(swigCPtr, index);
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
        }

        /// <summary>
        /// Removes a range of elements from the <see cref="ICaptureParameterVector"/>.
        /// </summary>
        /// <param name="index">The zero-based <see cref="ICaptureParameterVector"/> index at which the range starts.</param>
        /// <param name="count">The number of elements in the range.</param>
        public void RemoveRange(int index, int count) {
            VisionNativeMethods.CSharp_ICaptureParameterVector_RemoveRange(swigCPtr, index, count);
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
        }

        /// <summary>
        /// Creates a <see cref="ICaptureParameterVector" /> with a specified number of elements.
        /// </summary>
        /// <param name="value">The element to repeat.</param>
        /// <param name="count">The number of times to repeat <paramref name="value" />.</param>
        /// <returns>An instance of <see cref="ICaptureParameterVector"/> that contains <paramref name="count" /> copies of <paramref name="value" />.</returns>
        public static ICaptureParameterVector Repeat(ICaptureParameterProxy value, int count) {
            IntPtr cPtr = VisionNativeMethods.CSharp_ICaptureParameterVector_Repeat(ICaptureParameterProxy.GetHandleRef(value), count);
            // Static, with the same ownership as GetRange: the caller owns the result, and it is
            // null on a zero pointer.
            ICaptureParameterVector ret = (cPtr == IntPtr.Zero) ? null : new ICaptureParameterVector(cPtr, true);
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
            return ret;
        }

        /// <summary>
        /// Reverses the order of the elements in the entire <see cref="ICaptureParameterVector" />.
        /// </summary>
        public void Reverse() {
            VisionNativeMethods.CSharp_ICaptureParameterVector_Reverse__SWIG_0(swigCPtr);
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
        }

        /// <summary>
        /// Reverses the order of the elements in the specified range of items in the <see cref="ICaptureParameterVector" />.
        /// </summary>
        /// <param name="index">The zero-based <see cref="ICaptureParameterVector" /> index at which the range starts.</param>
        /// <param name="count">The number of elements in the range.</param>
        public void Reverse(int index, int count) {
            VisionNativeMethods.CSharp_ICaptureParameterVector_Reverse__SWIG_1(swigCPtr, index, count);
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
        }

        /// <summary>
        /// Copies the elements of a collection over a range of elements in the <see cref="ICaptureParameterVector"/>.
        /// </summary>
        /// <param name="index">An integer value of the zero-based List&lt;T&gt; index at which the range starts.</param>
        /// <param name="values">An instance of <see cref="ICaptureParameterVector"/>.</param>
        public void SetRange(int index, ICaptureParameterVector values) {
            VisionNativeMethods.CSharp_ICaptureParameterVector_SetRange(swigCPtr, index, ICaptureParameterVector.GetCPtr(values));
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
        }

        /// <summary>
        /// Determines whether an element is in the List&lt;T&gt;.
        /// </summary>
        /// <param name="value">An instance of <see cref="ICaptureParameterProxy" />. The value to locate in the List&lt;T&gt;. The value can be null for reference types.</param>
        /// <returns>True if item is found in the List&lt;T&gt;; otherwise, false.</returns>
        public bool Contains(ICaptureParameterProxy value) {
            // Contains, IndexOf, LastIndexOf and Remove pass only the handle and compare on the
            // native side. The managed Equals override is never called by them.
            bool ret = VisionNativeMethods.CSharp_ICaptureParameterVector_Contains(swigCPtr, ICaptureParameterProxy.GetHandleRef(value));
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
            return ret;
        }

        /// <summary>
        /// Searches for the specified <see cref="ICaptureParameterProxy"/> and returns the zero-based index of the first occurrence within the entire List&lt;T&gt;.
        /// </summary>
        /// <param name="value">An instance of <see cref="ICaptureParameterProxy"/>. The value to locate in the List&lt;T&gt;. The value can be null for reference types.</param>
        /// <returns>Returns the zero-based index of the first occurrence of item within the entire List&lt;T&gt;, if found; otherwise, –1.</returns>
        public int IndexOf(ICaptureParameterProxy value) {
            int ret = VisionNativeMethods.CSharp_ICaptureParameterVector_IndexOf(swigCPtr, ICaptureParameterProxy.GetHandleRef(value));
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
            return ret;
        }


        /// <summary>
        /// Searches for the specified <see cref="ICaptureParameterProxy"/> and returns the zero-based index of the last occurrence within the entire List&lt;T&gt;.
        /// </summary>
        /// <param name="value">An instance of <see cref="ICaptureParameterProxy"/>. The value to locate in the List&lt;T&gt;. The value can be null for reference types.</param>
        /// <returns>Returns the zero-based index of the last occurrence of item within the entire List&lt;T&gt;, if found; otherwise, –1.</returns>
        public int LastIndexOf(ICaptureParameterProxy value) {
            int ret = VisionNativeMethods.CSharp_ICaptureParameterVector_LastIndexOf(swigCPtr, ICaptureParameterProxy.GetHandleRef(value));
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
            return ret;
        }

        /// <summary>
        /// Removes the first occurrence of a specific <see cref="ICaptureParameterProxy"/> from the List&lt;T&gt;.
        /// </summary>
        /// <param name="value">An instance of <see cref="ICaptureParameterProxy"/>. The value to locate in the List&lt;T&gt;. The value can be null for reference types.</param>
        /// <returns>True if item is successfully removed; otherwise, false. This method also returns false if item was not found in the List&lt;T&gt;.</returns>
        public bool Remove(ICaptureParameterProxy value) {
            bool ret = VisionNativeMethods.CSharp_ICaptureParameterVector_Remove(swigCPtr, ICaptureParameterProxy.GetHandleRef(value));
if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
            return ret;
        }

        /// <summary>
        /// Enumerator for <see cref="ICaptureParameterVector" />.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Provides type-safe enumeration of types within the list.
        /// </para>
        /// </remarks>
        public sealed class ICaptureParameterVectorEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<global::TorvaDor.DriverProxy.Vision.Wrapper.ICaptureParameterProxy> {
            /// <summary>
            /// Initializes an instance of the <see cref="ICaptureParameterVectorEnumerator" /> class.
            /// </summary>
            /// <param name="collection">The <see cref="ICaptureParameterVector"/> to enumerate.</param>
            public ICaptureParameterVectorEnumerator(ICaptureParameterVector collection) {
                // The enumerator takes a snapshot of Count. A later change in size ends the
                // enumeration instead of reading past it.
                this.collection = collection;
                index = -1;
                currentObject = null;
                currentSize = this.collection.Count;
            }

            // Type-safe iterator Current
            /// <summary>
            /// Type-safe <see cref="ICaptureParameterProxy"/> getter function.
            /// </summary>
            public ICaptureParameterProxy Current {
                get {
                    // index is -1 before the first MoveNext and after Reset or Dispose.
                    if (index == -1)
                      throw new System.InvalidOperationException("Enumeration not started.");
                    if (index > currentSize - 1)
                      throw new System.InvalidOperationException("Enumeration finished.");
                    // currentObject is null after any MoveNext that returned false, including one
                    // stopped by a size change.
                    if (currentObject == null)
                      throw new System.InvalidOperationException("Collection modified.");
                    return (ICaptureParameterProxy)currentObject;
                }
            }

            object System.Collections.IEnumerator.Current {
                get {
                    return Current;
                }
            }

            /// <summary>
            /// Enumerates to the next item and returns true if current is not null; otherwise, false when current becomes null.
            /// </summary>
            public bool MoveNext() {
                int size = this.collection.Count;
                // Only Count is compared. Example: snapshot 3, then an Add makes Count 4, so the
                // next call returns false rather than throwing. Replacing an element through the
                // indexer keeps the size, and enumeration goes on.
                bool moveOkay = (index + 1 < size) && (size == currentSize);
                if (moveOkay) {
                    ++index;
                    // Each step queries Count natively and reads through the indexer, so every
                    // element is a fresh non-owning wrapper.
                    currentObject = this.collection[index];
                } else {
                    currentObject = null;
                }
                return moveOkay;
            }

            /// <summary>
            /// Resets the enumerator.
            /// </summary>
            public void Reset() {
                // State is cleared before the check, so even when this throws the position is back
                // at -1. currentSize is not refreshed, so after a size change every MoveNext keeps
                // returning false.
                index = -1;
                currentObject = null;
                if (this.collection.Count != currentSize) {
                    throw new System.InvalidOperationException("Collection modified.");
                }
            }

            /// <summary>
            /// Disposes of the ICaptureParameterVectorEnumerator.
            /// </summary>
            public void Dispose() 
            {
                // This only resets the position. The collection itself is left undisposed.
                index = -1;
                currentObject = null;
            }

            private ICaptureParameterVector collection;
            private int index;
            private object currentObject;
            private int currentSize;
        }

}
}
