/*
 * Wraps a native vector of display elements behind a managed list, so that callers can use IList,
 * indexing, ranges and foreach. Every member forwards to a NativeBindings call on the stored
 * handle. After each call it checks PendingExceptionState and rethrows any error the native side
 * recorded. The handle either owns the native vector or only borrows it. Dispose, or the
 * finalizer, deletes it only when owned. The nested enumerator walks the vector by index and stops
 * early if the element count changes while it runs.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class DisplayElementVector : IDisposable, IEnumerable, IList<IDisplayElementProxy> {
  /// <summary>
  /// Native handle wrapped in a HandleRef that names this wrapper, so the wrapper stays reachable
  /// for the length of each interop call; Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native vector; wrappers built with false leave
  /// deletion to whoever created the native object.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without checking it; the ownership flag decides whether
  /// Dispose later deletes it.
  /// </summary>
  internal DisplayElementVector(IntPtr cPtr, bool cMemoryOwn) {
    this.swigCMemOwn = cMemoryOwn;
    this.swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle, so null arguments reach the native functions as a null
  /// pointer instead of throwing here.
  /// </summary>
  internal static HandleRef GetHandle(DisplayElementVector obj) {
    return (obj == null ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~DisplayElementVector() {
    this.Dispose();
  }

  public virtual void Dispose() {
    lock (this) {
      // Deletes only when a handle is present and owned; clearing the flag first means a repeated
      // Dispose cannot delete the same native vector twice.
      if (this.swigCPtr.Handle != IntPtr.Zero && this.swigCMemOwn) {
        this.swigCMemOwn = false;
        global::CalibrationBridge.NativeBindings.delete_DisplayElementVector(this.swigCPtr);
      }
      // The handle is zeroed even for non-owned vectors, so any later member call passes a zero
      // pointer to the native side.
      this.swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Chains to the parameterless constructor, which creates an empty owned native vector, then
  /// appends items one at a time in the collection's enumeration order.
  /// </summary>
  public DisplayElementVector(ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    // The foreach casts each item, so a collection holding anything other than
    // IDisplayElementProxy throws InvalidCastException after the earlier items have already been
    // added.
    foreach (IDisplayElementProxy element in c)
      this.Add(element);
  }

  public bool IsFixedSize => false;

  public bool IsReadOnly => false;

  /// <summary>
  /// The getter wraps the native element without ownership, so disposing the returned proxy does
  /// not free the element still held in the vector.
  /// </summary>
  public IDisplayElementProxy this[int index] {
    get => this.getitem(index);
    set => this.setitem(index, value);
  }

  public int Capacity {
    get => (int) this.capacity();
    set {
      // Shrinking below the current element count is rejected; for example, with 5 elements,
      // setting Capacity to 3 throws, while 8 reserves room for 8.
      if (value < this.size())
        throw new ArgumentOutOfRangeException("Capacity");
      this.reserve((uint) value);
    }
  }

  /// <summary>
  /// The native size is unsigned and is cast to int for the .NET interfaces.
  /// </summary>
  public int Count => (int) this.size();

  public bool IsSynchronized => false;

  public void CopyTo(IDisplayElementProxy[] array) {
    this.CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(IDisplayElementProxy[] array, int arrayIndex) {
    this.CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Copies count elements starting at index into array starting at arrayIndex; all arguments are
  /// checked before any element is written.
  /// </summary>
  public void CopyTo(int index, IDisplayElementProxy[] array, int arrayIndex, int count) {
    if (array == null)
      throw new ArgumentNullException("array");
    if (index < 0)
      throw new ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new ArgumentOutOfRangeException(nameof (count), "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");
    // Both ranges must fit; with Count 4, index 1 and count 3 is allowed (1+3=4), but count 4
    // throws.
    if (index + count > this.Count || arrayIndex + count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    // Uses getitemcopy rather than the indexer's getitem, so each array slot receives the value
    // from the native copy accessor.
    for (int index1 = 0; index1 < count; ++index1)
      array.SetValue(this.getitemcopy(index + index1), arrayIndex + index1);
  }

  IEnumerator<IDisplayElementProxy> IEnumerable<IDisplayElementProxy>.GetEnumerator() {
    return new DisplayElementVector.DisplayElementVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new DisplayElementVector.DisplayElementVectorEnumerator(this);
  }

  /// <summary>
  /// The public method returns the concrete enumerator type, which foreach binds to directly; the
  /// two explicit interface versions return the same type.
  /// </summary>
  public DisplayElementVector.DisplayElementVectorEnumerator GetEnumerator() {
    return new DisplayElementVector.DisplayElementVectorEnumerator(this);
  }

  public void Clear() {
    global::CalibrationBridge.NativeBindings.DisplayElementVector_Clear(this.swigCPtr);
    // Native calls cannot throw across the boundary, so errors are recorded as pending and raised
    // here; the same check follows each native call in this class.
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void Add(IDisplayElementProxy x) {
    global::CalibrationBridge.NativeBindings.DisplayElementVector_Add(this.swigCPtr, IDisplayElementProxy.GetHandle(x));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  private uint size() {
    uint num = global::CalibrationBridge.NativeBindings.DisplayElementVector_size(this.swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return num;
  }

  private uint capacity() {
    uint num = global::CalibrationBridge.NativeBindings.DisplayElementVector_capacity(this.swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return num;
  }

  private void reserve(uint n) {
    global::CalibrationBridge.NativeBindings.DisplayElementVector_reserve(this.swigCPtr, n);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Creates a new empty native vector that this wrapper owns and deletes on Dispose.
  /// </summary>
  public DisplayElementVector() : this(global::CalibrationBridge.NativeBindings.new_DisplayElementVector__SWIG_0(), true) {
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Copies the elements of other into a new owned native vector; a null other is passed on as a
  /// zero handle.
  /// </summary>
  public DisplayElementVector(DisplayElementVector other) : this(global::CalibrationBridge.NativeBindings.new_DisplayElementVector__SWIG_1(DisplayElementVector.GetHandle(other)), true) {
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// The int is passed straight to the native constructor; this file does not check it for negative
  /// values.
  /// </summary>
  public DisplayElementVector(int capacity) : this(global::CalibrationBridge.NativeBindings.new_DisplayElementVector__SWIG_2(capacity), true) {
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  private IDisplayElementProxy getitemcopy(int index) {
    IntPtr cPtr = global::CalibrationBridge.NativeBindings.DisplayElementVector_getitemcopy(this.swigCPtr, index);
    // A zero pointer becomes null; otherwise the element proxy is created before the
    // pending-exception check and never owns the native element.
    IDisplayElementProxy element = cPtr == IntPtr.Zero ? null : new IDisplayElementProxy(cPtr, false);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return element;
  }

  private IDisplayElementProxy getitem(int index) {
    IntPtr cPtr = global::CalibrationBridge.NativeBindings.DisplayElementVector_getitem(this.swigCPtr, index);
    IDisplayElementProxy element = cPtr == IntPtr.Zero ? null : new IDisplayElementProxy(cPtr, false);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return element;
  }

  private void setitem(int index, IDisplayElementProxy val) {
    global::CalibrationBridge.NativeBindings.DisplayElementVector_setitem(this.swigCPtr, index, IDisplayElementProxy.GetHandle(val));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void AddRange(DisplayElementVector values) {
    global::CalibrationBridge.NativeBindings.DisplayElementVector_AddRange(this.swigCPtr, DisplayElementVector.GetHandle(values));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public DisplayElementVector GetRange(int index, int count) {
    IntPtr rangeCmPtr = global::CalibrationBridge.NativeBindings.DisplayElementVector_GetRange(this.swigCPtr, index, count);
    // The returned range is a separate native vector owned by the new wrapper, so it must be
    // disposed on its own.
    DisplayElementVector range = rangeCmPtr == IntPtr.Zero ? null : new DisplayElementVector(rangeCmPtr, true);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return range;
  }

  public void Insert(int index, IDisplayElementProxy x) {
    global::CalibrationBridge.NativeBindings.DisplayElementVector_Insert(this.swigCPtr, index, IDisplayElementProxy.GetHandle(x));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void InsertRange(int index, DisplayElementVector values) {
    global::CalibrationBridge.NativeBindings.DisplayElementVector_InsertRange(this.swigCPtr, index, DisplayElementVector.GetHandle(values));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void RemoveAt(int index) {
    global::CalibrationBridge.NativeBindings.DisplayElementVector_RemoveAt(this.swigCPtr, index);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void RemoveRange(int index, int count) {
    global::CalibrationBridge.NativeBindings.DisplayElementVector_RemoveRange(this.swigCPtr, index, count);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Builds a new owned vector holding count entries of value; value goes through GetHandle, so
  /// null becomes a zero handle.
  /// </summary>
  public static DisplayElementVector Repeat(IDisplayElementProxy value, int count) {
    IntPtr dataCmPtr = global::CalibrationBridge.NativeBindings.DisplayElementVector_Repeat(IDisplayElementProxy.GetHandle(value), count);
    DisplayElementVector repeated = dataCmPtr == IntPtr.Zero ? null : new DisplayElementVector(dataCmPtr, true);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return repeated;
  }

  public void Reverse() {
    global::CalibrationBridge.NativeBindings.DisplayElementVector_Reverse__SWIG_0(this.swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void Reverse(int index, int count) {
    global::CalibrationBridge.NativeBindings.DisplayElementVector_Reverse__SWIG_1(this.swigCPtr, index, count);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void SetRange(int index, DisplayElementVector values) {
    global::CalibrationBridge.NativeBindings.DisplayElementVector_SetRange(this.swigCPtr, index, DisplayElementVector.GetHandle(values));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public bool Contains(IDisplayElementProxy value) {
    bool flag = global::CalibrationBridge.NativeBindings.DisplayElementVector_Contains(this.swigCPtr, IDisplayElementProxy.GetHandle(value));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return flag;
  }

  /// <summary>
  /// The index comes straight from the native search, with no managed adjustment for elements that
  /// are not found.
  /// </summary>
  public int IndexOf(IDisplayElementProxy value) {
    int num = global::CalibrationBridge.NativeBindings.DisplayElementVector_IndexOf(this.swigCPtr, IDisplayElementProxy.GetHandle(value));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return num;
  }

  public int LastIndexOf(IDisplayElementProxy value) {
    int num = global::CalibrationBridge.NativeBindings.DisplayElementVector_LastIndexOf(this.swigCPtr, IDisplayElementProxy.GetHandle(value));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return num;
  }

  public bool Remove(IDisplayElementProxy value) {
    bool flag = global::CalibrationBridge.NativeBindings.DisplayElementVector_Remove(this.swigCPtr, IDisplayElementProxy.GetHandle(value));
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return flag;
  }

  /// <summary>
  /// Walks the vector by index, calling the indexer for each element, and records the element count
  /// at creation so that it can detect size changes.
  /// </summary>
  public sealed class DisplayElementVectorEnumerator : IEnumerator, IEnumerator<IDisplayElementProxy>, IDisposable {
    private DisplayElementVector collectionRef;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Element count captured when enumeration starts; MoveNext and Reset compare the live Count
    /// against it.
    /// </summary>
    private int currentSize;

    public DisplayElementVectorEnumerator(DisplayElementVector collection) {
      this.collectionRef = collection;
      this.currentIndex = -1;
      this.currentObject = null;
      this.currentSize = this.collectionRef.Count;
    }

    public IDisplayElementProxy Current {
      get {
        if (this.currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (this.currentIndex > this.currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        // A null current object arises when MoveNext has returned false, which includes the case
        // where the size changed.
        if (this.currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (IDisplayElementProxy) this.currentObject;
      }
    }

    object IEnumerator.Current => this.Current;

    public bool MoveNext() {
      int count = this.collectionRef.Count;
      // Advances only while the next index is below the live count and that count still equals the
      // recorded size; for example, with 3 elements the index goes 0, 1, 2, and the fourth call
      // returns false.
      int num = this.currentIndex + 1 < count && count == this.currentSize ? 1 : 0;
      if (num != 0) {
        ++this.currentIndex;
        // Elements are fetched one at a time through the indexer, so each step makes a separate
        // native call.
        this.currentObject = this.collectionRef[this.currentIndex];
      }
      else
        this.currentObject = null;
      return num != 0;
    }

    public void Reset() {
      this.currentIndex = -1;
      this.currentObject = null;
      // The position is cleared before the size check, so a Reset that throws still leaves the
      // enumerator at its start.
      if (this.collectionRef.Count != this.currentSize)
        throw new InvalidOperationException("Collection modified.");
    }

    /// <summary>
    /// Releases nothing native; it only returns the enumerator to its unstarted state.
    /// </summary>
    public void Dispose() {
      this.currentIndex = -1;
      this.currentObject = null;
    }
  }
}

}
