/*
 * Presents a native vector of green high-power laser mode values as a read-only managed collection
 * that can be indexed and enumerated. Count and the indexer call NativeBindings functions on the
 * stored handle. After each call, any exception the native side left pending is rethrown. Each
 * element comes back as an int and is cast to GreenHighPowerLaserModeProxy. Disposal deletes the
 * native vector only when this wrapper owns it, and the nested enumerator reads positions in order
 * using the live count.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class GreenHighPowerLaserModeVector : IEnumerable<GreenHighPowerLaserModeProxy>, IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes an existing native pointer as is; the ownership flag decides whether Dispose will delete
  /// it.
  /// </summary>
  internal GreenHighPowerLaserModeVector(IntPtr cPtr, bool cMemoryOwn) {
    this.swigCMemOwn = cMemoryOwn;
    this.swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null wrappers are passed to native calls as a zero handle rather than causing an exception
  /// here.
  /// </summary>
  internal static HandleRef GetHandle(GreenHighPowerLaserModeVector obj) {
    return (obj == null ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
  }

  ~GreenHighPowerLaserModeVector() {
    this.Dispose();
  }

  public virtual void Dispose() {
    lock (this) {
      // The flag is cleared before deleting, so calling Dispose again, or the finalizer after it,
      // does not delete the same native vector twice.
      if (this.swigCPtr.Handle != IntPtr.Zero && this.swigCMemOwn) {
        this.swigCMemOwn = false;
        global::CalibrationBridge.NativeBindings.delete_GreenHighPowerLaserModeVector(this.swigCPtr);
      }
      // After disposal the handle is zero, and GC.SuppressFinalize keeps the finalizer from
      // running again.
      this.swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The indexer has no setter; reading goes through getitem and one native call per access.
  /// </summary>
  public GreenHighPowerLaserModeProxy this[int index] => this.getitem(index);

  public int Count => (int) this.size();

  System.Collections.Generic.IEnumerator<GreenHighPowerLaserModeProxy> IEnumerable<GreenHighPowerLaserModeProxy>.GetEnumerator() {
    return new GreenHighPowerLaserModeVector.GreenHighPowerLaserModeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new GreenHighPowerLaserModeVector.GreenHighPowerLaserModeVectorEnumerator(this);
  }

  public GreenHighPowerLaserModeVector.GreenHighPowerLaserModeVectorEnumerator GetEnumerator() {
    return new GreenHighPowerLaserModeVector.GreenHighPowerLaserModeVectorEnumerator(this);
  }

  public uint size() {
    uint num = global::CalibrationBridge.NativeBindings.GreenHighPowerLaserModeVector_size(this.swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return num;
  }

  public GreenHighPowerLaserModeProxy getitem(int index) {
    // The pending-exception check runs before the int is cast, so a native failure throws instead
    // of returning a converted value.
    int num = global::CalibrationBridge.NativeBindings.GreenHighPowerLaserModeVector_getitem(this.swigCPtr, index);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    // The cast applies to any int the native side returns; no check is made here that it matches a
    // defined mode.
    return (GreenHighPowerLaserModeProxy) num;
  }

  /// <summary>
  /// Creates a new empty native vector owned by this wrapper.
  /// </summary>
  public GreenHighPowerLaserModeVector() : this(global::CalibrationBridge.NativeBindings.new_GreenHighPowerLaserModeVector(), true) {
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Reads elements by index through the indexer and holds only the current position and the last
  /// value read.
  /// </summary>
  public sealed class GreenHighPowerLaserModeVectorEnumerator : System.Collections.Generic.IEnumerator<GreenHighPowerLaserModeProxy>, IDisposable, IEnumerator {
    private GreenHighPowerLaserModeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public GreenHighPowerLaserModeVectorEnumerator(GreenHighPowerLaserModeVector collection) {
      this.collectionRef = collection;
      this.currentIndex = -1;
      this.currentObject = null;
    }

    public GreenHighPowerLaserModeProxy Current {
      get {
        if (this.currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Uses the live Count, so shrinking the vector during enumeration makes Current report the
        // enumeration as finished.
        if (this.currentIndex > this.collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (GreenHighPowerLaserModeProxy) this.currentObject;
      }
    }

    object IEnumerator.Current => this.Current;

    public bool MoveNext() {
      int count = this.collectionRef.Count;
      // Continues while the next index is below the count read on this call; for example, with 3
      // elements it yields indices 0, 1 and 2, then returns false without moving.
      int num = this.currentIndex + 1 < count ? 1 : 0;
      if (num != 0) {
        ++this.currentIndex;
        this.currentObject = this.collectionRef[this.currentIndex];
      }
      return num != 0;
    }

    public void Reset() {
      this.currentIndex = -1;
      // Puts the enumerator back before the first element; the next MoveNext starts again at index
      // 0.
      this.currentObject = null;
    }

    public void Dispose() {
      this.currentIndex = -1;
      this.currentObject = null;
    }
  }
}

}
