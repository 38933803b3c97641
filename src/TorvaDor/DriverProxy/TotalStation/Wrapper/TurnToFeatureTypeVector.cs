/*
 * Exposes a native vector of feature types as an enumerable .NET collection. Count and the indexer
 * forward to size and getitem, which call into NativeBindings and throw any pending native
 * exception. The nested enumerator walks indices from 0 upward, calling the indexer at each step.
 * Disposal deletes the native vector once, only if this wrapper owns it, and then zeroes the
 * handle.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{



public class TurnToFeatureTypeVector : global::System.Collections.Generic.IEnumerable<TurnToFeatureTypeProxy> 
 , global::System.Collections.IEnumerable
 {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native vector. It is cleared before the delete so that a
  /// second Dispose is harmless.
  /// </summary>
  protected bool swigCMemOwn;

  internal TurnToFeatureTypeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(TurnToFeatureTypeVector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }


  ~TurnToFeatureTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::CalibrationBridge.NativeBindings.delete_TurnToFeatureTypeVector(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The indexer does no bounds check of its own; what an invalid index does is decided by the
  /// native call inside getitem.
  /// </summary>
  public TurnToFeatureTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Casts the unsigned native size to int; for example, a size of 3 gives a Count of 3.
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<TurnToFeatureTypeProxy> global::System.Collections.Generic.IEnumerable<TurnToFeatureTypeProxy>.GetEnumerator() {
    return new TurnToFeatureTypeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new TurnToFeatureTypeVectorEnumerator(this);
  }

  /// <summary>
  /// This public method returns the concrete enumerator type, and foreach binds to it directly
  /// instead of going through the interface.
  /// </summary>
  public TurnToFeatureTypeVectorEnumerator GetEnumerator() {
    return new TurnToFeatureTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class TurnToFeatureTypeVectorEnumerator : global::System.Collections.Generic.IEnumerator<TurnToFeatureTypeProxy>, global::System.Collections.IEnumerator
   {
    private TurnToFeatureTypeVector collectionRef;
    /// <summary>
    /// A value of -1 means the enumerator sits before the first element; Reset and Dispose both put
    /// it back there.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Caches the item fetched by MoveNext, so reading Current makes no native call.
    /// </summary>
    private object currentObject;

    public TurnToFeatureTypeVectorEnumerator(TurnToFeatureTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public TurnToFeatureTypeProxy Current {
      get {
        // Current throws before the first MoveNext and whenever the index lies past the vector's
        // present Count.
        if (currentIndex == -1)
          throw new global::System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > collectionRef.Count - 1)
          throw new global::System.InvalidOperationException("Enumeration finished.");
        return (TurnToFeatureTypeProxy)currentObject;
      }
    }

    // IEnumerator.Current
    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    // Type-safe iterator MoveNext
    public bool MoveNext() {
      // Count is read again on every step, so each MoveNext makes a native size call in addition
      // to getitem. Example: with 3 items, successive calls move to 0, 1 and 2, and the fourth
      // call returns false and leaves the index at 2.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    // Type-safe IEnumerator.Reset
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public TurnToFeatureTypeVector() : this(global::CalibrationBridge.NativeBindings.new_TurnToFeatureTypeVector__SWIG_0(), true) {
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public uint size() {
    uint ret = global::CalibrationBridge.NativeBindings.TurnToFeatureTypeVector_size(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public TurnToFeatureTypeProxy getitem(int index) {
    // The native side returns the feature type as an int, which is cast to TurnToFeatureTypeProxy
    // without checking that it is a defined value.
    int ret = global::CalibrationBridge.NativeBindings.TurnToFeatureTypeVector_getitem(swigCPtr, index);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return (TurnToFeatureTypeProxy)ret;
  }

}

}
