/*
 * Wraps a native vector of TargetAimingParameterTypeProxy values, reached through a HandleRef, as
 * a read-only .NET sequence. Count and the indexer go straight to the native size and getitem
 * calls, and each of those checks NativeBindings.PendingExceptionState and rethrows any pending
 * native error. The nested enumerator walks indices from 0 to Count-1 through the indexer. Dispose
 * deletes the native vector only when this wrapper owns it, and the finalizer calls Dispose.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class TargetAimingParameterTypeVector : global::System.Collections.Generic.IEnumerable<TargetAimingParameterTypeProxy>, global::System.Collections.IEnumerable
    {
  /// <summary>
  /// Native pointer held in a HandleRef so that this wrapper stays reachable while a native call is
  /// using it; Dispose resets it to IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native vector. Dispose clears it before calling
  /// delete, so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal TargetAimingParameterTypeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle rather than throwing, so native calls receive a null
  /// pointer.
  /// </summary>
  internal static HandleRef getCPtr(TargetAimingParameterTypeVector obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~TargetAimingParameterTypeVector() {
    Dispose();
  }

  /// <summary>
  /// Locks the wrapper so that an explicit Dispose and the finalizer cannot both delete. A second
  /// call finds the handle already zero and only suppresses finalization again. A non-owning
  /// wrapper just drops its pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_TargetAimingParameterTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Read-only. Every read goes through getitem to native code, and no bounds check is made here.
  /// </summary>
  public TargetAimingParameterTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// Narrows the native uint size to int. Each read is a native call.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<TargetAimingParameterTypeProxy> global::System.Collections.Generic.IEnumerable<TargetAimingParameterTypeProxy>.GetEnumerator() {
    return new TargetAimingParameterTypeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new TargetAimingParameterTypeVectorEnumerator(this);
  }

  /// <summary>
  /// The public method returns the concrete enumerator type, so foreach binds to it rather than to
  /// the interface versions.
  /// </summary>
  public TargetAimingParameterTypeVectorEnumerator GetEnumerator() {
    return new TargetAimingParameterTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class TargetAimingParameterTypeVectorEnumerator : global::System.Collections.Generic.IEnumerator<TargetAimingParameterTypeProxy>, global::System.Collections.IEnumerator {
    private TargetAimingParameterTypeVector collectionRef;
    /// <summary>
    /// Starts at -1, meaning "before the first element". MoveNext advances it by one.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Holds the item fetched by the last successful MoveNext. Current returns this cached value
    /// and does not re-read the vector.
    /// </summary>
    private object currentObject;

    public TargetAimingParameterTypeVectorEnumerator(TargetAimingParameterTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public TargetAimingParameterTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new global::System.InvalidOperationException("Enumeration not started.");
        // Count is read again here, so if the vector has shrunk below the current position,
        // Current throws instead of returning a stale item.
        if (currentIndex > collectionRef.Count - 1)
          throw new global::System.InvalidOperationException("Enumeration finished.");
        return (TargetAimingParameterTypeProxy)currentObject;
      }
    }

    // IEnumerator.Current
    global::System.Object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    // Type-safe iterator MoveNext
    public bool MoveNext() {
      int size = collectionRef.Count;
      // With a size of 2, the index goes from -1 to 0 (true), then from 0 to 1 (true), then the
      // test 2 < 2 fails and the enumerator stays at 1. An empty vector returns false at once.
      bool moveOkay = (currentIndex+1 < size) && (size > 0);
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

    /// <summary>
    /// Clears the same state as Reset, so the enumerator can be used again. The vector itself is
    /// left untouched.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public uint size() {
    uint ret = NativeBindings.TargetAimingParameterTypeVector_size(swigCPtr);
    // A native failure is recorded as a pending exception rather than thrown across the boundary.
    // The check after the call turns it into a managed exception, so the return value is used only
    // when no error occurred.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public TargetAimingParameterTypeProxy getitem(int index) {
    TargetAimingParameterTypeProxy ret = (TargetAimingParameterTypeProxy)NativeBindings.TargetAimingParameterTypeVector_getitem(swigCPtr, index);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Creates an empty native vector that this wrapper owns, and throws if the native constructor
  /// reported an error.
  /// </summary>
  public TargetAimingParameterTypeVector() : this(NativeBindings.new_TargetAimingParameterTypeVector(), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
