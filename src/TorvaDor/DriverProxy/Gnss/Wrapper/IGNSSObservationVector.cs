namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class IGNSSObservationVector : IEnumerable<IGNSSObservationProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IGNSSObservationVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IGNSSObservationVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGNSSObservationVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_IGNSSObservationVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public IGNSSObservationProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.IGNSSObservationVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public IGNSSObservationProxy getitem(int index) {
    IntPtr cPtr = NativeBridge.IGNSSObservationVector_getitem(swigCPtr, index);
    IGNSSObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IGNSSObservationProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public IGNSSObservationVectorEnumerator GetEnumerator() {
    return new IGNSSObservationVectorEnumerator(this);
  }

  IEnumerator<IGNSSObservationProxy> IEnumerable<IGNSSObservationProxy>.GetEnumerator() {
    return new IGNSSObservationVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new IGNSSObservationVectorEnumerator(this);
  }

  public sealed class IGNSSObservationVectorEnumerator : IEnumerator<IGNSSObservationProxy> {
    private IGNSSObservationVector _collection;
    private int _index;

    public IGNSSObservationVectorEnumerator(IGNSSObservationVector collection) {
      _collection = collection;
      _index = -1;
    }

    public IGNSSObservationProxy Current {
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
