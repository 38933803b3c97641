/*
 * Wraps a native vector of working modes behind a handle and exposes it through a count, an
 * indexer and foreach. Each size or getitem call goes through NativeBindings and then checks
 * PendingExceptionState, throwing any error the native side recorded. If the wrapper owns the
 * native memory, Dispose or the finalizer deletes it once and then clears the handle. The nested
 * enumerator reads each item through the indexer, one native fetch per MoveNext.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
  using System;
  using System.Runtime.InteropServices;

public class WorkingModeVector : global::System.Collections.Generic.IEnumerable<WorkingModeProxy> , global::System.Collections.IEnumerable {
  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native vector; when it is false, Dispose only
  /// drops the handle.
  /// </summary>
  internal WorkingModeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native calls can receive null instead of failing on a
  /// member access.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(WorkingModeVector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~WorkingModeVector() {
    Dispose();
  }

  public WorkingModeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }
  public virtual void Dispose() {
    // Locking on the instance keeps two concurrent Dispose calls from both deleting the native
    // vector.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so no later call can delete the same memory
          // again.
          swigCMemOwn = false;
          global::CalibrationBridge.NativeBindings.CSharp_delete_WorkingModeVector(swigCPtr);
        }
        // The handle is zeroed whether or not it was owned, so later Dispose calls skip the whole
        // block.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  global::System.Collections.Generic.IEnumerator<WorkingModeProxy> global::System.Collections.Generic.IEnumerable<WorkingModeProxy>.GetEnumerator() {
    return new WorkingModeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new WorkingModeVectorEnumerator(this);
  }

  /// <summary>
  /// This public overload returns the concrete enumerator type, which foreach binds to directly.
  /// </summary>
  public WorkingModeVectorEnumerator GetEnumerator() {
    return new WorkingModeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class WorkingModeVectorEnumerator : global::System.Collections.Generic.IEnumerator<WorkingModeProxy>
    , global::System.Collections.IEnumerator
    
  {
    private WorkingModeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public WorkingModeVectorEnumerator(WorkingModeVector collection) {
      collectionRef = collection;
      // -1 means before the first item; Current throws until MoveNext has succeeded.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public WorkingModeProxy Current {
      get {
        if (currentIndex == -1)
          throw new global::System.InvalidOperationException("Enumeration not started.");
        // Checked against the live Count, so Current throws if the vector has become shorter than
        // the current index.
        if (currentIndex > collectionRef.Count - 1)
          throw new global::System.InvalidOperationException("Enumeration finished.");
        
        return (WorkingModeProxy)currentObject;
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
      // Example with 3 items: the index moves -1, 0, 1, 2. At index 2 the test 3 < 3 is false, so
      // the index stays at 2 and MoveNext returns false.
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // The item is fetched once here and cached, so repeated reads of Current do not call
        // native code.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    public void Dispose() {
      // Only resets the enumerator state, the same as Reset; the vector itself is left alone.
      currentIndex = -1;
      currentObject = null;
    }
  }

  /// <summary>
  /// Allocates a native vector that this wrapper owns, then throws if the native constructor
  /// recorded an error.
  /// </summary>
  public WorkingModeVector() : this(global::CalibrationBridge.NativeBindings.CSharp_new_WorkingModeVector(), true) {
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public uint size() {
    uint ret = global::CalibrationBridge.NativeBindings.CSharp_WorkingModeVector_size(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public WorkingModeProxy getitem(int index) {
    // The native value is cast to WorkingModeProxy, and any error recorded during the call is
    // thrown instead of returning that value.
    WorkingModeProxy ret = (WorkingModeProxy)global::CalibrationBridge.NativeBindings.CSharp_WorkingModeVector_getitem(swigCPtr, index);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

}

}
