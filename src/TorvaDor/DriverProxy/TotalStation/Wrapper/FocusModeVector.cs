/*
 * Exposes a native vector of focus mode values to managed code as a read-only, indexable,
 * enumerable collection. Each read calls a NativeBindings function on the stored handle and then
 * rethrows any exception the native side left pending. The native int at each position is cast to
 * FocusModeProxy. The wrapper deletes the native vector on Dispose only when it owns it. The
 * nested enumerator steps through positions by index using the live count.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

public class FocusModeVector : IEnumerable<TorvaDor.DriverProxy.Common.Wrapper.FocusModeProxy>, IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Stores the native pointer and whether this wrapper is responsible for deleting it; no
  /// validation of the pointer happens here.
  /// </summary>
  internal FocusModeVector(IntPtr cPtr, bool cMemoryOwn) {
    this.swigCMemOwn = cMemoryOwn;
    this.swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(FocusModeVector obj) {
    return (obj == null ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
  }

  ~FocusModeVector() {
    this.Dispose();
  }

  public virtual void Dispose() {
    lock (this) {
      // Deletes at most once: the ownership flag is cleared before the native delete, and the
      // handle is zeroed afterwards regardless of ownership.
      if (this.swigCPtr.Handle != IntPtr.Zero && this.swigCMemOwn) {
        this.swigCMemOwn = false;
        global::CalibrationBridge.NativeBindings.delete_FocusModeVector(this.swigCPtr);
      }
      this.swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Read-only indexer; elements can only be read through this wrapper, not set.
  /// </summary>
  public TorvaDor.DriverProxy.Common.Wrapper.FocusModeProxy this[int index] => this.getitem(index);

  public int Count => (int) this.size();

  IEnumerator<TorvaDor.DriverProxy.Common.Wrapper.FocusModeProxy> IEnumerable<TorvaDor.DriverProxy.Common.Wrapper.FocusModeProxy>.GetEnumerator() {
    return new FocusModeVector.FocusModeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new FocusModeVector.FocusModeVectorEnumerator(this);
  }

  public FocusModeVector.FocusModeVectorEnumerator GetEnumerator() {
    return new FocusModeVector.FocusModeVectorEnumerator(this);
  }

  public uint size() {
    uint num = global::CalibrationBridge.NativeBindings.FocusModeVector_size(this.swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return num;
  }

  public TorvaDor.DriverProxy.Common.Wrapper.FocusModeProxy getitem(int index) {
    // The native side returns the element as an int, which is checked for a pending exception
    // before the cast.
    int num = global::CalibrationBridge.NativeBindings.FocusModeVector_getitem(this.swigCPtr, index);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    // The cast applies to whatever int comes back, so no range check on the value is made here.
    return (TorvaDor.DriverProxy.Common.Wrapper.FocusModeProxy) num;
  }

  /// <summary>
  /// Creates an empty native vector that this wrapper owns.
  /// </summary>
  public FocusModeVector() : this(global::CalibrationBridge.NativeBindings.new_FocusModeVector(), true) {
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Enumerates by position, reading Count again on each step instead of keeping the starting size.
  /// </summary>
  public sealed class FocusModeVectorEnumerator : IEnumerator<TorvaDor.DriverProxy.Common.Wrapper.FocusModeProxy>, IDisposable, IEnumerator {
    private FocusModeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public FocusModeVectorEnumerator(FocusModeVector collection) {
      this.collectionRef = collection;
      this.currentIndex = -1;
      this.currentObject = null;
    }

    public TorvaDor.DriverProxy.Common.Wrapper.FocusModeProxy Current {
      get {
        if (this.currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Compares against the live Count, so if the vector shrinks after a read, Current can
        // report the enumeration as finished.
        if (this.currentIndex > this.collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (TorvaDor.DriverProxy.Common.Wrapper.FocusModeProxy) this.currentObject;
      }
    }

    object IEnumerator.Current => this.Current;

    public bool MoveNext() {
      int count = this.collectionRef.Count;
      // Advances while the next index is below the current count; with 2 elements MoveNext returns
      // true twice, then false, and the index stays at 1.
      int num = this.currentIndex + 1 < count ? 1 : 0;
      if (num != 0) {
        ++this.currentIndex;
        this.currentObject = this.collectionRef[this.currentIndex];
      }
      return num != 0;
    }

    public void Reset() {
      this.currentIndex = -1;
      this.currentObject = null;
    }

    public void Dispose() {
      this.currentIndex = -1;
      this.currentObject = null;
    }
  }
}

}
