/*
 * Exposes a native vector of doubles as a .NET IList<double> by holding its address in a HandleRef
 * and forwarding each operation to a TorvaDorCommonPINVOKE entry point. After each native call,
 * the wrapper checks SWIGPendingException.Pending and throws whatever exception the native side
 * recorded, so native errors surface at the managed call site. The swigCMemOwn flag decides
 * whether this wrapper frees the native vector, either in Dispose or from the finalizer, after
 * which the handle is zeroed. Enumeration reads items by index through VectorDoubleEnumerator and
 * stops as soon as the element count differs from the count seen at its start.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.ObjectModel;

namespace TorvaDor.DriverProxy.Common.Wrapper
{

public class VectorDouble : IDisposable, System.Collections.Generic.IList<double> {
  /// <summary>
  /// Address of the native vector; the HandleRef keeps this wrapper reachable while a native call
  /// uses it. Set to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native vector; Dispose clears it before deleting,
  /// so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. GetRange and Repeat pass true because they receive a new
  /// vector that this wrapper must free.
  /// </summary>
  public VectorDouble(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(VectorDouble obj) {
    // A null wrapper maps to a zero handle, so callers such as AddRange or the copy constructor
    // hand a zero pointer to the native side instead of failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorDouble() {
    // Lets an owning wrapper that was never disposed still free its native vector.
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The zero check makes a second Dispose, including one from the finalizer after an explicit
      // call, do nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_VectorDouble(swigCPtr);
        }
        // Cleared even for non-owning wrappers, so any later call passes a zero pointer rather
        // than one to memory owned elsewhere.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Starts from an empty owned vector via this() and appends elements in enumeration order. The
  /// foreach casts each element to double, so a boxed int or other non-double element throws
  /// InvalidCastException.
  /// </summary>
  public VectorDouble(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (double element in c) {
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

  public double this[int index]  {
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
    // Rejects any value below the current Count, negatives included. For example, with 5 elements,
    // setting 3 throws, while setting 10 reserves room for 10.
    set {
      if (value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  public int Count {
    get {
      // The native size is unsigned; the cast to int assumes it fits.
      return (int)size();
    }
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  public void CopyTo(double[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(double[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Every argument is validated before the first element is written, so a rejected call leaves
  /// array untouched. For example, with Count 4, index 2 and count 3, 2+3=5 exceeds 4 and the call
  /// throws. Elements are then fetched one native call at a time through getitemcopy.
  /// </summary>
  public void CopyTo(int index, double[] array, int arrayIndex, int count)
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
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  System.Collections.Generic.IEnumerator<double> System.Collections.Generic.IEnumerable<double>.GetEnumerator() {
    return new VectorDoubleEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new VectorDoubleEnumerator(this);
  }

  /// <summary>
  /// foreach over a VectorDouble binds to this public overload directly; the two explicit versions
  /// above serve callers holding the interface types.
  /// </summary>
  public VectorDoubleEnumerator GetEnumerator() {
    return new VectorDoubleEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class VectorDoubleEnumerator : System.Collections.IEnumerator
    , System.Collections.Generic.IEnumerator<double>
  {
    private VectorDouble collectionRef;
    private int currentIndex;
    /// <summary>
    /// Boxed current element; null means there is no current element, either before the first
    /// MoveNext or after a failed one.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Snapshot of Count at construction; MoveNext compares against it to detect added or removed
    /// elements.
    /// </summary>
    private int currentSize;

    public VectorDoubleEnumerator(VectorDouble collection) {
      collectionRef = collection;
      // -1 marks the position before the first element.
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public double Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        // Reached after MoveNext returns false, whether from a size change or from running past
        // the last element, because currentIndex stays at its last valid value in both cases.
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (double)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Moves only while the next index is in range and Count still equals the snapshot. For
      // example, with a snapshot of 3, an Add during iteration makes Count 4, so MoveNext returns
      // false and Current then throws "Collection modified."
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Reads through the indexer, so each step is one native getitem call.
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    public void Reset() {
      // Reset before the size check, so the position returns to the start even when Reset then
      // throws.
      currentIndex = -1;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
      currentObject = null;
    }

    public void Dispose() {
            // Only returns to the before-start state; nothing native is released here.
            currentIndex = -1;
      currentObject = null;
    }
  }

  public void Clear() {
    TorvaDorCommonPINVOKE.VectorDouble_Clear(swigCPtr);
    // Throws the exception the native call recorded, if any; every forwarding method below repeats
    // this check right after its native call.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(double x) {
    TorvaDorCommonPINVOKE.VectorDouble_Add(swigCPtr, x);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = TorvaDorCommonPINVOKE.VectorDouble_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = TorvaDorCommonPINVOKE.VectorDouble_capacity(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    TorvaDorCommonPINVOKE.VectorDouble_reserve(swigCPtr, n);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Allocates an empty native vector that this wrapper owns.
  /// </summary>
  public VectorDouble() : this(TorvaDorCommonPINVOKE.new_VectorDouble__SWIG_0(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned native vector from other's handle; a null other is passed as a zero handle.
  /// </summary>
  public VectorDouble(VectorDouble other) : this(TorvaDorCommonPINVOKE.new_VectorDouble__SWIG_1(VectorDouble.getCPtr(other)), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Allocates an owned native vector using the given capacity value.
  /// </summary>
  public VectorDouble(int capacity) : this(TorvaDorCommonPINVOKE.new_VectorDouble__SWIG_2(capacity), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Used by CopyTo, while getitem below serves the indexer.
  /// </summary>
  private double getitemcopy(int index) {
    double ret = TorvaDorCommonPINVOKE.VectorDouble_getitemcopy(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private double getitem(int index) {
    double ret = TorvaDorCommonPINVOKE.VectorDouble_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, double val) {
    TorvaDorCommonPINVOKE.VectorDouble_setitem(swigCPtr, index, val);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(VectorDouble values) {
    TorvaDorCommonPINVOKE.VectorDouble_AddRange(swigCPtr, VectorDouble.getCPtr(values));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned vector is wrapped as owned, so the caller must dispose it; a zero pointer yields
  /// null.
  /// </summary>
  public VectorDouble GetRange(int index, int count) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.VectorDouble_GetRange(swigCPtr, index, count);
    VectorDouble ret = (cPtr == IntPtr.Zero) ? null : new VectorDouble(cPtr, true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, double x) {
    TorvaDorCommonPINVOKE.VectorDouble_Insert(swigCPtr, index, x);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, VectorDouble values) {
    TorvaDorCommonPINVOKE.VectorDouble_InsertRange(swigCPtr, index, VectorDouble.getCPtr(values));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    TorvaDorCommonPINVOKE.VectorDouble_RemoveAt(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    TorvaDorCommonPINVOKE.VectorDouble_RemoveRange(swigCPtr, index, count);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same ownership rule as GetRange: the new vector belongs to the returned wrapper, and a zero
  /// pointer yields null.
  /// </summary>
  public static VectorDouble Repeat(double value, int count) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.VectorDouble_Repeat(value, count);
    VectorDouble ret = (cPtr == IntPtr.Zero) ? null : new VectorDouble(cPtr, true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    TorvaDorCommonPINVOKE.VectorDouble_Reverse__SWIG_0(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    TorvaDorCommonPINVOKE.VectorDouble_Reverse__SWIG_1(swigCPtr, index, count);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes values by handle, so a null values reaches the native side as a zero pointer, as with
  /// AddRange and InsertRange.
  /// </summary>
  public void SetRange(int index, VectorDouble values) {
    TorvaDorCommonPINVOKE.VectorDouble_SetRange(swigCPtr, index, VectorDouble.getCPtr(values));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Contains(double value) {
    bool ret = TorvaDorCommonPINVOKE.VectorDouble_Contains(swigCPtr, value);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(double value) {
    int ret = TorvaDorCommonPINVOKE.VectorDouble_IndexOf(swigCPtr, value);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(double value) {
    int ret = TorvaDorCommonPINVOKE.VectorDouble_LastIndexOf(swigCPtr, value);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native result directly, which is true when an element was removed.
  /// </summary>
  public bool Remove(double value) {
    bool ret = TorvaDorCommonPINVOKE.VectorDouble_Remove(swigCPtr, value);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
