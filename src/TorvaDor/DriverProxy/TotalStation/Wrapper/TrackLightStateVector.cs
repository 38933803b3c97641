/*
 * Exposes a native vector of TrackLightStateProxy values to .NET as a read-only enumerable over a
 * native handle. Count and the indexer call size and getitem, and each native call is followed by
 * a check that throws any pending exception. Enumeration walks from index -1 upward through the
 * indexer and caches the element it fetched. Dispose, reached directly or from the finalizer,
 * deletes the native vector only when this wrapper owns it.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class TrackLightStateVector : System.Collections.Generic.IEnumerable<TrackLightStateProxy>, System.Collections.IEnumerable
 {
  /// <summary>
  /// Pairs the native pointer with this wrapper so the wrapper cannot be collected while the handle
  /// is inside a native call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TrackLightStateVector(IntPtr cPtr, bool cMemoryOwn) {
    // Ownership is set before the handle, and Dispose later reads both to decide whether to
    // delete.
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(TrackLightStateVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TrackLightStateVector() {
    Dispose();
  }

  public TrackLightStateProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Converts the unsigned native size to int on each access.
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<TrackLightStateProxy> System.Collections.Generic.IEnumerable<TrackLightStateProxy>.GetEnumerator() {
    return new TrackLightStateVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new TrackLightStateVectorEnumerator(this);
  }

  public TrackLightStateVectorEnumerator GetEnumerator() {
    return new TrackLightStateVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class TrackLightStateVectorEnumerator : System.Collections.Generic.IEnumerator
<TrackLightStateProxy>, System.Collections.IEnumerator
   {
    /// <summary>
    /// The enumerator reads size and elements through this reference each time, so changes to the
    /// native vector show up during enumeration.
    /// </summary>
    private TrackLightStateVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public TrackLightStateVectorEnumerator(TrackLightStateVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public TrackLightStateProxy Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        // With Count 4, an index of 4 or more throws here; an index of -1 is rejected by the check
        // above.
        if (currentIndex > collectionRef.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (TrackLightStateProxy)currentObject;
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
      // Advances only while the next index is below the current size; on false the index and
      // cached element stay as they were.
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
      // Disposing the enumerator only resets its position; it does not free the vector.
      currentIndex = -1;
      currentObject = null;
    }
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        // Ownership is cleared first, so a second Dispose skips the delete even if it runs later
        // from the finalizer.
        CalibrationBridge.NativeBindings.delete_TrackLightStateVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = CalibrationBridge.NativeBindings.TrackLightStateVector_size(swigCPtr);
    // A failure recorded during the native call is taken and thrown here as a managed exception.
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public TrackLightStateProxy getitem(int index) {
    int ret = CalibrationBridge.NativeBindings.TrackLightStateVector_getitem(swigCPtr, index);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return (TrackLightStateProxy)ret;
  }

  /// <summary>
  /// Creates a new native vector and takes ownership of it before checking for a pending exception.
  /// </summary>
  public TrackLightStateVector() : this(CalibrationBridge.NativeBindings.new_TrackLightStateVector(), true) {
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
