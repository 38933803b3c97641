/*
 * Exposes a native vector of search parameter handles as a mutable IList for .NET code. Each list
 * operation is a single native call on the held handle, followed by a check of the shared
 * pending-exception state that rethrows any error the native side recorded, so failures of native
 * operations reach the caller as managed exceptions. Elements read out are wrapped in non-owning
 * ISearchParameterProxy objects, while vectors returned by GetRange and Repeat are owning wrappers
 * whose native memory is freed on Dispose. The nested enumerator fixes the element count when it
 * is created and stops as soon as the live count differs from it.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
  using System;
  using System.Runtime.InteropServices;
  using System.Collections;
  using System.Collections.Generic;

  public class SearchParameterVector : global::System.IDisposable, global::System.Collections.IEnumerable, global::System.Collections.Generic.IList<ISearchParameterProxy> {
  /// <summary>
  /// Detects changes only through the element count: an insertion or removal changes Count and ends
  /// the walk, while replacing an element through the indexer leaves Count alone and is not
  /// noticed.
  /// </summary>
  public sealed class SearchParameterVectorEnumerator : global::System.Collections.Generic.IEnumerator<ISearchParameterProxy> {
      SearchParameterVector collectionRef;
      int currentIndex;
      object currentObject;
      /// <summary>
      /// Count taken when the enumerator was created; MoveNext and Reset compare the live count
      /// against it.
      /// </summary>
      int currentSize;
      
      public SearchParameterVectorEnumerator(SearchParameterVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public ISearchParameterProxy Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          // currentObject is null after a MoveNext that returned false and also when the element
          // read back was a zero pointer, so Current throws in either case.
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (ISearchParameterProxy)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object global::System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // Example: created on a vector of 4, after two steps an element is added; the live size 5
        // no longer equals 4, so this call returns false even though index 2 exists.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        // The position is cleared before the check, so a Reset that throws still leaves the
        // enumerator at its start.
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
  }

    /// <summary>
    /// Handle to the native vector; replaced by a zero handle on Dispose.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native vector on Dispose; wrappers made through the
    /// internal constructor with false refer to a vector they do not free.
    /// </summary>
    protected bool swigCMemOwn;

    internal SearchParameterVector(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Maps a null wrapper to a zero pointer so it can be passed to native calls.
    /// </summary>
    internal static HandleRef GetCPtr(SearchParameterVector obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~SearchParameterVector() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        // Checking the handle makes Dispose repeatable: after the first call the handle is zero
        // and later calls, including the finalizer's, only suppress finalization; the lock stops
        // two threads from deleting the vector twice.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            global::CalibrationBridge.NativeBindings.delete_SearchParameterVector(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Builds a new empty native vector, then appends each element in enumeration order; an element
    /// that is not an ISearchParameterProxy fails the foreach cast with an InvalidCastException.
    /// </summary>
    public SearchParameterVector(global::System.Collections.ICollection c) : 
        this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (ISearchParameterProxy element in c) {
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

    public ISearchParameterProxy this[int index]  {
      get {
        // Reads through getitemcopy, so each get builds a new non-owning wrapper object rather
        // than returning the same instance twice.
        return getitemcopy(index);
      }
        set {
            setitem(index, value);
      }
    }

    public int Capacity {
      get {
        return (int)capacity();
      } 
      set {
        // Capacity may grow but never drop below the current count: with 4 elements, setting 2
        // throws, while setting 10 reserves room for 10.
        if (value < size())
          throw new ArgumentOutOfRangeException("Capacity");
            reserve((uint)value);
      }  
    }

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

    public void CopyTo(ISearchParameterProxy[] array) 
    {
      // Copies all elements to the start of array through the general overload, which performs the
      // argument checks.
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(ISearchParameterProxy[] array, int arrayIndex) 
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    public void CopyTo(int index, ISearchParameterProxy[] array, int arrayIndex, int count)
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
      // Both ranges must fit: with Count 5, index 3 and count 3, the sum 6 exceeds 5 and this
      // throws even if array is large enough.
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      // Each element is fetched by its own native call, so an error partway through leaves the
      // earlier slots of array already filled.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    global::System.Collections.Generic.IEnumerator<ISearchParameterProxy> global::System.Collections.Generic.IEnumerable<ISearchParameterProxy>.GetEnumerator() {
      return new SearchParameterVectorEnumerator(this);
    }

    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
      return new SearchParameterVectorEnumerator(this);
    }

    public SearchParameterVectorEnumerator GetEnumerator() {
      return new SearchParameterVectorEnumerator(this);
    }

    public void Clear() {
      global::CalibrationBridge.NativeBindings.SearchParameterVector_Clear(swigCPtr);
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    }

    public void Add(ISearchParameterProxy x) {
      global::CalibrationBridge.NativeBindings.SearchParameterVector_Add(swigCPtr, ISearchParameterProxy.GetHandle(x));
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    }

    /// <summary>
    /// size, capacity and reserve are private; callers reach them through Count and Capacity, which
    /// convert between uint and int.
    /// </summary>
    private uint size() {
      uint ret = global::CalibrationBridge.NativeBindings.SearchParameterVector_size(swigCPtr);
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    private uint capacity() {
      uint ret = global::CalibrationBridge.NativeBindings.SearchParameterVector_capacity(swigCPtr);
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    private void reserve(uint n) {
      global::CalibrationBridge.NativeBindings.SearchParameterVector_reserve(swigCPtr, n);
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    }

    public SearchParameterVector() : this(global::CalibrationBridge.NativeBindings.new_SearchParameterVector(), true) {
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    }

    /// <summary>
    /// Builds a separate native vector from other through a native copy call; a null other is
    /// passed as a zero pointer via GetCPtr.
    /// </summary>
    public SearchParameterVector(SearchParameterVector other) : this(global::CalibrationBridge.NativeBindings.new_SearchParameterVector__SWIG_1(SearchParameterVector.GetCPtr(other)), true) {
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    }

    public SearchParameterVector(int capacity) : this(global::CalibrationBridge.NativeBindings.new_SearchParameterVector__SWIG_2((uint)capacity), true) {
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    }

    private ISearchParameterProxy getitemcopy(int index) {
      IntPtr cPtr = global::CalibrationBridge.NativeBindings.SearchParameterVector_getitemcopy(swigCPtr, index);
      // The wrapper is created with ownership false, so disposing it never deletes the element; a
      // zero pointer yields null instead of a wrapper.
      ISearchParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterProxy(cPtr, false);
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    private ISearchParameterProxy getitem(int index) {
      IntPtr cPtr = global::CalibrationBridge.NativeBindings.SearchParameterVector_getitem(swigCPtr, index);
      ISearchParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterProxy(cPtr, false);
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    private void setitem(int index, ISearchParameterProxy val) {
      global::CalibrationBridge.NativeBindings.SearchParameterVector_setitem(swigCPtr, index, ISearchParameterProxy.GetHandle(val));
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    }

    public void AddRange(SearchParameterVector values) {
      global::CalibrationBridge.NativeBindings.SearchParameterVector_AddRange(swigCPtr, SearchParameterVector.GetCPtr(values));
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    }

    public SearchParameterVector GetRange(int index, int count) {
      IntPtr cPtr = global::CalibrationBridge.NativeBindings.SearchParameterVector_GetRange(swigCPtr, index, count);
      // The returned vector owns its native memory, so it is freed by its own Dispose or
      // finalizer, independently of this one.
      SearchParameterVector ret = (cPtr == IntPtr.Zero) ? null : new SearchParameterVector(cPtr, true);
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    public void Insert(int index, ISearchParameterProxy x) {
      global::CalibrationBridge.NativeBindings.SearchParameterVector_Insert(swigCPtr, index, ISearchParameterProxy.GetHandle(x));
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    }

    public void InsertRange(int index, SearchParameterVector values) {
      global::CalibrationBridge.NativeBindings.SearchParameterVector_InsertRange(swigCPtr, index, SearchParameterVector.GetCPtr(values));
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    }

    public void RemoveAt(int index) {
      global::CalibrationBridge.NativeBindings.SearchParameterVector_RemoveAt(swigCPtr, index);
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    }

    public void RemoveRange(int index, int count) {
      global::CalibrationBridge.NativeBindings.SearchParameterVector_RemoveRange(swigCPtr, index, count);
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    }

    public static SearchParameterVector Repeat(ISearchParameterProxy value, int count) {
      IntPtr cPtr = global::CalibrationBridge.NativeBindings.SearchParameterVector_Repeat(ISearchParameterProxy.GetHandle(value), count);
      // Static and owning like GetRange; a zero pointer from the native side gives null.
      SearchParameterVector ret = (cPtr == IntPtr.Zero) ? null : new SearchParameterVector(cPtr, true);
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    public void Reverse() {
      // Reverses the whole vector in place; the overload below limits the reversal to count
      // elements starting at index.
      global::CalibrationBridge.NativeBindings.SearchParameterVector_Reverse__SWIG_0(swigCPtr);
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    }

    public void Reverse(int index, int count) {
      global::CalibrationBridge.NativeBindings.SearchParameterVector_Reverse__SWIG_1(swigCPtr, index, count);
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    }

    public void SetRange(int index, SearchParameterVector values) {
      global::CalibrationBridge.NativeBindings.SearchParameterVector_SetRange(swigCPtr, index, SearchParameterVector.GetCPtr(values));
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    }

    public bool Contains(ISearchParameterProxy value) {
      // Contains, IndexOf, LastIndexOf and Remove hand the handle of value to the native side,
      // which decides how elements are matched.
      bool ret = global::CalibrationBridge.NativeBindings.SearchParameterVector_Contains(swigCPtr, ISearchParameterProxy.GetHandle(value));
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    public int IndexOf(ISearchParameterProxy value) {
      int ret = global::CalibrationBridge.NativeBindings.SearchParameterVector_IndexOf(swigCPtr, ISearchParameterProxy.GetHandle(value));
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    public int LastIndexOf(ISearchParameterProxy value) {
      int ret = global::CalibrationBridge.NativeBindings.SearchParameterVector_LastIndexOf(swigCPtr, ISearchParameterProxy.GetHandle(value));
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    public bool Remove(ISearchParameterProxy value) {
      bool ret = global::CalibrationBridge.NativeBindings.SearchParameterVector_Remove(swigCPtr, ISearchParameterProxy.GetHandle(value));
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

  }
}
