namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class ISatelliteVector : IEnumerable<ISatelliteProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ISatelliteVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISatelliteVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISatelliteVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ISatelliteVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public ISatelliteProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.ISatelliteVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public ISatelliteProxy getitem(int index) {
    IntPtr cPtr = NativeBridge.ISatelliteVector_getitem(swigCPtr, index);
    ISatelliteProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public ISatelliteVectorEnumerator GetEnumerator() {
    return new ISatelliteVectorEnumerator(this);
  }

  IEnumerator<ISatelliteProxy> IEnumerable<ISatelliteProxy>.GetEnumerator() {
    return new ISatelliteVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new ISatelliteVectorEnumerator(this);
  }

  public sealed class ISatelliteVectorEnumerator : IEnumerator<ISatelliteProxy> {
    private ISatelliteVector _collection;
    private int _index;

    public ISatelliteVectorEnumerator(ISatelliteVector collection) {
      _collection = collection;
      _index = -1;
    }

    public ISatelliteProxy Current {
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
