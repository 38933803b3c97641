/*
 * Wraps a native vector of laser-state values behind a read-only indexer, a Count and an
 * enumerator. Every read is a native binding call on the handle held in swigCPtr, followed by a
 * check that rethrows any exception the binding layer left pending. The wrapper deletes the native
 * vector on Dispose or finalization only while swigCMemOwn is set; the public constructor sets it,
 * and the internal one takes it from its caller. The nested enumerator steps through indices via
 * the indexer, so each step is a fresh native call.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;

public class GreenHighPowerLaserStateVector : global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerable<GreenHighPowerLaserStateProxy>
 {
  /// <summary>
  /// Native handle; HandleRef keeps this wrapper reachable while a native call uses it, and it is
  /// replaced by a zero handle once disposed.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native vector; cleared before the delete so a second
  /// Dispose cannot delete it again.
  /// </summary>
  protected bool swigCMemOwn;

  internal GreenHighPowerLaserStateVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(GreenHighPowerLaserStateVector obj) {
    // A null wrapper maps to a zero handle, so callers can pass it to native calls without their
    // own null check.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~GreenHighPowerLaserStateVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means already disposed, so a repeat call only suppresses finalization again.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          global::CalibrationBridge.NativeBindings.delete_GreenHighPowerLaserStateVector(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public GreenHighPowerLaserStateProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Count asks the native side on every read; nothing is cached.
      return (int)Size();
    }
  }

  global::System.Collections.Generic.IEnumerator<GreenHighPowerLaserStateProxy> global::System.Collections.Generic.IEnumerable<GreenHighPowerLaserStateProxy>.GetEnumerator() {
    return new GreenHighPowerLaserStateVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new GreenHighPowerLaserStateVectorEnumerator(this);
  }

  public GreenHighPowerLaserStateVectorEnumerator GetEnumerator() {
    return new GreenHighPowerLaserStateVectorEnumerator(this);
  }

  public uint Size() {
    uint ret = global::CalibrationBridge.NativeBindings.GreenHighPowerLaserStateVector_size(swigCPtr);
    // A failing native call records a pending exception in the binding layer; checking right after
    // the call turns it into a managed throw here.
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public GreenHighPowerLaserStateProxy getitem(int index) {
    int ret = global::CalibrationBridge.NativeBindings.GreenHighPowerLaserStateVector_getitem(swigCPtr, index);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    // The native value arrives as an int and is cast straight to the enum type, with no check that
    // it names a defined member.
    return (GreenHighPowerLaserStateProxy)ret;
  }

  /// <summary>
  /// Creates an empty native vector that this wrapper owns and will delete.
  /// </summary>
  public GreenHighPowerLaserStateVector() : this(global::CalibrationBridge.NativeBindings.new_GreenHighPowerLaserStateVector(), true) {
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  // Type-safe enumerator
  public sealed class GreenHighPowerLaserStateVectorEnumerator : global::System.Collections.Generic.IEnumerator<GreenHighPowerLaserStateProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
 {
    private GreenHighPowerLaserStateVector collectionRef;
    private int currentIndex;
    private object currentObject;
    public GreenHighPowerLaserStateVectorEnumerator(GreenHighPowerLaserStateVector collection) {
      collectionRef = collection;
      // -1 means before the first element; MoveNext must succeed once before Current is valid.
      currentIndex = -1;
      currentObject = null;
    }
    public GreenHighPowerLaserStateProxy Current {
      get {
        if (currentIndex == -1)
          throw new global::System.InvalidOperationException("Enumeration not started.");
        // Compared against the live Count, so this fires only if the vector has shrunk below the
        // current position.
        if (currentIndex > collectionRef.Count - 1)
          throw new global::System.InvalidOperationException("Enumeration finished.");
        return (GreenHighPowerLaserStateProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Example: with 3 items, successive calls move currentIndex from -1 to 0, 1 and 2 and return
      // true, and the fourth call returns false, leaving the index at 2.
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

    public void Dispose() {
      // Only resets the position; the enumerator holds no native resource of its own.
      currentIndex = -1;
      currentObject = null;
    }
  }

}

}
