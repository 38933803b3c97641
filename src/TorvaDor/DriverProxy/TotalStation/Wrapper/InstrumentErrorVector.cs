/*
 * Wraps a native vector of error proxies as a .NET IList so managed code can build, read, search
 * and reorder it in place. Each member forwards to a CalibrationBridge.NativeBindings call with
 * the handle in swigCPtr. It then checks PendingExceptionState and rethrows any exception recorded
 * during that call. Whether this wrapper frees the native memory depends on swigCMemOwn, which is
 * set at construction and cleared on the first Dispose. Element proxies handed out are wrapped
 * without ownership, while vectors returned by GetRange and Repeat are wrapped as owning their new
 * native storage.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;
    using TorvaDor.DriverProxy.Common.Wrapper;
    public class InstrumentErrorVector : IDisposable, IEnumerable, IList<IInstrumentErrorProxy> {
        /// <summary>
        /// Wraps an existing native pointer, and cMemoryOwn decides whether Dispose deletes it. The
        /// HandleRef ties the pointer to this object so the wrapper stays reachable while a native
        /// call is using the handle.
        /// </summary>
        internal InstrumentErrorVector(nint cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Gives the handle used to pass another vector to native calls. A null vector becomes a
        /// zero handle instead of a NullReferenceException, so the native side receives a null
        /// pointer.
        /// </summary>
        internal static HandleRef GetCPtr(InstrumentErrorVector obj) {
            if (obj != null) {
                return obj.swigCPtr;
            }
            return new HandleRef(null, IntPtr.Zero);
        }

        /// <summary>
        /// If the wrapper is never disposed, the finalizer still routes through Dispose so an owned
        /// native vector is released when the object is collected.
        /// </summary>
        ~InstrumentErrorVector() {
            Dispose();
        }

        /// <summary>
        /// Runs under a lock on this object so that a Dispose racing the finalizer or another
        /// thread deletes the native vector at most once. The ownership flag is cleared before the
        /// delete call and the handle is zeroed afterwards, so a repeated call finds a zero handle
        /// and only suppresses finalization. A non-owning wrapper just forgets its handle.
        /// </summary>
        public virtual void Dispose() {
            lock (this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        global::CalibrationBridge.NativeBindings.CSharp_delete_InstrumentErrorVector(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Builds a new owning native vector through the parameterless constructor, then appends
        /// each item with Add. Every item must cast to IInstrumentErrorProxy, or an
        /// InvalidCastException stops the copy partway and leaves the earlier items in place. The
        /// enumerator is disposed in the finally block either way.
        /// </summary>
        public InstrumentErrorVector(ICollection c): this() {
            if (c == null) {
                throw new ArgumentNullException("c");
            }
            IEnumerator enumerator = c.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    IInstrumentErrorProxy element = (IInstrumentErrorProxy)(enumerator.Current);
                    Add(element);
                }
            } finally {
                IDisposable disposable = (enumerator as IDisposable);
                if (disposable != null) {
                    disposable.Dispose();
                }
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

        public IInstrumentErrorProxy this[int index]  {
            get {
                return getitem(index);
            }
            set {
                setitem(index, value);
            }
        }

        /// <summary>
        /// Reads the native capacity, and setting it reserves room but refuses a value smaller than
        /// the current size. With 5 elements, setting 3 throws while setting 10 calls reserve(10).
        /// Widening size through ulong to long keeps the comparison exact. A negative value is
        /// always below a size of zero or more, so it throws before the uint cast.
        /// </summary>
        public int Capacity {
            get {
                return (int)capacity();
            }
            set {
                if (value < (long)((ulong)size())) {
                    throw new ArgumentOutOfRangeException("Capacity");
                }
                reserve((uint)(value));
            }
        }

        /// <summary>
        /// The native size is narrowed from uint to int, and the CopyTo bounds checks and the
        /// enumerator's snapshot both use this value.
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

        public void CopyTo(IInstrumentErrorProxy[] array) {
            CopyTo(0, array, 0, this.Count);
        }

        public void CopyTo(IInstrumentErrorProxy[] array, int arrayIndex) {
            CopyTo(0, array, arrayIndex, this.Count);
        }

        /// <summary>
        /// Validates every argument before copying, so a bad range copies nothing. With Count 4,
        /// index 1 and count 3, 1+3 equals 4 and passes, whereas count 4 gives 5 and throws.
        /// Elements are then fetched one at a time through getitemcopy and written with SetValue.
        /// </summary>
        public void CopyTo(int index, IInstrumentErrorProxy[] array, int arrayIndex, int count) {
            if (array == null) {
                throw new ArgumentNullException("array");
            }
            if (index < 0) {
                throw new ArgumentOutOfRangeException("index", "Value is less than zero");
            }
            if (arrayIndex < 0) {
                throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
            }
            if (count < 0) {
                throw new ArgumentOutOfRangeException("count", "Value is less than zero");
            }
            if (array.Rank > 1) {
                throw new ArgumentException("Multi dimensional array.", "array");
            }
            if (index + count > this.Count || arrayIndex + count > array.Length) {
                throw new ArgumentException("Number of elements to copy is too large.");
            }
            for (int offset = 0; offset < count; offset++) {
                array.SetValue(getitemcopy(index + offset), arrayIndex + offset);
            }
        }

        IEnumerator<IInstrumentErrorProxy> System.Collections.Generic.IEnumerable<IInstrumentErrorProxy>.GetEnumerator() {
            return new InstrumentErrorVectorEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return new InstrumentErrorVectorEnumerator(this);
        }

        /// <summary>
        /// Returns the concrete enumerator type so a foreach over an InstrumentErrorVector binds to
        /// it directly. The two explicit interface versions above return the same type to generic
        /// and non-generic callers.
        /// </summary>
        public InstrumentErrorVectorEnumerator GetEnumerator() {
            return new InstrumentErrorVectorEnumerator(this);
        }

        public void Clear() {
            global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_Clear(swigCPtr);
            // A failure during the native call is recorded in PendingExceptionState, not raised.
            // Taking it here rethrows it on the managed side right after the call. Every native
            // call in this class follows this same check.
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
        }

        public void Add(IInstrumentErrorProxy x) {
            // Only x's native pointer crosses over, obtained through
            // IInstrumentErrorProxy.getCPtr.
            global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_Add(swigCPtr, IInstrumentErrorProxy.getCPtr(x));
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
        }

        private uint size() {
            uint result = global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_size(swigCPtr);
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
            return result;
        }

        private uint capacity() {
            uint result = global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_capacity(swigCPtr);
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
            return result;
        }

        private void reserve(uint n) {
            global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_reserve(swigCPtr, n);
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
        }

        /// <summary>
        /// Allocates an empty native vector and marks it as owned, so Dispose or the finalizer
        /// deletes it.
        /// </summary>
        public InstrumentErrorVector(): this(global::CalibrationBridge.NativeBindings.CSharp_new_InstrumentErrorVector__SWIG_0(), true) {
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
        }

        /// <summary>
        /// The native side builds a new vector from other's handle, and this wrapper owns the
        /// result. A null other is passed as a zero handle by GetCPtr.
        /// </summary>
        public InstrumentErrorVector(InstrumentErrorVector other): this(global::CalibrationBridge.NativeBindings.CSharp_new_InstrumentErrorVector__SWIG_1(GetCPtr(other)), true) {
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
        }

        /// <summary>
        /// capacity is passed unchanged to the native constructor, and the resulting vector is
        /// owned by this wrapper.
        /// </summary>
        public InstrumentErrorVector(int capacity): this(global::CalibrationBridge.NativeBindings.CSharp_new_InstrumentErrorVector__SWIG_2(capacity), true) {
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
        }

        /// <summary>
        /// Used by CopyTo. A zero pointer becomes null, and any other pointer is wrapped with its
        /// ownership flag false.
        /// </summary>
        private IInstrumentErrorProxy getitemcopy(int index) {
            nint cPtr = global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_getitemcopy(swigCPtr, index);
            IInstrumentErrorProxy result = (cPtr == IntPtr.Zero) ? null : new IInstrumentErrorProxy(cPtr, false);
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
            return result;
        }

        /// <summary>
        /// Backs the indexer getter and so the enumerator. It maps null and wraps without ownership
        /// the same way getitemcopy does, but goes through the native getitem entry.
        /// </summary>
        private IInstrumentErrorProxy getitem(int index) {
            nint cPtr = global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_getitem(swigCPtr, index);
            IInstrumentErrorProxy result = (cPtr == IntPtr.Zero) ? null : new IInstrumentErrorProxy(cPtr, false);
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
            return result;
        }

        private void setitem(int index, IInstrumentErrorProxy val) {
            global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_setitem(swigCPtr, index, IInstrumentErrorProxy.getCPtr(val));
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
        }

        public void AddRange(InstrumentErrorVector values) {
            global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_AddRange(swigCPtr, GetCPtr(values));
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
        }

        /// <summary>
        /// Returns a new vector with count elements starting at index, or null for a zero pointer.
        /// It is wrapped as owning (true), so disposing it frees its native storage without waiting
        /// for the finalizer.
        /// </summary>
        public InstrumentErrorVector GetRange(int index, int count) {
            nint cPtr = global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_GetRange(swigCPtr, index, count);
            InstrumentErrorVector result = (cPtr == IntPtr.Zero) ? null : new InstrumentErrorVector(cPtr, true);
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
            return result;
        }

        public void Insert(int index, IInstrumentErrorProxy x) {
            global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_Insert(swigCPtr, index, IInstrumentErrorProxy.getCPtr(x));
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
        }

        public void InsertRange(int index, InstrumentErrorVector values) {
            global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_InsertRange(swigCPtr, index, GetCPtr(values));
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
        }

        public void RemoveAt(int index) {
            global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_RemoveAt(swigCPtr, index);
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
        }

        public void RemoveRange(int index, int count) {
            global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_RemoveRange(swigCPtr, index, count);
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
        }

        /// <summary>
        /// Static factory that builds a vector of count repetitions of value on the native side.
        /// Like GetRange, the result owns its storage.
        /// </summary>
        public static InstrumentErrorVector Repeat(IInstrumentErrorProxy value, int count) {
            nint cPtr = global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_Repeat(IInstrumentErrorProxy.getCPtr(value), count);
            InstrumentErrorVector result = (cPtr == IntPtr.Zero) ? null : new InstrumentErrorVector(cPtr, true);
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
            return result;
        }

        public void Reverse() {
            global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_Reverse__SWIG_0(swigCPtr);
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
        }

        public void Reverse(int index, int count) {
            global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_Reverse__SWIG_1(swigCPtr, index, count);
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
        }

        public void SetRange(int index, InstrumentErrorVector values) {
            global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_SetRange(swigCPtr, index, GetCPtr(values));
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
        }

        public bool Contains(IInstrumentErrorProxy value) {
            bool result = global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_Contains(swigCPtr, IInstrumentErrorProxy.getCPtr(value));
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
            return result;
        }

        /// <summary>
        /// The search runs natively using value's pointer, and the index it returns is passed
        /// through unchanged; LastIndexOf works the same way.
        /// </summary>
        public int IndexOf(IInstrumentErrorProxy value) {
            int result = global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_IndexOf(swigCPtr, IInstrumentErrorProxy.getCPtr(value));
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
            return result;
        }

        public int LastIndexOf(IInstrumentErrorProxy value) {
            int result = global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_LastIndexOf(swigCPtr, IInstrumentErrorProxy.getCPtr(value));
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
            return result;
        }

        public bool Remove(IInstrumentErrorProxy value) {
            bool result = global::CalibrationBridge.NativeBindings.CSharp_InstrumentErrorVector_Remove(swigCPtr, IInstrumentErrorProxy.getCPtr(value));
            if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
                throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
            }
            return result;
        }

        /// <summary>
        /// Walks the vector by index through the indexer and remembers the Count seen at
        /// construction in currentSize. If the count later differs, MoveNext returns false and
        /// clears currentObject, and Reset throws. A change that keeps the same count is not
        /// noticed.
        /// </summary>
        public sealed class InstrumentErrorVectorEnumerator : IEnumerator, IEnumerator<IInstrumentErrorProxy>, IDisposable {
            public InstrumentErrorVectorEnumerator(InstrumentErrorVector collection) {
                this.collection = collection;
                currentIndex = -1;
                currentObject = null;
                currentSize = this.collection.Count;
            }

            /// <summary>
            /// Checks run in order: not started (-1), past the end, then a null currentObject.
            /// After MoveNext returns false, currentIndex stays on the last element, so reading
            /// Current reaches the null check and reports "Collection modified." A stored element
            /// that was itself null does the same.
            /// </summary>
            public IInstrumentErrorProxy Current {
                get {
                    if (currentIndex == -1) {
                        throw new InvalidOperationException("Enumeration not started.");
                    }
                    if (currentIndex > currentSize - 1) {
                        throw new InvalidOperationException("Enumeration finished.");
                    }
                    if (currentObject == null) {
                        throw new InvalidOperationException("Collection modified.");
                    }
                    return (IInstrumentErrorProxy)currentObject;
                }
            }

            object IEnumerator.Current {
                get {
                    return Current;
                }
            }

            /// <summary>
            /// Reads the live Count on every call and advances only while the next index is in
            /// range and the count still equals the snapshot. With a snapshot of 3 at index 2, the
            /// check 3 &lt; 3 fails and the call returns false. If an Add makes the count 4, the
            /// size comparison fails at once.
            /// </summary>
            public bool MoveNext() {
                int size = this.collection.Count;
                bool isValid = currentIndex + 1 < size && size == currentSize;
                if (isValid) {
                    currentIndex++;
                    currentObject = this.collection[currentIndex];
                    return isValid;
                }
                currentObject = null;
                return isValid;
            }

            /// <summary>
            /// Resets the position before checking the count, so even when it throws the enumerator
            /// is back before the first element.
            /// </summary>
            public void Reset() {
                currentIndex = -1;
                currentObject = null;
                if (this.collection.Count != currentSize) {
                    throw new InvalidOperationException("Collection modified.");
                }
            }

            /// <summary>
            /// Only clears the position. The collection reference and the snapshot are kept, and
            /// the vector itself is not disposed.
            /// </summary>
            public void Dispose() {
                currentIndex = -1;
                currentObject = null;
            }

            private InstrumentErrorVector collection;
            private int currentIndex;
            private object currentObject;
            private int currentSize;
        }

        /// <summary>
        /// Native vector handle, set to zero once Dispose has run.
        /// </summary>
        private HandleRef swigCPtr;

        /// <summary>
        /// True while this wrapper is responsible for deleting the native vector, and cleared just
        /// before that delete.
        /// </summary>
        protected bool swigCMemOwn;
    }
}
