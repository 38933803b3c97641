/*
 * Presents a native vector of TiltStateProxy values as a read-only enumerable backed by a handle
 * to native memory. Reads go through size and getitem, which call CalibrationBridge.NativeBindings
 * and throw any pending exception right after the call. The nested enumerator keeps an index
 * starting at -1 and fetches each element through the indexer. Dispose releases the native vector
 * only if this wrapper owns it, and the finalizer also routes to Dispose.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class TiltStateVector : System.Collections.Generic.IEnumerable<TiltStateProxy>, System.Collections.IEnumerable
 {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native vector; wrappers made with false leave it to its
  /// owner.
  /// </summary>
  protected bool swigCMemOwn;

  internal TiltStateVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(TiltStateVector obj) {
    // A null argument becomes a zero handle rather than a null reference.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TiltStateVector() {
    Dispose();
  }

  public TiltStateProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Each read is a fresh native call, so looping on Count costs one call per check.
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<TiltStateProxy> System.Collections.Generic.IEnumerable<TiltStateProxy>.GetEnumerator() {
    return new TiltStateVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new TiltStateVectorEnumerator(this);
  }

  public TiltStateVectorEnumerator GetEnumerator() {
    return new TiltStateVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class TiltStateVectorEnumerator : System.Collections.Generic.IEnumerator<TiltStateProxy>
, System.Collections.IEnumerator
   {
    private TiltStateVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Caches the element from the last successful MoveNext; Current returns this cached value
    /// rather than calling native code again.
    /// </summary>
    private object currentObject;

    public TiltStateVectorEnumerator(TiltStateVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public TiltStateProxy Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        // Guards against an index past the last element if the native size dropped after the
        // element was fetched.
        if (currentIndex > collectionRef.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (TiltStateProxy)currentObject;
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
      // On an empty vector, size is 0 and the condition fails on the first call, so a foreach body
      // never runs.
      bool moveOkay = (currentIndex+1 < size) && (size != 0);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      // Returns to the before-first state, so the next MoveNext fetches index 0 again.
      currentIndex = -1;
      currentObject = null;
   }

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public virtual void Dispose() {
    lock(this) {
      // The delete runs only for a non-zero handle that this wrapper owns; the handle is zeroed
      // afterward in every case.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CalibrationBridge.NativeBindings.delete_TiltStateVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = CalibrationBridge.NativeBindings.TiltStateVector_size(swigCPtr);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public TiltStateProxy getitem(int index) {
    // The native side returns the element as an int, which is cast to TiltStateProxy after the
    // pending-exception check.
    int ret = CalibrationBridge.NativeBindings.TiltStateVector_getitem(swigCPtr, index);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return (TiltStateProxy)ret;
  }

  public TiltStateVector() : this(CalibrationBridge.NativeBindings.new_TiltStateVector(), true) {
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
