namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class DoubleVector : IEnumerable<double>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DoubleVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DoubleVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DoubleVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_DoubleVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public double this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.DoubleVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public double getitem(int index) {
    double ret = NativeBridge.DoubleVector_getitem(swigCPtr, index);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public DoubleVectorEnumerator GetEnumerator() {
    return new DoubleVectorEnumerator(this);
  }

  IEnumerator<double> IEnumerable<double>.GetEnumerator() {
    return new DoubleVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new DoubleVectorEnumerator(this);
  }

  public sealed class DoubleVectorEnumerator : IEnumerator<double> {
    private DoubleVector _collection;
    private int _index;

    public DoubleVectorEnumerator(DoubleVector collection) {
      _collection = collection;
      _index = -1;
    }

    public double Current {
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
