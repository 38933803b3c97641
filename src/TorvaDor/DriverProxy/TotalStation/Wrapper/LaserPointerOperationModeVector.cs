/*
 * Wraps a native vector of LaserPointerOperationModeProxy values and offers read-only indexing, a
 * count and foreach support. The wrapper holds only the native pointer. size and getitem are its
 * only native accessors, and each checks for a pending native exception and throws it. The
 * enumerator calls these accessors lazily, one item per step. Dispose frees the vector only when
 * this wrapper owns it, and the finalizer runs the same Dispose.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using CalibrationBridge;

public class LaserPointerOperationModeVector : IEnumerable<LaserPointerOperationModeProxy>  {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag. When false, the native vector belongs to someone else and Dispose only drops
  /// the pointer.
  /// </summary>
  protected bool swigCMemOwn;

  internal LaserPointerOperationModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(LaserPointerOperationModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LaserPointerOperationModeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Repeated Dispose calls pass this check only once, because the pointer is zeroed inside it.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_LaserPointerOperationModeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even on an already disposed wrapper, so the finalizer is skipped once Dispose has
      // been called explicitly.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Read-only. There is no setter, so elements cannot be changed through this wrapper.
  /// </summary>
  public LaserPointerOperationModeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Converts the native unsigned size to int for the IEnumerable-style Count.
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<LaserPointerOperationModeProxy> System.Collections.Generic.IEnumerable<LaserPointerOperationModeProxy>.GetEnumerator() {
    return new LaserPointerOperationModeVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new LaserPointerOperationModeVectorEnumerator(this);
  }

  /// <summary>
  /// foreach uses this concretely typed overload. The two explicit interface versions return the
  /// same kind of enumerator.
  /// </summary>
  public LaserPointerOperationModeVectorEnumerator GetEnumerator() {
    return new LaserPointerOperationModeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class LaserPointerOperationModeVectorEnumerator : System.Collections.Generic.IEnumerator<LaserPointerOperationModeProxy>, System.Collections.IEnumerator 
  {
    private LaserPointerOperationModeVector collectionRef;
    /// <summary>
    /// Position of the cached item. It starts at -1, before the first element.
    /// </summary>
    private int currentIndex;
    private object currentObject;

public LaserPointerOperationModeVectorEnumerator(LaserPointerOperationModeVector collection)     {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

public LaserPointerOperationModeProxy Current     {
      get {
        if (currentIndex == -1)

          throw new System.InvalidOperationException("Enumeration not started.");

        // Count is fetched again, so an enumerator whose vector shrank below its position throws
        // instead of returning a stale item.
        if (currentIndex > collectionRef.Count - 1)

          throw new System.InvalidOperationException("Enumeration finished.");

        return (LaserPointerOperationModeProxy)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // The size is read once per call. With size 1, the first call moves the index to 0 and every
      // later call returns false.
      bool moveOkay = (currentIndex+1 < size) && (size != 0);
      if (moveOkay) {
        currentIndex++;
        // Reading through the indexer means each step costs one native getitem call.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Resets the position like Reset does. The vector itself stays alive and usable.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }
  public uint size() {
    // Every size read is a native call and can throw a pending native exception.
    uint ret = NativeBindings.LaserPointerOperationModeVector_size(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public LaserPointerOperationModeProxy getitem(int index) {
    // Out-of-range handling is left to native code. Its error is thrown here through the
    // pending-exception check.
    int ret = NativeBindings.LaserPointerOperationModeVector_getitem(swigCPtr, index);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return (LaserPointerOperationModeProxy)ret;
  }

  /// <summary>
  /// Creates a fresh native vector and passes ownership true, so Dispose will free it.
  /// </summary>
  public LaserPointerOperationModeVector() : this(NativeBindings.new_LaserPointerOperationModeVector(), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
