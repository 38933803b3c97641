/*
 * Wraps a native vector of status-light configuration proxies as a managed IList. Each instance
 * holds a handle to native storage and a flag saying whether it must delete that storage. Every
 * member forwards to a native binding call through that handle, then checks the binding's
 * pending-exception state and rethrows any error recorded there. Elements come back as new proxy
 * wrappers built around native pointers, so every read creates a fresh managed object. The nested
 * enumerator reads items by index through the indexer and stops moving once the live element count
 * differs from the count it took when created.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Managed code checks arguments only in the ICollection constructor, the Capacity setter and
    /// CopyTo. Every other index or range is handed unchecked to the native call, and any failure
    /// there comes back through the pending-exception path.
    /// </summary>
    public class StatusLightConfigurationVector : IDisposable, IEnumerable, IList<IStatusLightConfigurationProxy> {
		/// <summary>
		/// Native address wrapped in a HandleRef that names this object, which keeps the wrapper
		/// from being collected while a native call that uses it is still running. Dispose resets
		/// it to zero.
		/// </summary>
		private HandleRef swigCPtr;
		/// <summary>
		/// True when this wrapper must delete the native vector. Dispose clears it before deleting,
		/// so a second Dispose or the finalizer cannot delete the same storage again.
		/// </summary>
		protected bool swigCMemOwn;
		
		/// <summary>
		/// Adopts an existing native pointer, and cMemoryOwn decides whether Dispose deletes it.
		/// The public constructors, GetRange and Repeat all pass true.
		/// </summary>
		internal StatusLightConfigurationVector(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		/// <summary>
		/// Gives the handle to pass into native calls. A null vector becomes a zero handle instead
		/// of throwing, so null arguments reach native code as a null pointer.
		/// </summary>
		internal static HandleRef GetHandle(StatusLightConfigurationVector obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
		
		/// <summary>
		/// Runs Dispose when the object was never disposed explicitly, so owned native storage is
		/// still released.
		/// </summary>
		~StatusLightConfigurationVector() {
			Dispose();
		}
		
		/// <summary>
		///  underlying destructor
		/// </summary>
		public virtual void Dispose() {
			// Locks on the instance so that two Dispose calls cannot both see a live handle and
			// both delete the native vector.
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						global::CalibrationBridge.NativeBindings.CSharp_delete_StatusLightConfigurationVector(swigCPtr);
					}
					// A non-owning wrapper only forgets its handle here. Members called afterwards
					// pass this zero handle to native code.
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				// Stops the finalizer once cleanup has run. Calling Dispose again is harmless,
				// because the handle is already zero.
				GC.SuppressFinalize(this);
			}
		}
		
		/// <summary>
		///  Creates the collection from the elements of the given collection.
		/// </summary>
		public StatusLightConfigurationVector(ICollection c) : this() {
			// The chained this() constructor has already created an empty native vector by the
			// time this null check runs.
			if (c == null)
				throw new ArgumentNullException("c");
			// Elements are appended in enumeration order. An element that is not an
			// IStatusLightConfigurationProxy makes the foreach cast throw InvalidCastException,
			// and the elements before it stay added.
			foreach (IStatusLightConfigurationProxy element in c) {
				this.Add(element);
			}
		}
		
		/// <summary>
		///  Whether the collection has a fixed size.
		/// </summary>
		public bool IsFixedSize {
			get {
				return false;
			}
		}
		
		/// <summary>
		///  Whether the collection is read-only.
		/// </summary>
		public bool IsReadOnly {
			get {
				return false;
			}
		}
		
		/// <summary>
		///  Gets or sets the element at the given index.
		/// </summary>
		public IStatusLightConfigurationProxy this[int index] {
			get {
				return getitem(index);
			}
			set {
				setitem(index, value);
			}
		}
		
		/// <summary>
		///  The current capacity (number of elements the vector can hold before resizing).
		/// </summary>
		public int Capacity {
			get {
				// The native capacity is unsigned and is cast to int here.
				return (int)capacity();
			}
			set {
				// The int and the uint are both promoted to long, so any negative value is below
				// the size and throws. For example, with 3 elements, setting 2 throws while
				// setting 10 calls reserve(10).
				if (value < size())
					throw new ArgumentOutOfRangeException("Capacity");
				reserve((uint)value);
			}
		}
		
		/// <summary>
		///  The number of elements in the collection.
		/// </summary>
		public int Count {
			get {
				// Each read is a native call. The enumerator makes one per MoveNext, and CopyTo
				// calls it during validation.
				return (int)size();
			}
		}
		
		/// <summary>
		///  Whether access to the collection is synchronized (thread-safe).
		/// </summary>
		public bool IsSynchronized {
			get {
				return false;
			}
		}
		
		/// <summary>
		///  Copies the collection to an array, starting at array index 0.
		/// </summary>
		public void CopyTo(IStatusLightConfigurationProxy[] array) {
			CopyTo(0, array, 0, this.Count);
		}
		
		/// <summary>
		///  Copies the collection to an array, starting at the given array index.
		/// </summary>
		public void CopyTo(IStatusLightConfigurationProxy[] array, int arrayIndex) {
			CopyTo(0, array, arrayIndex, this.Count);
		}
		
		/// <summary>
		///  Copies a range of elements from the collection to an array, starting at the specified index in the array.
		/// </summary>
		public void CopyTo(int index, IStatusLightConfigurationProxy[] array, int arrayIndex, int count) {
			// Every argument check runs before any element is copied, so a rejected call leaves
			// the array untouched.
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
			// Both the source range and the target range must fit. With Count 5, index 3 and count
			// 3, the end 6 exceeds 5 and the call throws; with count 2 it copies elements 3 and 4.
			if (index+count > Count || arrayIndex+count > array.Length)
				throw new ArgumentException("Number of elements to copy is too large.");
			for (int i=0; i<count; i++)
				array.SetValue(this.getitemcopy(index+i), arrayIndex+i);
		}
		
		/// <summary>
		///  See <see cref="System.Collections.Generic.IEnumerable<IStatusLightConfigurationProxy>.GetEnumerator" />.
		/// </summary>
		System.Collections.Generic.IEnumerator<IStatusLightConfigurationProxy> System.Collections.Generic.IEnumerable<IStatusLightConfigurationProxy>.GetEnumerator() {
			return new StatusLightConfigurationVectorEnumerator(this);
		}
		
		/// <summary>
		///  See <see cref="System.Collections.IEnumerable.GetEnumerator" />.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator() {
			return new StatusLightConfigurationVectorEnumerator(this);
		}
		
		/// <summary>
		///  Type-safe enumerator
		///  Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
		///  whenever the collection is modified. This has been done for changes in the size of the
		///  collection but not when one of the elements of the collection is modified as it is a bit
		///  tricky to detect unmanaged code that modifies the collection under our feet.
		/// </summary>
		public StatusLightConfigurationVectorEnumerator GetEnumerator() {
			// All three GetEnumerator forms return the same nested enumerator type. This public
			// typed one lets foreach use the concrete enumerator directly.
			return new StatusLightConfigurationVectorEnumerator(this);
		}
		
		/// <summary>
		/// Tracks a position and the last element read. It detects changes in element count, but
		/// not elements that were replaced in place.
		/// </summary>
		public sealed class StatusLightConfigurationVectorEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<IStatusLightConfigurationProxy> {
			private StatusLightConfigurationVector collectionRef;
			/// <summary>
			/// Holds -1 before the first successful MoveNext and after Reset or Dispose.
			/// </summary>
			int currentIndex;
			/// <summary>
			/// Holds the wrapper read by the last successful MoveNext, or null after a move that
			/// failed.
			/// </summary>
			object currentObject;
			/// <summary>
			/// Element count taken at construction. MoveNext and Reset compare the live Count
			/// against it to detect additions or removals.
			/// </summary>
			int currentSize;
			
			public StatusLightConfigurationVectorEnumerator(StatusLightConfigurationVector collection) {
				collectionRef = collection;
				currentIndex = -1;
				currentObject = null;
				currentSize = collectionRef.Count;
			}
			
			/// <summary>
			///  Current - This is the IEnumerator interface version of Current, which just returns
			///  an object instead of an IStatusLightConfigurationProxy.
			/// </summary>
			object System.Collections.IEnumerator.Current {
				get {
					return Current;
				}
			}
			
			/// <summary>
			///  Type-safe version of Current.
			/// </summary>
			public IStatusLightConfigurationProxy Current {
				get {
					// The checks run in order: not started, past the snapshot size, then no
					// current element.
					if (currentIndex == -1)
						throw new InvalidOperationException("Enumeration not started.");
					if (currentIndex > currentSize - 1)
						throw new InvalidOperationException("Enumeration finished.");
					if (currentObject == null)
						throw new InvalidOperationException("Collection modified.");
					return (IStatusLightConfigurationProxy)currentObject;
				}
			}
			
			
			/// <summary>
			///  Advances the enumerator to the next element of the enumeration.
			/// </summary>
			public bool MoveNext() {
				int size = collectionRef.Count;
				// Moves only when another element exists and the live count still equals the
				// snapshot. For example, if an enumerator created over 3 elements sees one added,
				// the next MoveNext returns false even though index+1 is below 4.
				bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
				if (moveOkay) {
					currentIndex++;
					// Goes through the indexer, and therefore getitem, so each step builds a new
					// wrapper.
					currentObject = collectionRef[currentIndex];
				} else {
					// Clearing the element after a failed move makes Current throw "Collection
					// modified."
					currentObject = null;
				}
				return moveOkay;
			}
			
			/// <summary>
			///  Sets the enumerator to its initial position, which is before the first element in the collection.
			/// </summary>
			public void Reset() {
				// The position is reset before the size check, so the enumerator sits before the
				// first element even when Reset throws. It still cannot move while the count
				// differs from the snapshot.
				currentIndex = -1;
				currentObject = null;
				if (collectionRef.Count != currentSize) {
					throw new InvalidOperationException("Collection modified.");
				}
			}

			/// <summary>
			/// Only rewinds the state. It neither disposes the collection nor the current element.
			/// </summary>
			public void Dispose() {
				currentIndex = -1;
				currentObject = null;
			}
		}
		
		/// <summary>
		///  Clears the collection.
		/// </summary>
		public void Clear() {
			// If the native call left a pending exception, it is taken and thrown here, so native
			// errors surface as managed exceptions from the calling member. Every native call
			// below is followed by the same check.
			global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_Clear(swigCPtr);
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}
		
		/// <summary>
		///  Adds an element to the end of the collection.
		/// </summary>
		public void Add(IStatusLightConfigurationProxy x) {
			// A null element reaches native code as a zero handle through GetHandle.
			global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_Add(swigCPtr, IStatusLightConfigurationProxy.GetHandle(x));
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}
		
		/// <summary>
		///  Returns the number of elements in the collection.
		/// </summary>
		private uint size() {
			// Count and Capacity cast this unsigned result to int.
			uint ret = global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_size(swigCPtr);
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}
		
		private uint capacity() {
			uint ret = global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_capacity(swigCPtr);
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}
		
		private void reserve(uint n) {
			// Its only caller is the Capacity setter, which has already rejected values below the
			// current size.
			global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_reserve(swigCPtr, n);
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}
		
		public StatusLightConfigurationVector() : this(global::CalibrationBridge.NativeBindings.CSharp_new_StatusLightConfigurationVector__SWIG_0(), true) {
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}
		
		/// <summary>
		/// Copies from another vector's handle. A null argument is passed as a zero handle.
		/// </summary>
		public StatusLightConfigurationVector(StatusLightConfigurationVector other) : this(global::CalibrationBridge.NativeBindings.CSharp_new_StatusLightConfigurationVector__SWIG_1(StatusLightConfigurationVector.GetHandle(other)), true) {
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}
		
		/// <summary>
		/// The requested capacity goes to the native constructor as a signed int, unchecked on the
		/// managed side.
		/// </summary>
		public StatusLightConfigurationVector(int capacity) : this(global::CalibrationBridge.NativeBindings.CSharp_new_StatusLightConfigurationVector__SWIG_2(capacity), true) {
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}
		
		private IStatusLightConfigurationProxy getitemcopy(int index) {
			IntPtr cPtr = global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_getitemcopy(swigCPtr, index);
			// A zero pointer yields null. Otherwise the wrapper is built with the ownership flag
			// false, the same flag this class's Dispose checks before deleting.
			IStatusLightConfigurationProxy ret = (cPtr == IntPtr.Zero) ? null : new IStatusLightConfigurationProxy(cPtr, false);
			// The wrapper is created before this check, so on a native error it is simply dropped.
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}
		
		private IStatusLightConfigurationProxy getitem(int index) {
			// Same shape as getitemcopy but through the getitem binding. This is the path the
			// indexer, and therefore the enumerator, uses.
			IntPtr cPtr = global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_getitem(swigCPtr, index);
			IStatusLightConfigurationProxy ret = (cPtr == IntPtr.Zero) ? null : new IStatusLightConfigurationProxy(cPtr, false);
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}
		
		private void setitem(int index, IStatusLightConfigurationProxy val) {
			// The index and the element handle go to native code unchecked. A null value is passed
			// as a zero handle.
			global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_setitem(swigCPtr, index, IStatusLightConfigurationProxy.GetHandle(val));
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}
		
		public void AddRange(StatusLightConfigurationVector values) {
			global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_AddRange(swigCPtr, StatusLightConfigurationVector.GetHandle(values));
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}
		
		public StatusLightConfigurationVector GetRange(int index, int count) {
			IntPtr cPtr = global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_GetRange(swigCPtr, index, count);
			// The result is marked as owning its native vector, so its Dispose or finalizer
			// deletes that storage. A zero pointer yields null.
			StatusLightConfigurationVector ret = (cPtr == IntPtr.Zero) ? null : new StatusLightConfigurationVector(cPtr, true);
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}
		
		public void Insert(int index, IStatusLightConfigurationProxy x) {
			global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_Insert(swigCPtr, index, IStatusLightConfigurationProxy.GetHandle(x));
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}
		
		/// <summary>
		/// Inserts the contents of another native vector at index. A null source is passed as a
		/// zero handle.
		/// </summary>
		public void InsertRange(int index, StatusLightConfigurationVector values) {
			global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_InsertRange(swigCPtr, index, StatusLightConfigurationVector.GetHandle(values));
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}
		
		public void RemoveAt(int index) {
			global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_RemoveAt(swigCPtr, index);
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}
		
		public void RemoveRange(int index, int count) {
			global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_RemoveRange(swigCPtr, index, count);
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}
		
		public static StatusLightConfigurationVector Repeat(IStatusLightConfigurationProxy value, int count) {
			// Static, so no instance handle is involved. It builds a new vector holding count
			// entries of value.
			IntPtr cPtr = global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_Repeat(IStatusLightConfigurationProxy.GetHandle(value), count);
			// Like GetRange, the new vector owns its native storage.
			StatusLightConfigurationVector ret = (cPtr == IntPtr.Zero) ? null : new StatusLightConfigurationVector(cPtr, true);
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}
		
		public void Reverse() {
			global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_Reverse__SWIG_0(swigCPtr);
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}
		
		public void Reverse(int index, int count) {
			global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_Reverse__SWIG_1(swigCPtr, index, count);
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}
		
		public void SetRange(int index, StatusLightConfigurationVector values) {
			// Overwrites elements starting at index with those of values. Bounds are left to the
			// native call.
			global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_SetRange(swigCPtr, index, StatusLightConfigurationVector.GetHandle(values));
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
		}
		
		public bool Contains(IStatusLightConfigurationProxy value) {
			// Contains, IndexOf, LastIndexOf and Remove all search on the native side using the
			// element's handle, so native code decides how elements are compared.
			bool ret = global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_Contains(swigCPtr, IStatusLightConfigurationProxy.GetHandle(value));
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}
		
		public int IndexOf(IStatusLightConfigurationProxy value) {
			int ret = global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_IndexOf(swigCPtr, IStatusLightConfigurationProxy.GetHandle(value));
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}
		
		public int LastIndexOf(IStatusLightConfigurationProxy value) {
			int ret = global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_LastIndexOf(swigCPtr, IStatusLightConfigurationProxy.GetHandle(value));
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}
		
		public bool Remove(IStatusLightConfigurationProxy value) {
			bool ret = global::CalibrationBridge.NativeBindings.CSharp_StatusLightConfigurationVector_Remove(swigCPtr, IStatusLightConfigurationProxy.GetHandle(value));
			if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
				throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
			return ret;
		}
	}
}
