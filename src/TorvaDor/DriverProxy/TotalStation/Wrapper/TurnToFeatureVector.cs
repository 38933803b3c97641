/*
 * Exposes a native vector of ITurnToFeatureProxy elements as a .NET IList. Each instance holds a
 * HandleRef to the native vector and a flag saying whether it owns it. Every operation forwards
 * that handle to a NativeBindings entry point, then rethrows any exception the native side left in
 * PendingExceptionState. Elements read out are wrapped in non-owning ITurnToFeatureProxy objects,
 * while the vectors returned by GetRange and Repeat own their native memory. Enumeration goes
 * through the nested enumerator, which reads elements by index and stops once the element count
 * differs from the count seen when it was created.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

using System.Collections;
using System.Collections.Generic;

using CalibrationBridge;

public class TurnToFeatureVector : IDisposable, IEnumerable, IList<ITurnToFeatureProxy> {
  /// <summary>
  /// Handle to the native vector. Dispose replaces it with a zero handle, so any call made after
  /// Dispose passes a null pointer to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector. Dispose clears it before deleting, so
  /// the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;
  
  /// <summary>
  /// Stores the given pointer as is; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  internal TurnToFeatureVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(TurnToFeatureVector obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer rather than
    // the call failing on the managed side.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs for wrappers that were never disposed explicitly. It reuses Dispose, which does nothing
  /// more once the handle is zero.
  /// </summary>
  ~TurnToFeatureVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes Dispose calls on the same wrapper, and the zero-handle check turns every
    // later call into a no-op.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Non-owning wrappers only drop their handle; the native memory is left to whatever owns
        // it.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_TurnToFeatureVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  /// <summary>
  /// Starts from an empty owned vector and adds the items one at a time with Add. foreach casts
  /// each item to ITurnToFeatureProxy, so an item of another type throws InvalidCastException.
  /// </summary>
  public TurnToFeatureVector(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ITurnToFeatureProxy element in c) {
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

  public ITurnToFeatureProxy this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// The setter compares an int with a uint, which C# does as long, so any negative value is below
  /// size() and throws. With 5 elements, Capacity = 3 or -1 throws, and Capacity = 10 calls
  /// reserve(10).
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

  public void CopyTo(ITurnToFeatureProxy[] array)
  {
    // Copies the whole list starting at array[0]; the four-argument overload below does all the
    // checks.
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(ITurnToFeatureProxy[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Copies count elements, starting at index, into array at arrayIndex, reading them through
  /// getitemcopy. All arguments are checked before any write. With 4 elements, index 1 and count 3
  /// pass (1 + 3 = 4), but count 4 throws.
  /// </summary>
  public void CopyTo(int index, ITurnToFeatureProxy[] array, int arrayIndex, int count)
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

  System.Collections.Generic.IEnumerator<ITurnToFeatureProxy> System.Collections.Generic.IEnumerable<ITurnToFeatureProxy>.GetEnumerator() {
    return new TurnToFeatureVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new TurnToFeatureVectorEnumerator(this);
  }

  /// <summary>
  /// This public, strongly typed GetEnumerator lets foreach use the enumerator class directly. Both
  /// interface versions return the same kind of enumerator.
  /// </summary>
  public TurnToFeatureVectorEnumerator GetEnumerator() {
    return new TurnToFeatureVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class TurnToFeatureVectorEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<ITurnToFeatureProxy> {
    private TurnToFeatureVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Null before the first MoveNext and after any MoveNext that fails; Current treats null as a
    /// sign that the collection was modified.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count taken at construction. MoveNext and Reset compare against it to notice additions or
    /// removals.
    /// </summary>
    private int currentSize;

    public TurnToFeatureVectorEnumerator(TurnToFeatureVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public ITurnToFeatureProxy Current {
      get {
        // The checks run in order: not started, then past the snapshot size, then cleared by a
        // failed MoveNext.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (ITurnToFeatureProxy)currentObject;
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
      // Advancing needs both a next index and an unchanged Count. Example: with 3 elements, an Add
      // after index 1 has been read makes Count 4. 2 < 4 holds but 4 != 3, so MoveNext returns
      // false and clears currentObject, and Current then throws "Collection modified."
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Reads through the indexer, so the element is a non-owning wrapper returned by getitem.
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    public void Reset() {
      // The index is reset before the size check, so even when Reset throws, the enumerator is
      // back before the first element.
      currentIndex = -1;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
      currentObject = null;
    }

    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public void Clear() {
    NativeBindings.CSharp_TurnToFeatureVector_Clear(swigCPtr);
    // Native failures are stored in PendingExceptionState instead of crossing the boundary. Each
    // method checks for one and rethrows it straight after its native call, and every method below
    // repeats this pattern.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void Add(ITurnToFeatureProxy x) {
    NativeBindings.CSharp_TurnToFeatureVector_Add(swigCPtr, ITurnToFeatureProxy.getCPtr(x));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  private uint size() {
    uint ret = NativeBindings.CSharp_TurnToFeatureVector_size(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  private uint capacity() {
    uint ret = NativeBindings.CSharp_TurnToFeatureVector_capacity(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  private void reserve(uint n) {
    NativeBindings.CSharp_TurnToFeatureVector_reserve(swigCPtr, n);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Creates and owns an empty native vector. The chained constructor has already stored the
  /// pointer when the pending-exception check runs, so a throw here still leaves a wrapper whose
  /// finalizer calls Dispose.
  /// </summary>
  public TurnToFeatureVector() : this(NativeBindings.CSharp_new_TurnToFeatureVector__SWIG_0(), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Builds an owned native vector from other; a null other passes a zero handle.
  /// </summary>
  public TurnToFeatureVector(TurnToFeatureVector other) : this(NativeBindings.CSharp_new_TurnToFeatureVector__SWIG_1(TurnToFeatureVector.GetCPtr(other)), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public TurnToFeatureVector(int capacity) : this(NativeBindings.CSharp_new_TurnToFeatureVector__SWIG_2(capacity), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  private ITurnToFeatureProxy getitemcopy(int index) {
    IntPtr cPtr = NativeBindings.CSharp_TurnToFeatureVector_getitemcopy(swigCPtr, index);
    // A zero pointer becomes null. Otherwise the wrapper is created non-owning, so disposing it
    // never deletes the element.
    ITurnToFeatureProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToFeatureProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  private ITurnToFeatureProxy getitem(int index) {
    IntPtr cPtr = NativeBindings.CSharp_TurnToFeatureVector_getitem(swigCPtr, index);
    // Wraps the result the same way as getitemcopy. The indexer, and therefore the enumerator,
    // reads elements through this method.
    ITurnToFeatureProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToFeatureProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  private void setitem(int index, ITurnToFeatureProxy val) {
    NativeBindings.CSharp_TurnToFeatureVector_setitem(swigCPtr, index, ITurnToFeatureProxy.getCPtr(val));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void AddRange(TurnToFeatureVector values) {
    NativeBindings.CSharp_TurnToFeatureVector_AddRange(swigCPtr, TurnToFeatureVector.GetCPtr(values));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public TurnToFeatureVector GetRange(int index, int count) {
    IntPtr cPtr = NativeBindings.CSharp_TurnToFeatureVector_GetRange(swigCPtr, index, count);
    // The result owns its native vector, so the caller disposes it or leaves it to the finalizer.
    TurnToFeatureVector ret = (cPtr == IntPtr.Zero) ? null : new TurnToFeatureVector(cPtr, true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public void Insert(int index, ITurnToFeatureProxy x) {
    NativeBindings.CSharp_TurnToFeatureVector_Insert(swigCPtr, index, ITurnToFeatureProxy.getCPtr(x));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void InsertRange(int index, TurnToFeatureVector values) {
    NativeBindings.CSharp_TurnToFeatureVector_InsertRange(swigCPtr, index, TurnToFeatureVector.GetCPtr(values));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void RemoveAt(int index) {
    NativeBindings.CSharp_TurnToFeatureVector_RemoveAt(swigCPtr, index);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void RemoveRange(int index, int count) {
    NativeBindings.CSharp_TurnToFeatureVector_RemoveRange(swigCPtr, index, count);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public static TurnToFeatureVector Repeat(ITurnToFeatureProxy value, int count) {
    IntPtr cPtr = NativeBindings.CSharp_TurnToFeatureVector_Repeat(ITurnToFeatureProxy.getCPtr(value), count);
    // Ownership works as in GetRange: the returned vector owns its native memory.
    TurnToFeatureVector ret = (cPtr == IntPtr.Zero) ? null : new TurnToFeatureVector(cPtr, true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public void Reverse() {
    NativeBindings.CSharp_TurnToFeatureVector_Reverse__SWIG_0(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void Reverse(int index, int count) {
    NativeBindings.CSharp_TurnToFeatureVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void SetRange(int index, TurnToFeatureVector values) {
    NativeBindings.CSharp_TurnToFeatureVector_SetRange(swigCPtr, index, TurnToFeatureVector.GetCPtr(values));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public bool Contains(ITurnToFeatureProxy value) {
    // Contains, IndexOf, LastIndexOf and Remove pass only the native pointer of value, so the
    // native side decides what counts as a match; .NET Equals is not involved.
    bool ret = NativeBindings.CSharp_TurnToFeatureVector_Contains(swigCPtr, ITurnToFeatureProxy.getCPtr(value));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public int IndexOf(ITurnToFeatureProxy value) {
    int ret = NativeBindings.CSharp_TurnToFeatureVector_IndexOf(swigCPtr, ITurnToFeatureProxy.getCPtr(value));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public int LastIndexOf(ITurnToFeatureProxy value) {
    int ret = NativeBindings.CSharp_TurnToFeatureVector_LastIndexOf(swigCPtr, ITurnToFeatureProxy.getCPtr(value));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public bool Remove(ITurnToFeatureProxy value) {
    bool ret = NativeBindings.CSharp_TurnToFeatureVector_Remove(swigCPtr, ITurnToFeatureProxy.getCPtr(value));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
