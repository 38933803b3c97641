/*
 * Exposes a native vector of Spherical3DPointProxy elements as a .NET list. Every member forwards
 * to a CalibrationBridge.NativeBindings call using the handle in swigCPtr, then checks
 * PendingExceptionState and rethrows any exception the native side left pending. Whether Dispose
 * deletes the native vector depends on the swigCMemOwn flag given at construction. Indexer reads
 * return proxies built with a false ownership flag, while CopyTo fills arrays with owning copies.
 * The nested enumerator records the element count when it is created and stops as soon as that
 * count changes.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// Implements both IList and the non-generic IEnumerable over one native vector. All state lives on
/// the native side, so Count, Capacity and the contents are always read fresh rather than cached
/// here.
/// </summary>
public class Spherical3DPointVector : IDisposable, IEnumerable
    , IList<TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy>
    , ICollection<TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy>
    , IEnumerable<TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy> {
  /// <summary>
  /// Pairs the native vector pointer with this wrapper, so the wrapper stays reachable while a
  /// native call that receives the handle is running. Dispose sets it to a zero handle.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native vector. Dispose clears it before deleting,
  /// so a second Dispose does not delete again.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without copying. GetRange, Repeat and the public
  /// constructors pass true, so those wrappers own what they receive.
  /// </summary>
  internal Spherical3DPointVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets native calls take a wrapper that may be null: a null argument becomes a HandleRef with a
  /// zero pointer instead of a NullReferenceException.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef GetHandle(Spherical3DPointVector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose path, so an owned native vector is released even if
  /// Dispose is never called.
  /// </summary>
  ~Spherical3DPointVector() {  
    Dispose();  
  }

  /// <summary>
  /// The lock serialises concurrent Dispose calls on the same instance. After the first call the
  /// handle is zero, so later calls skip straight to SuppressFinalize.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CalibrationBridge.NativeBindings.CSharp_delete_Spherical3DPointVector(swigCPtr);
        }
        // The handle is reset even for non-owning wrappers, so a disposed wrapper never passes the
        // old pointer on again.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Chains to the parameterless constructor, so an empty owned native vector exists before the
  /// null check and the copy loop run.
  /// </summary>
  public Spherical3DPointVector (System.Collections.ICollection c) : this() {
    if (c == null)
      throw new global::System.ArgumentNullException("c");
    // Each element is cast to Spherical3DPointProxy, so a collection holding any other type throws
    // InvalidCastException partway through, leaving the elements already added in place.
    foreach (TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy element in c) {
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
        /// Both accessors go through getitem and setitem, so bounds are checked only by the native
        /// call and reported through the pending-exception check.
        /// </summary>
        public TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy this[int index]  {
        get {
            return getitem(index);
        }
        set {
            setitem(index, value);
        }
    }

  /// <summary>
  /// The native capacity is unsigned and is cast to int here. The setter rejects values below
  /// Count: with 5 elements, setting 3 throws, while setting 10 calls reserve(10).
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    } 
    set {
      if (value < size())
        throw new global::System.ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }  
  }

  /// <summary>
  /// Reads the native size on every access and casts the unsigned value to int.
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

  /// <summary>
  /// Copies the whole vector to the start of the array. An array shorter than Count fails the size
  /// check in the four-argument overload.
  /// </summary>
  public void CopyTo(TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  /// <summary>
  /// Copies every element, starting at arrayIndex in the target array.
  /// </summary>
  public void CopyTo(TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Validates all arguments before anything is copied, so an invalid call leaves the array
  /// untouched.
  /// </summary>
  public void CopyTo(int index, TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy[] array, int arrayIndex, int count)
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
    // Example: with Count 4, index 2 and count 3 give 5 > 4 and throw. Index 1 and count 3 give
    // exactly 4 and pass.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new global::System.ArgumentException("Number of elements to copy is too large.");
    // Uses getitemcopy, so each array slot gets its own owning proxy that stays valid after this
    // vector changes or is disposed. The indexer does not do this.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  global::System.Collections.Generic.IEnumerator<TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy> global::System.Collections.Generic.IEnumerable<TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy>.GetEnumerator() {
    return new Spherical3DPointVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new Spherical3DPointVectorEnumerator(this);
  }

  /// <summary>
  /// The public strongly typed GetEnumerator lets foreach run without boxing through IEnumerator.
  /// The two explicit interface versions return the same enumerator type.
  /// </summary>
  public Spherical3DPointVectorEnumerator GetEnumerator() {
    return new Spherical3DPointVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class Spherical3DPointVectorEnumerator : global::System.Collections.IEnumerator
      , global::System.Collections.Generic.IEnumerator<TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy>
  {
    /// <summary>
    /// The enumerator keeps a strong reference, so the vector cannot be finalized while an
    /// enumeration is in progress.
    /// </summary>
    private Spherical3DPointVector collectionRef;
    /// <summary>
    /// Starts at -1, before the first element; MoveNext advances it to 0 on its first successful
    /// call.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Holds the element fetched by the last successful MoveNext. It is null before that call and
    /// after any MoveNext that fails.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// The Count recorded at construction, used to detect size changes: with 3 elements, adding one
    /// makes Count 4, which no longer matches.
    /// </summary>
    private int currentSize;

    public Spherical3DPointVectorEnumerator(Spherical3DPointVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }
 
    // Type-safe iterator Current
    public TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy Current {
      get {
        // The checks run in this order, so Current before the first MoveNext always reports not
        // started, even on an empty vector.
        if (currentIndex == -1)
          throw new global::System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new global::System.InvalidOperationException("Enumeration finished.");
        // After a size change, MoveNext returns false and clears currentObject, so Current then
        // throws here.
        if (currentObject == null)
          throw new global::System.InvalidOperationException("Collection modified.");
        return (TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    // Type-unsafe IEnumerator.MoveNext
    public bool MoveNext() {
      // Count is read again on every step. Movement needs both a next index below the current size
      // and an unchanged size. Example with 3 elements: indexes 0, 1 and 2 succeed, then 3 < 3
      // fails.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Fetches through the indexer, so each yielded proxy is built with a false ownership flag,
        // unlike the copies that CopyTo produces.
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    // Type-unsafe IEnumerator.Reset
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      // The position is cleared before the size check, so even when Reset throws, the enumerator
      // is already back before the first element.
      if (collectionRef.Count != currentSize) {
        throw new global::System.InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Disposing only rewinds the enumerator state; it does not dispose the vector or the last
    /// proxy.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public void Clear() {
    CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_Clear(swigCPtr);
    // Every native call is followed by this check, which takes the exception recorded by the
    // native side and throws it in managed code.
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void Add(TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy x) {
    // Passes the element's native pointer via getCPtr; what the vector stores for it is decided by
    // the native Add.
    CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_Add(swigCPtr, TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy.getCPtr(x));
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  private uint size() {
    uint ret = CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_size(swigCPtr);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  private uint capacity() {
    uint ret = CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_capacity(swigCPtr);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  private void reserve(uint n) {
    CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_reserve(swigCPtr, n);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// The constructor chain creates a new native vector owned by this wrapper, then raises any
  /// pending exception from that allocation.
  /// </summary>
  public Spherical3DPointVector() : this(CalibrationBridge.NativeBindings.CSharp_new_Spherical3DPointVector__SWIG_0(), true) {
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// A null source is passed as a zero handle through GetHandle rather than failing here, so the
  /// result depends on the native constructor and the pending-exception check.
  /// </summary>
  public Spherical3DPointVector(Spherical3DPointVector other) : this(CalibrationBridge.NativeBindings.CSharp_new_Spherical3DPointVector__SWIG_1(Spherical3DPointVector.GetHandle(other)), true) {
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Passes the int capacity unchanged to the native constructor; a negative value is not checked
  /// here.
  /// </summary>
  public Spherical3DPointVector(int capacity) : this(CalibrationBridge.NativeBindings.CSharp_new_Spherical3DPointVector__SWIG_2(capacity), true) {
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  private TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy getitemcopy(int index) {
    global::System.IntPtr cPtr = CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_getitemcopy(swigCPtr, index);
    // The proxy is built with a true ownership flag, so it deletes the native copy it receives.
    // A zero pointer yields null.
    TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy(cPtr, true);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  private TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy getitem(int index) {
    global::System.IntPtr cPtr = CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_getitem(swigCPtr, index);
    // Built with a false ownership flag, unlike getitemcopy, so disposing the returned proxy does
    // not delete the native element it points to.
    TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy(cPtr, false);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  private void setitem(int index, TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy val) {
    CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_setitem(swigCPtr, index, TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy.getCPtr(val));
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Passing a null vector sends a zero handle through GetHandle; any error comes back through the
  /// pending-exception check.
  /// </summary>
  public void AddRange(Spherical3DPointVector values) {
    CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_AddRange(swigCPtr, Spherical3DPointVector.GetHandle(values));
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public Spherical3DPointVector GetRange(int index, int count) {
    global::System.IntPtr cPtr = CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_GetRange(swigCPtr, index, count);
    // The returned vector is a new owning wrapper, so callers should Dispose it. A zero native
    // pointer gives null.
    Spherical3DPointVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new Spherical3DPointVector(cPtr, true);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public void Insert(int index, TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy x) {
    CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_Insert(swigCPtr, index, TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy.getCPtr(x));
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void InsertRange(int index, Spherical3DPointVector values) {
    CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_InsertRange(swigCPtr, index, Spherical3DPointVector.GetHandle(values));
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void RemoveAt(int index) {
    CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_RemoveAt(swigCPtr, index);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void RemoveRange(int index, int count) {
    CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_RemoveRange(swigCPtr, index, count);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Static, so it needs no existing vector: the native side builds a new vector of count entries
  /// from value and this wrapper takes ownership of it.
  /// </summary>
  public static Spherical3DPointVector Repeat(TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy value, int count) {
    global::System.IntPtr cPtr = CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_Repeat(TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy.getCPtr(value), count);
    Spherical3DPointVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new Spherical3DPointVector(cPtr, true);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public void Reverse() {
    CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_Reverse__SWIG_0(swigCPtr);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void Reverse(int index, int count) {
    CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public void SetRange(int index, Spherical3DPointVector values) {
    CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_SetRange(swigCPtr, index, Spherical3DPointVector.GetHandle(values));
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove all pass the value's native pointer, and the native
  /// call decides what counts as a match.
  /// </summary>
  public bool Contains(TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy value) {
    bool ret = CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_Contains(swigCPtr, TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy.getCPtr(value));
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public int IndexOf(TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy value) {
    int ret = CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_IndexOf(swigCPtr, TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy.getCPtr(value));
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public int LastIndexOf(TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy value) {
    int ret = CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_LastIndexOf(swigCPtr, TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy.getCPtr(value));
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public bool Remove(TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy value) {
    bool ret = CalibrationBridge.NativeBindings.CSharp_Spherical3DPointVector_Remove(swigCPtr, TorvaDor.DriverProxy.Common.Wrapper.Spherical3DPointProxy.getCPtr(value));
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
