/*
 * Presents a native vector of connection-parameter objects as a .NET IList, forwarding every
 * operation through TorvaDorCommonPINVOKE using the handle held in swigCPtr. Each native call is
 * followed by a check of SWIGPendingException, so an error raised on the native side surfaces as a
 * managed exception right after that call. Dispose, called directly or from the finalizer, deletes
 * the native vector only when this wrapper owns it, then zeroes the handle. Elements handed out by
 * the indexer, CopyTo and the nested enumerator are wrapped with cMemoryOwn false. The enumerator
 * detects changes in Count but not element replacement.
 */
using System;
using System.Runtime.InteropServices;
using TorvaDor.Core;

namespace TorvaDor.DriverProxy.Common.Wrapper {
    
    /// <summary>
    /// Implements the generic IList and the non-generic IEnumerable. IsFixedSize, IsReadOnly and
    /// IsSynchronized are constant false, so this type does no locking except the lock taken in
    /// Dispose.
    /// </summary>
    public class IConnectionParameterVector : IDisposable, System.Collections.IEnumerable, 
        System.Collections.Generic.IList<IConnectionParameterProxy>
    {
        /// <summary>
        /// Wraps an existing native pointer, and cMemoryOwn decides whether Dispose deletes it.
        /// GetRange and Repeat pass true, so the vectors they return own their native storage.
        /// </summary>
        public IConnectionParameterVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Returns a zero handle for a null wrapper, so passing null to AddRange, InsertRange,
        /// SetRange or the copy constructor hands the native side a null pointer instead of
        /// throwing here.
        /// </summary>
        public static HandleRef getCPtr(IConnectionParameterVector obj) {
            return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// The finalizer runs the same Dispose, which suppresses further finalization after its
        /// first run.
        /// </summary>
        ~IConnectionParameterVector() {
            Dispose();
        }

        /// <summary>
        /// Repeat calls are harmless: the first call zeroes swigCPtr, so a second call, or the
        /// finalizer after an explicit Dispose, skips the delete. Locking on this serializes
        /// concurrent Dispose calls on the same object.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != global::System.IntPtr.Zero) {
                    // Ownership is cleared before the native delete so no later path can delete
                    // the same pointer twice; a non-owning wrapper only drops its handle.
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        TorvaDorCommonPINVOKE.delete_IConnectionParameterVector(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
                }
                // Runs even when the handle was already zero, so an explicit Dispose always
                // removes the object from finalization.
                global::System.GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Builds an empty owned native vector through the parameterless constructor, then appends
        /// each element in enumeration order. The foreach casts each item, so an item of another
        /// type throws InvalidCastException partway through, with the earlier items already added.
        /// </summary>
        public IConnectionParameterVector(System.Collections.ICollection c) : this() {
            if (c == null)
                throw new ArgumentNullException("c");
            foreach (IConnectionParameterProxy element in c) {
                this.Add(element);
            }
        }

        public bool IsFixedSize {
            get {
                return false;
            }
        }

        public bool IsReadOnly {
            get {
                return false;
            }
        }

        /// <summary>
        /// Reads go through getitem and writes through setitem; any index check happens in native
        /// code and comes back as the pending exception.
        /// </summary>
        public IConnectionParameterProxy this[int index]  {
            get {
                return getitem(index);
            }
            set {
                setitem(index, value);
            }
        }

        /// <summary>
        /// Example: with Count 3, setting 2 throws and setting 10 is passed to reserve as a uint. A
        /// negative value also throws, because the int and uint are compared as long values, so the
        /// uint cast never sees it.
        /// </summary>
        public int Capacity {
            get {
                return (int)capacity();
            }
            set {
                if (value < size())
                    throw new ArgumentOutOfRangeException("Capacity");
                reserve((uint)value);
            }
        }

        /// <summary>
        /// The native uint size is cast to int; CopyTo and the enumerator both check against this
        /// value.
        /// </summary>
        public int Count {
            get {
                return (int)size();
            }
        }

        public bool IsSynchronized {
            get {
                return false;
            }
        }

        public void CopyTo(IConnectionParameterProxy[] array)
        {
            CopyTo(0, array, 0, this.Count);
        }

        public void CopyTo(IConnectionParameterProxy[] array, int arrayIndex)
        {
            CopyTo(0, array, arrayIndex, this.Count);
        }

        /// <summary>
        /// Copies count elements starting at index into array at arrayIndex. All arguments are
        /// validated before the loop, so a bad call copies nothing.
        /// </summary>
        public void CopyTo(int index, IConnectionParameterProxy[] array, int arrayIndex, int count)
        {
            if (array == null)
                throw new ArgumentNullException("array");
            if (index < 0)
                throw new ArgumentOutOfRangeException("index", "Value is less than zero");
            if (arrayIndex < 0)
                throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
            if (count < 0)
                throw new ArgumentOutOfRangeException("count", "Value is less than zero");
            if (array.Rank > 1)
                throw new ArgumentException("Multi dimensional array.", "array");
            // Example: with Count 4, index 2 and count 3 give 5 > 4 and throw. Index 1 and count 3
            // give 4 and pass, provided arrayIndex + 3 does not exceed array.Length.
            if (index+count > this.Count || arrayIndex+count > array.Length)
                throw new ArgumentException("Number of elements to copy is too large.");
            // Unlike the indexer, this fetches each element through getitemcopy and stores it with
            // SetValue.
            for (int i=0; i<count; i++)
                array.SetValue(getitemcopy(index+i), arrayIndex+i);
        }

        System.Collections.Generic.IEnumerator<IConnectionParameterProxy> System.Collections.Generic.IEnumerable<IConnectionParameterProxy>.GetEnumerator() {
            return new IConnectionParameterVectorEnumerator(this);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return new IConnectionParameterVectorEnumerator(this);
        }

        /// <summary>
        /// All three GetEnumerator forms return the same enumerator. This public one lets foreach
        /// bind to the sealed class directly instead of through the interface.
        /// </summary>
        public IConnectionParameterVectorEnumerator GetEnumerator() {
            return new IConnectionParameterVectorEnumerator(this);
        }

        // Type-safe enumerator
        /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
        /// whenever the collection is modified. This has been done for changes in the size of the
        /// collection but not when one of the elements of the collection is modified as it is a bit
        /// tricky to detect unmanaged code that modifies the collection under our feet.
        
        public sealed class IConnectionParameterVectorEnumerator : System.Collections.IEnumerator, 
            System.Collections.Generic.IEnumerator<IConnectionParameterProxy>
        {
            /// <summary>
            /// collectionRef is the vector being walked. currentIndex is -1 before the first
            /// MoveNext, and currentObject caches the element fetched by the last successful
            /// MoveNext. currentSize is the Count captured at construction and is used to detect
            /// size changes.
            /// </summary>
            IConnectionParameterVector collectionRef;
            int currentIndex;
            object currentObject;
            int currentSize;

            public IConnectionParameterVectorEnumerator(IConnectionParameterVector collection) {
                collectionRef = collection;
                currentIndex = -1;
                currentObject = null;
                currentSize = collectionRef.Count;
            }

            /// <summary>
            /// Before the first MoveNext currentIndex is -1, so this throws. After MoveNext returns
            /// false, currentObject is null, so the last check throws.
            /// </summary>
            public IConnectionParameterProxy Current {
                get {
                    if (currentIndex == -1)
                        throw new InvalidOperationException("Enumeration not started.");
                    if (currentIndex > currentSize - 1)
                        throw new InvalidOperationException("Enumeration finished.");
                    if (currentObject == null)
                        throw new InvalidOperationException("Collection modified.");
                    return (IConnectionParameterProxy)currentObject;
                }
            }

            object System.Collections.IEnumerator.Current {
                get {
                    return Current;
                }
            }

            /// <summary>
            /// Fails once the next index would pass the end, or as soon as Count differs from the
            /// captured size. Example: for two elements, the first two calls return true at indices
            /// 0 and 1. The third tests 2 &lt; 2, returns false and clears currentObject, leaving
            /// currentIndex at 1.
            /// </summary>
            public bool MoveNext() {
                int size = collectionRef.Count;
                bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
                if (moveOkay) {
                    currentIndex++;
                    currentObject = collectionRef[currentIndex];
                } else {
                    currentObject = null;
                }
                return moveOkay;
            }

            /// <summary>
            /// State is reset before the size check, so even when this throws, the enumerator is
            /// back at its start position.
            /// </summary>
            public void Reset() {
                currentIndex = -1;
                currentObject = null;
                if (collectionRef.Count != currentSize) {
                    throw new InvalidOperationException("Collection modified.");
                }
            }
            
            /// <summary>
            /// Only clears the position; it neither disposes nor detaches the vector.
            /// </summary>
            public void Dispose() {
                currentIndex = -1;
                currentObject = null;
            }
        }

        /// <summary>
        /// Every native call in this class is followed by this pending-exception check. It turns an
        /// error recorded during the call into a thrown managed exception before any result is
        /// used.
        /// </summary>
        public void Clear() {
            TorvaDorCommonPINVOKE.IConnectionParameterVector_Clear(swigCPtr);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Passes the element's handle rather than the wrapper; a null x becomes a zero pointer
        /// through getCPtr.
        /// </summary>
        public void Add(IConnectionParameterProxy x) {
            TorvaDorCommonPINVOKE.IConnectionParameterVector_Add(swigCPtr, IConnectionParameterProxy.getCPtr(x));
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// size, capacity and reserve are the private helpers behind Count and Capacity.
        /// </summary>
        private uint size() {
            uint ret = TorvaDorCommonPINVOKE.IConnectionParameterVector_size(swigCPtr);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private uint capacity() {
            uint ret = TorvaDorCommonPINVOKE.IConnectionParameterVector_capacity(swigCPtr);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private void reserve(uint n) {
            TorvaDorCommonPINVOKE.IConnectionParameterVector_reserve(swigCPtr, n);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Creates a new empty native vector owned by this wrapper. The chained constructor stores
        /// the pointer before the pending-exception check runs.
        /// </summary>
        public IConnectionParameterVector() : this(TorvaDorCommonPINVOKE.new_IConnectionParameterVector__SWIG_0(), true) {
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Builds a separate native vector from other's handle, owned by this wrapper.
        /// </summary>
        public IConnectionParameterVector(IConnectionParameterVector other) : this(TorvaDorCommonPINVOKE.new_IConnectionParameterVector__SWIG_1(IConnectionParameterVector.getCPtr(other)), true) {
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Creates an owned native vector, passing the int argument to native code unchanged.
        /// </summary>
        public IConnectionParameterVector(int capacity) : this(TorvaDorCommonPINVOKE.new_IConnectionParameterVector__SWIG_2(capacity), true) {
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// A zero pointer from native code becomes null. Any other pointer is wrapped with
        /// ownership false, so this wrapper does not claim the element.
        /// </summary>
        private IConnectionParameterProxy getitemcopy(int index) {
            global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterVector_getitemcopy(swigCPtr, index);
            IConnectionParameterProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IConnectionParameterProxy(cPtr, false);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Follows the same wrapping rule as getitemcopy, but calls the native getitem entry point
        /// that the indexer uses.
        /// </summary>
        private IConnectionParameterProxy getitem(int index) {
            global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterVector_getitem(swigCPtr, index);
            IConnectionParameterProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IConnectionParameterProxy(cPtr, false);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private void setitem(int index, IConnectionParameterProxy val) {
            TorvaDorCommonPINVOKE.IConnectionParameterVector_setitem(swigCPtr, index, IConnectionParameterProxy.getCPtr(val));
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
        }

        public void AddRange(IConnectionParameterVector values) {
            TorvaDorCommonPINVOKE.IConnectionParameterVector_AddRange(swigCPtr, IConnectionParameterVector.getCPtr(values));
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The returned vector is created with cMemoryOwn true, so disposing it deletes its native
        /// storage. A zero pointer yields null.
        /// </summary>
        public IConnectionParameterVector GetRange(int index, int count) {
            global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterVector_GetRange(swigCPtr, index, count);
            IConnectionParameterVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new IConnectionParameterVector(cPtr, true);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void Insert(int index, IConnectionParameterProxy x) {
            TorvaDorCommonPINVOKE.IConnectionParameterVector_Insert(swigCPtr, index, IConnectionParameterProxy.getCPtr(x));
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
        }

        public void InsertRange(int index, IConnectionParameterVector values) {
            TorvaDorCommonPINVOKE.IConnectionParameterVector_InsertRange(swigCPtr, index, IConnectionParameterVector.getCPtr(values));
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
        }

        public void RemoveAt(int index) {
            TorvaDorCommonPINVOKE.IConnectionParameterVector_RemoveAt(swigCPtr, index);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
        }

        public void RemoveRange(int index, int count) {
            TorvaDorCommonPINVOKE.IConnectionParameterVector_RemoveRange(swigCPtr, index, count);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Static factory with the same rules as GetRange: the result owns its native vector, and a
        /// zero pointer yields null.
        /// </summary>
        public static IConnectionParameterVector Repeat(IConnectionParameterProxy value, int count) {
            global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterVector_Repeat(IConnectionParameterProxy.getCPtr(value), count);
            IConnectionParameterVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new IConnectionParameterVector(cPtr, true);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void Reverse() {
            TorvaDorCommonPINVOKE.IConnectionParameterVector_Reverse__SWIG_0(swigCPtr);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
        }

        public void Reverse(int index, int count) {
            TorvaDorCommonPINVOKE.IConnectionParameterVector_Reverse__SWIG_1(swigCPtr, index, count);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
        }

        public void SetRange(int index, IConnectionParameterVector values) {
            TorvaDorCommonPINVOKE.IConnectionParameterVector_SetRange(swigCPtr, index, IConnectionParameterVector.getCPtr(values));
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Contains, IndexOf, LastIndexOf and Remove pass only the element's handle, so the native
        /// side decides what counts as a match.
        /// </summary>
        public bool Contains(IConnectionParameterProxy value) {
            bool ret = TorvaDorCommonPINVOKE.IConnectionParameterVector_Contains(swigCPtr, IConnectionParameterProxy.getCPtr(value));
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public int IndexOf(IConnectionParameterProxy value) {
            int ret = TorvaDorCommonPINVOKE.IConnectionParameterVector_IndexOf(swigCPtr, IConnectionParameterProxy.getCPtr(value));
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public int LastIndexOf(IConnectionParameterProxy value) {
            int ret = TorvaDorCommonPINVOKE.IConnectionParameterVector_LastIndexOf(swigCPtr, IConnectionParameterProxy.getCPtr(value));
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool Remove(IConnectionParameterProxy value) {
            bool ret = TorvaDorCommonPINVOKE.IConnectionParameterVector_Remove(swigCPtr, IConnectionParameterProxy.getCPtr(value));
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// HandleRef keeps this wrapper reachable for the duration of each platform call that
        /// receives it. Dispose replaces it with a zero handle.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when Dispose must delete the native vector; it is set in the constructor and
        /// cleared on the first Dispose.
        /// </summary>
        protected bool swigCMemOwn;
    }

}
