using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
public class MeasurementTypeVector : IEnumerable<MeasurementTypeProxy>, IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MeasurementTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    this.swigCMemOwn = cMemoryOwn;
    this.swigCPtr = new HandleRef(this, cPtr);
  }
  internal static HandleRef GetHandle(MeasurementTypeVector obj) {
    return (obj == null ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
  }

  ~MeasurementTypeVector() {
    this.Dispose();
  }
  public virtual void Dispose() {
    lock (this) {
      if (this.swigCPtr.Handle != IntPtr.Zero && this.swigCMemOwn) {
        this.swigCMemOwn = false;
        global::CalibrationBridge.NativeBindings.delete_MeasurementTypeVector(this.swigCPtr);
      }
      this.swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public MeasurementTypeProxy this[int index] => this.getitem(index);

  public int Count => (int) this.size();

  System.Collections.Generic.IEnumerator<MeasurementTypeProxy> IEnumerable<MeasurementTypeProxy>.GetEnumerator() {
    return new MeasurementTypeVector.MeasurementTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new MeasurementTypeVector.MeasurementTypeVectorEnumerator(this);
  }

  public MeasurementTypeVector.MeasurementTypeVectorEnumerator GetEnumerator() {
    return new MeasurementTypeVector.MeasurementTypeVectorEnumerator(this);
  }

  public uint size() {
    uint num = global::CalibrationBridge.NativeBindings.MeasurementTypeVector_size(this.swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return num;
  }

  public MeasurementTypeProxy getitem(int index) {
    int num = global::CalibrationBridge.NativeBindings.MeasurementTypeVector_getitem(this.swigCPtr, index);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    // The native call yields a plain int, which the cast converts without checking its range.
    return (MeasurementTypeProxy) num;
  }

  public MeasurementTypeVector() : this(global::CalibrationBridge.NativeBindings.new_MeasurementTypeVector(), true) {
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }
  public sealed class MeasurementTypeVectorEnumerator : System.Collections.Generic.IEnumerator<MeasurementTypeProxy>, IDisposable, IEnumerator {
    private MeasurementTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public MeasurementTypeVectorEnumerator(MeasurementTypeVector collection) {
      this.collectionRef = collection;
      this.currentIndex = -1;
      this.currentObject = null;
    }

    public MeasurementTypeProxy Current {
      get {
        if (this.currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Once MoveNext has returned false the index remains on the last element, so Current still
        // returns it here. On an empty list the index stays -1 and the first check throws.
        if (this.currentIndex > this.collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (MeasurementTypeProxy) this.currentObject;
      }
    }

    object IEnumerator.Current => this.Current;

    public bool MoveNext() {
      int count = this.collectionRef.Count;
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
