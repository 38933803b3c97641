/*
 * Wraps a native vector of TrackingModeProxy values as a read-only enumerable. Count and the
 * indexer forward to size and getitem, which call CalibrationBridge.NativeBindings and then throw
 * any pending exception. The nested enumerator moves an index from -1 through Count-1, fetching
 * each element by index. Dispose frees native memory only for an owning wrapper, and the finalizer
 * calls the same Dispose.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class TrackingModeVector : System.Collections.Generic.IEnumerable<TrackingModeProxy>, System.Collections.IEnumerable
 {
  private HandleRef swigCPtr;
  /// <summary>
  /// True for vectors created by the public constructor; a wrapper built from a borrowed pointer
  /// passes false and never deletes it.
  /// </summary>
  protected bool swigCMemOwn;

  internal TrackingModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(TrackingModeVector obj) {
    // Native calls receive a zero handle for a null wrapper instead of a null reference exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TrackingModeVector() {
    Dispose();
  }

  public TrackingModeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<TrackingModeProxy> System.Collections.Generic.IEnumerable<TrackingModeProxy>.GetEnumerator() {
    return new TrackingModeVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new TrackingModeVectorEnumerator(this);
  }

  public TrackingModeVectorEnumerator GetEnumerator() {
    return new TrackingModeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class TrackingModeVectorEnumerator : System.Collections.Generic.IEnumerator<TrackingModeProxy>
, System.Collections.IEnumerator
   {
    private TrackingModeVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Holds the element from the last successful MoveNext and is cleared on Reset and Dispose.
    /// </summary>
    private object currentObject;

    public TrackingModeVectorEnumerator(TrackingModeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public TrackingModeProxy Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        // Current checks the live size, so an element cached before the vector shrank is rejected
        // rather than returned.
        if (currentIndex > collectionRef.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (TrackingModeProxy)currentObject;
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
      // Worked example: with size 2, the index moves -1 to 0 to 1, then 1+1 < 2 fails and the
      // enumerator stops.
      bool moveOkay = (currentIndex+1 < size) && (size != 0);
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

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public virtual void Dispose() {
    lock(this) {
      // The delete runs once at most, because ownership is cleared before it and the handle is
      // zeroed after it.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CalibrationBridge.NativeBindings.delete_TrackingModeVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // Suppressing finalization stops the finalizer from calling Dispose again after an explicit
      // call.
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = CalibrationBridge.NativeBindings.TrackingModeVector_size(swigCPtr);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public TrackingModeProxy getitem(int index) {
    // The element comes back from native code as an int and is cast to TrackingModeProxy.
    int ret = CalibrationBridge.NativeBindings.TrackingModeVector_getitem(swigCPtr, index);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return (TrackingModeProxy)ret;
  }

  public TrackingModeVector() : this(CalibrationBridge.NativeBindings.new_TrackingModeVector(), true) {
    // Throws only after the native vector has been created and wrapped with ownership true.
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
