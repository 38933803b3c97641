using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
public class ServoFocusParameterTypeVector : IEnumerable<ServoFocusParameterTypeProxy>, IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ServoFocusParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    this.swigCMemOwn = cMemoryOwn;
    this.swigCPtr = new HandleRef(this, cPtr);
  }
  internal static HandleRef GetHandle(ServoFocusParameterTypeVector obj) {
    return (obj == null ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
  }

  ~ServoFocusParameterTypeVector() {
    this.Dispose();
  }
  public virtual void Dispose() {
    lock (this) {
      if (this.swigCPtr.Handle != IntPtr.Zero && this.swigCMemOwn) {
        this.swigCMemOwn = false;
        global::CalibrationBridge.NativeBindings.delete_ServoFocusParameterTypeVector(this.swigCPtr);
      }
      this.swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public ServoFocusParameterTypeProxy this[int index] => this.getitem(index);

  public int Count => (int) this.size();

  System.Collections.Generic.IEnumerator<ServoFocusParameterTypeProxy> IEnumerable<ServoFocusParameterTypeProxy>.GetEnumerator() {
    return new ServoFocusParameterTypeVector.ServoFocusParameterTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new ServoFocusParameterTypeVector.ServoFocusParameterTypeVectorEnumerator(this);
  }

  public ServoFocusParameterTypeVector.ServoFocusParameterTypeVectorEnumerator GetEnumerator() {
    return new ServoFocusParameterTypeVector.ServoFocusParameterTypeVectorEnumerator(this);
  }

  public uint size() {
    uint num = global::CalibrationBridge.NativeBindings.ServoFocusParameterTypeVector_size(this.swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return num;
  }

  public ServoFocusParameterTypeProxy getitem(int index) {
    int num = global::CalibrationBridge.NativeBindings.ServoFocusParameterTypeVector_getitem(this.swigCPtr, index);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    // The native call yields a plain int, which the cast converts without checking its range.
    return (ServoFocusParameterTypeProxy) num;
  }

  public ServoFocusParameterTypeVector() : this(global::CalibrationBridge.NativeBindings.new_ServoFocusParameterTypeVector(), true) {
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException)
      throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }
  public sealed class ServoFocusParameterTypeVectorEnumerator : System.Collections.Generic.IEnumerator<ServoFocusParameterTypeProxy>, IDisposable, IEnumerator {
    private ServoFocusParameterTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public ServoFocusParameterTypeVectorEnumerator(ServoFocusParameterTypeVector collection) {
      this.collectionRef = collection;
      this.currentIndex = -1;
      this.currentObject = null;
    }

    public ServoFocusParameterTypeProxy Current {
      get {
        if (this.currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Once MoveNext has returned false the index remains on the last element, so Current still
        // returns it here. On an empty list the index stays -1 and the first check throws.
        if (this.currentIndex > this.collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (ServoFocusParameterTypeProxy) this.currentObject;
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
