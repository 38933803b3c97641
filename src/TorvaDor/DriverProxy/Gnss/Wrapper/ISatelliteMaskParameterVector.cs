namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class ISatelliteMaskParameterVector : IEnumerable<ISatelliteMaskParameterProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ISatelliteMaskParameterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISatelliteMaskParameterVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISatelliteMaskParameterVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ISatelliteMaskParameterVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public ISatelliteMaskParameterProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.ISatelliteMaskParameterVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public ISatelliteMaskParameterProxy getitem(int index) {
    IntPtr cPtr = NativeBridge.ISatelliteMaskParameterVector_getitem(swigCPtr, index);
    ISatelliteMaskParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteMaskParameterProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public ISatelliteMaskParameterVectorEnumerator GetEnumerator() {
    return new ISatelliteMaskParameterVectorEnumerator(this);
  }

  IEnumerator<ISatelliteMaskParameterProxy> IEnumerable<ISatelliteMaskParameterProxy>.GetEnumerator() {
    return new ISatelliteMaskParameterVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new ISatelliteMaskParameterVectorEnumerator(this);
  }

  public sealed class ISatelliteMaskParameterVectorEnumerator : IEnumerator<ISatelliteMaskParameterProxy> {
    private ISatelliteMaskParameterVector _collection;
    private int _index;

    public ISatelliteMaskParameterVectorEnumerator(ISatelliteMaskParameterVector collection) {
      _collection = collection;
      _index = -1;
    }

    public ISatelliteMaskParameterProxy Current {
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
