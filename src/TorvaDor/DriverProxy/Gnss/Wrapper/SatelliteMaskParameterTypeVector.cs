namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class SatelliteMaskParameterTypeVector : IEnumerable<SatelliteMaskParameterTypeProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SatelliteMaskParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SatelliteMaskParameterTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SatelliteMaskParameterTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_SatelliteMaskParameterTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public SatelliteMaskParameterTypeProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.SatelliteMaskParameterTypeVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public SatelliteMaskParameterTypeProxy getitem(int index) {
    SatelliteMaskParameterTypeProxy ret = (SatelliteMaskParameterTypeProxy)NativeBridge.SatelliteMaskParameterTypeVector_getitem(swigCPtr, index);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public SatelliteMaskParameterTypeVectorEnumerator GetEnumerator() {
    return new SatelliteMaskParameterTypeVectorEnumerator(this);
  }

  IEnumerator<SatelliteMaskParameterTypeProxy> IEnumerable<SatelliteMaskParameterTypeProxy>.GetEnumerator() {
    return new SatelliteMaskParameterTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new SatelliteMaskParameterTypeVectorEnumerator(this);
  }

  public sealed class SatelliteMaskParameterTypeVectorEnumerator : IEnumerator<SatelliteMaskParameterTypeProxy> {
    private SatelliteMaskParameterTypeVector _collection;
    private int _index;

    public SatelliteMaskParameterTypeVectorEnumerator(SatelliteMaskParameterTypeVector collection) {
      _collection = collection;
      _index = -1;
    }

    public SatelliteMaskParameterTypeProxy Current {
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
