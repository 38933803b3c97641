namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class MeasurementMethodVector : IEnumerable<MeasurementMethodProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MeasurementMethodVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MeasurementMethodVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MeasurementMethodVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_MeasurementMethodVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public MeasurementMethodProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.MeasurementMethodVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public MeasurementMethodProxy getitem(int index) {
    MeasurementMethodProxy ret = (MeasurementMethodProxy)NativeBridge.MeasurementMethodVector_getitem(swigCPtr, index);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public MeasurementMethodVectorEnumerator GetEnumerator() {
    return new MeasurementMethodVectorEnumerator(this);
  }

  IEnumerator<MeasurementMethodProxy> IEnumerable<MeasurementMethodProxy>.GetEnumerator() {
    return new MeasurementMethodVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new MeasurementMethodVectorEnumerator(this);
  }

  public sealed class MeasurementMethodVectorEnumerator : IEnumerator<MeasurementMethodProxy> {
    private MeasurementMethodVector _collection;
    private int _index;

    public MeasurementMethodVectorEnumerator(MeasurementMethodVector collection) {
      _collection = collection;
      _index = -1;
    }

    public MeasurementMethodProxy Current {
      get { return _collection[_index]; }
    }

    object IEnumerator.Current {
      get { return Current; }
    }

    public bool MoveNext() {
      if (_index + 1 >= _collection.Count) return false;
      _index++;
      return true;
    }

    public void Reset() {
      _index = -1;
    }

    public void Dispose() {
    }
  }

}

}
