/*
 * Wraps a native vector of calibration results so C# code can count it, index it and enumerate it.
 * The HandleRef holds the native pointer, and swigCMemOwn decides whether Dispose deletes the
 * native vector or only forgets it. Count and the indexer both go through size and getitem, and
 * each of those calls native code and then rethrows any exception the native side left pending.
 * Enumerators re-read Count on every MoveNext and fetch items one at a time through the indexer.
 * The returned items are non-owning proxies.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper
{
public class ICalibrationResultVector : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<ICalibrationResultProxy> {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;


  /// <summary>
  /// When cMemoryOwn is true, Dispose deletes the native vector. When it is false, the wrapper only
  /// borrows the pointer.
  /// </summary>
  public ICalibrationResultVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero pointer, so native calls receive a null pointer instead of this
  /// method throwing.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(ICalibrationResultVector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationResultVector() {
    Dispose();
  }

  /// <summary>
  /// Clearing the ownership flag before the delete, and zeroing the handle afterwards, turns a
  /// second call from the finalizer or from user code into a no-op.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationResultVector(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
/// <summary>
/// The index goes straight to native code with no bounds check here, so an out-of-range index is
/// reported only through the pending-exception check in getitem.
/// </summary>
public ICalibrationResultProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // The native size is unsigned and is cast to int.
      return (int)size();
    }
  }
  System.Collections.Generic.IEnumerator<ICalibrationResultProxy> System.Collections.Generic.IEnumerable<ICalibrationResultProxy>.GetEnumerator() {
    return new ICalibrationResultVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ICalibrationResultVectorEnumerator(this);
  }

  /// <summary>
  /// foreach binds to this typed overload, and the two explicit interface versions return the same
  /// enumerator type.
  /// </summary>
  public ICalibrationResultVectorEnumerator GetEnumerator() {
    return new ICalibrationResultVectorEnumerator(this);
  }

  public sealed class ICalibrationResultVectorEnumerator : global::System.Collections.Generic.IEnumerator<ICalibrationResultProxy>
  {
    private ICalibrationResultVector collectionRef;
    /// <summary>
    /// -1 means that MoveNext has not yet succeeded since construction, Reset or Dispose.
    /// </summary>
    private int currentIndex;
    private object currentObject;

    public ICalibrationResultVectorEnumerator(ICalibrationResultVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// For a 3-item vector, three MoveNext calls leave the index at 2, and a fourth returns false
    /// without moving it, so Current still returns the last item. "Enumeration finished" is thrown
    /// only if the vector has shrunk below index + 1.
    /// </summary>
    public ICalibrationResultProxy Current {
      get {
        if (currentIndex == -1)
          throw new global::System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > collectionRef.Count - 1)
          throw new global::System.InvalidOperationException("Enumeration finished.");
        return (ICalibrationResultProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// The index advances only when a next position exists. Because size is read on each call,
    /// items added during enumeration are visited.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// This only resets the position, and the collection itself is left untouched.
    /// </summary>
    public void Dispose() {
		currentIndex = -1;
		currentObject = null;
	}
  }
  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.ICalibrationResultVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ICalibrationResultProxy getitem(int index) {
    global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.ICalibrationResultVector_getitem(swigCPtr, index);
    // A zero pointer becomes null. Otherwise the item proxy is built with cMemoryOwn false, so
    // disposing it does not delete the element.
    ICalibrationResultProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ICalibrationResultProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native vector that this wrapper owns and deletes on Dispose.
  /// </summary>
  public ICalibrationResultVector() : this(TorvaDorCommonPINVOKE.new_ICalibrationResultVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
