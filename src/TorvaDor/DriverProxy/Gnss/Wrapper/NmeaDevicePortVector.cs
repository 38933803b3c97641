namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class NmeaDevicePortVector : IEnumerable<NmeaDevicePortProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal NmeaDevicePortVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(NmeaDevicePortVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NmeaDevicePortVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_NmeaDevicePortVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public NmeaDevicePortProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.NmeaDevicePortVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public NmeaDevicePortProxy getitem(int index) {
    NmeaDevicePortProxy ret = (NmeaDevicePortProxy)NativeBridge.NmeaDevicePortVector_getitem(swigCPtr, index);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public NmeaDevicePortVectorEnumerator GetEnumerator() {
    return new NmeaDevicePortVectorEnumerator(this);
  }

  IEnumerator<NmeaDevicePortProxy> IEnumerable<NmeaDevicePortProxy>.GetEnumerator() {
    return new NmeaDevicePortVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new NmeaDevicePortVectorEnumerator(this);
  }

  public sealed class NmeaDevicePortVectorEnumerator : IEnumerator<NmeaDevicePortProxy> {
    private NmeaDevicePortVector _collection;
    private int _index;

    public NmeaDevicePortVectorEnumerator(NmeaDevicePortVector collection) {
      _collection = collection;
      _index = -1;
    }

    public NmeaDevicePortProxy Current {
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
