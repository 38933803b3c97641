/*
 * Exposes a native vector of I3DPointProxy points as a mutable IList. Indexing, Add, Insert, range
 * edits, search and removal each forward to a native binding on the handle in swigCPtr, then
 * rethrow any exception the binding layer left pending. Element proxies come back as non-owning
 * wrappers, while GetRange and Repeat return new vectors that own their native storage;
 * swigCMemOwn decides whether Dispose or the finalizer deletes this vector. The nested enumerator
 * snapshots the count when created and stops once the size changes, and CopyTo validates every
 * argument before copying element by element.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;

public class I3DPointVectorTS : global::System.IDisposable, global::System.Collections.IEnumerable
, global::System.Collections.Generic.IList<TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy>
 {
  /// <summary>
  /// Native handle; HandleRef keeps this wrapper reachable during a native call, and it becomes a
  /// zero handle after Dispose.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native vector; internal callers choose it, public
  /// constructors set it.
  /// </summary>
  protected bool swigCMemOwn;

  internal I3DPointVectorTS(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(I3DPointVectorTS obj) {
    // A null wrapper maps to a zero handle so it can be passed to native calls as is.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~I3DPointVectorTS() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means already disposed, so repeated calls do nothing but suppress
      // finalization.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          // Cleared before the delete so a repeated Dispose cannot delete the native vector twice.
          swigCMemOwn = false;
          global::CalibrationBridge.NativeBindings.delete_I3DPointVectorTS(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Chains to the parameterless constructor so the native vector exists before elements are added
  /// one by one; an element that is not an I3DPointProxy makes the foreach cast throw
  /// InvalidCastException.
  /// </summary>
  public I3DPointVectorTS(global::System.Collections.ICollection c) : this() {
        if (c == null)
            throw new global::System.ArgumentNullException("c");
        foreach (TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy element in c) {
      Add(element);
    }
  }

  /// <summary>
  /// Both flags report false because the native vector grows, shrinks and accepts writes.
  /// </summary>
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

  public TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy this[int index]  {
    get {
      return getitem(index);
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
      // Shrinking capacity below the current size is refused: with 5 items, Capacity = 3 throws
      // while Capacity = 10 reserves room for 10; the int and uint operands are compared as long,
      // so a negative value also throws here before the uint cast.
      if (value < size())
        throw new global::System.ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  public int Count {
    get {
      // Reads the size from the native side each time.
      return (int)size();
    }
  }

  /// <summary>
  /// Reports no synchronization; apart from the lock in Dispose, the wrapper adds no locking.
  /// </summary>
  public bool IsSynchronized {
    get {
      return false;
    }
  }

  public void CopyTo(TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy[] array)
  {
    // Copies the whole vector to the start of array.
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Every argument is checked before the loop, so nothing is written to array when any check
  /// fails.
  /// </summary>
  public void CopyTo(int index, TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy[] array, int arrayIndex, int count)
  {
    if (array == null)
      throw new global::System.ArgumentNullException("array");
    if (index < 0)
      throw new global::System.ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new global::System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new global::System.ArgumentOutOfRangeException("count", "Value is less than zero");
    if (array.Rank > 1)
      throw new global::System.ArgumentException("Multi dimensional array.", "array");
    // Example: with Count 5, index 3 and count 3 gives 6 > 5 and throws, while index 2 and count 3
    // copies items 2 to 4.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new global::System.ArgumentException("Number of elements to copy is too large.");
    // Each element is read through the getitemcopy binding rather than the indexer's getitem.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  global::System.Collections.Generic.IEnumerator<TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy> global::System.Collections.Generic.IEnumerable<TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy>.GetEnumerator() {
    return new I3DPointVectorTSEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new I3DPointVectorTSEnumerator(this);
  }

  /// <summary>
  /// foreach on this type binds to this public method and gets the concrete enumerator type.
  /// </summary>
  public I3DPointVectorTSEnumerator GetEnumerator() {
    return new I3DPointVectorTSEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class I3DPointVectorTSEnumerator : global::System.Collections.Generic.IEnumerator<TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
  {
    private I3DPointVectorTS collectionRef;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Count captured at creation; any later difference from the live Count is treated as
    /// modification.
    /// </summary>
    private int currentSize;

    public I3DPointVectorTSEnumerator(I3DPointVectorTS collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    public TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy Current {
      get {
        if (currentIndex == -1)
          throw new global::System.InvalidOperationException("Enumeration not started.");
        // Checked against the snapshot size, not the live Count.
        if (currentIndex > currentSize - 1)
          throw new global::System.InvalidOperationException("Enumeration finished.");
        // A null object is read as modification; MoveNext sets it after any false return, so
        // Current after the end of the sequence also throws this message rather than the finished
        // one.
        if (currentObject == null)
          throw new global::System.InvalidOperationException("Collection modified.");
        return (TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Stops at the end or as soon as the live size differs from the snapshot, returning false
      // rather than throwing; e.g. with a snapshot of 4, one Add makes the size 5 and the next
      // call returns false even if items remain.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Each step fetches the element through the indexer, which is a native call.
        currentObject = collectionRef[currentIndex];
        return moveOkay;
      } else {
        currentObject = null;
        return moveOkay;
      }
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      // Position is cleared before the check, so even when this throws the enumerator is back
      // before the first element; currentSize is not refreshed, so a later Reset throws again.
      if (collectionRef.Count != currentSize)
        throw new global::System.InvalidOperationException("Collection modified.");
    }

    public void Dispose() {
      // Only clears the position; the enumerator owns nothing native.
      currentIndex = -1;
      currentObject = null;
    }
  }

  /// <summary>
  /// Creates an empty native vector owned by this wrapper.
  /// </summary>
  public I3DPointVectorTS() : this(global::CalibrationBridge.NativeBindings.new_I3DPointVectorTS__SWIG_0(), true) {
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Builds a new owned native vector from other's handle; a null other passes a zero handle to the
  /// native constructor.
  /// </summary>
  public I3DPointVectorTS(I3DPointVectorTS other) : this(global::CalibrationBridge.NativeBindings.new_I3DPointVectorTS__SWIG_1(I3DPointVectorTS.GetCPtr(other)), true) {
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Passes the capacity to the native constructor; the result is owned by this wrapper.
  /// </summary>
  public I3DPointVectorTS(int capacity) : this(global::CalibrationBridge.NativeBindings.new_I3DPointVectorTS__SWIG_2(capacity), true) {
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void Clear() {
    global::CalibrationBridge.NativeBindings.I3DPointVectorTS_Clear(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void Add(TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy x) {
    // Passes only the point's native handle; how the point is stored is decided on the native
    // side.
    global::CalibrationBridge.NativeBindings.I3DPointVectorTS_Add(swigCPtr, TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy.getCPtr(x));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  private uint size() {
    uint ret = global::CalibrationBridge.NativeBindings.I3DPointVectorTS_size(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  private uint capacity() {
    uint ret = global::CalibrationBridge.NativeBindings.I3DPointVectorTS_capacity(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  private void reserve(uint n) {
    global::CalibrationBridge.NativeBindings.I3DPointVectorTS_reserve(swigCPtr, n);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  private TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy getitemcopy(int index) {
    global::System.IntPtr intPtr = global::CalibrationBridge.NativeBindings.I3DPointVectorTS_getitemcopy(swigCPtr, index);
    // The proxy is created with ownership false, so disposing it never deletes the native point; a
    // zero pointer yields null.
    TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy ret = (intPtr == global::System.IntPtr.Zero) ? null : new TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy(intPtr, false);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  private TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy getitem(int index) {
    global::System.IntPtr intPtr = global::CalibrationBridge.NativeBindings.I3DPointVectorTS_getitem(swigCPtr, index);
    // Same wrapping as getitemcopy: non-owning proxy, or null for a zero pointer.
    TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy ret = (intPtr == global::System.IntPtr.Zero) ? null : new TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy(intPtr, false);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  private void setitem(int index, TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy val) {
    global::CalibrationBridge.NativeBindings.I3DPointVectorTS_setitem(swigCPtr, index, TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy.getCPtr(val));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void AddRange(I3DPointVectorTS values) {
    // A null values sends a zero handle to the native call.
    global::CalibrationBridge.NativeBindings.I3DPointVectorTS_AddRange(swigCPtr, I3DPointVectorTS.GetCPtr(values));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public I3DPointVectorTS GetRange(int index, int count) {
    global::System.IntPtr cPtr = global::CalibrationBridge.NativeBindings.I3DPointVectorTS_GetRange(swigCPtr, index, count);
    // The returned vector is created with ownership true, so its own Dispose or finalizer deletes
    // the native range; a zero pointer yields null.
    I3DPointVectorTS ret = (cPtr == global::System.IntPtr.Zero) ? null : new I3DPointVectorTS(cPtr, true);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public void Insert(int index, TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy x) {
    global::CalibrationBridge.NativeBindings.I3DPointVectorTS_Insert(swigCPtr, index, TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy.getCPtr(x));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void InsertRange(int index, I3DPointVectorTS values) {
    global::CalibrationBridge.NativeBindings.I3DPointVectorTS_InsertRange(swigCPtr, index, I3DPointVectorTS.GetCPtr(values));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void RemoveAt(int index) {
    // No bounds check happens here; an out-of-range index is left to the native call, whose error
    // surfaces through the pending-exception check.
    global::CalibrationBridge.NativeBindings.I3DPointVectorTS_RemoveAt(swigCPtr, index);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void RemoveRange(int index, int count) {
    global::CalibrationBridge.NativeBindings.I3DPointVectorTS_RemoveRange(swigCPtr, index, count);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public static I3DPointVectorTS Repeat(TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy value, int count) {
    global::System.IntPtr cPtr = global::CalibrationBridge.NativeBindings.I3DPointVectorTS_Repeat(TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy.getCPtr(value), count);
    // Static, so it needs no existing vector; the result owns its native storage like GetRange's.
    I3DPointVectorTS ret = (cPtr == global::System.IntPtr.Zero) ? null : new I3DPointVectorTS(cPtr, true);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public void Reverse() {
    global::CalibrationBridge.NativeBindings.I3DPointVectorTS_Reverse__SWIG_0(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void Reverse(int index, int count) {
    global::CalibrationBridge.NativeBindings.I3DPointVectorTS_Reverse__SWIG_1(swigCPtr, index, count);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void SetRange(int index, I3DPointVectorTS values) {
    global::CalibrationBridge.NativeBindings.I3DPointVectorTS_SetRange(swigCPtr, index, I3DPointVectorTS.GetCPtr(values));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public bool Contains(TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy value) {
    // Matching is done natively on the passed handle.
    bool ret = global::CalibrationBridge.NativeBindings.I3DPointVectorTS_Contains(swigCPtr, TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy.getCPtr(value));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public int IndexOf(TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy value) {
    int ret = global::CalibrationBridge.NativeBindings.I3DPointVectorTS_IndexOf(swigCPtr, TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy.getCPtr(value));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public int LastIndexOf(TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy value) {
    int ret = global::CalibrationBridge.NativeBindings.I3DPointVectorTS_LastIndexOf(swigCPtr, TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy.getCPtr(value));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public bool Remove(TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy value) {
    // The result reports whether the native side removed anything.
    bool ret = global::CalibrationBridge.NativeBindings.I3DPointVectorTS_Remove(swigCPtr, TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy.getCPtr(value));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
