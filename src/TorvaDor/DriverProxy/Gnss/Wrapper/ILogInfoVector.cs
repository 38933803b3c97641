namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class ILogInfoVector : IEnumerable<ILogInfoProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ILogInfoVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ILogInfoVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogInfoVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ILogInfoVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public ILogInfoProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.ILogInfoVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public ILogInfoProxy getitem(int index) {
    IntPtr cPtr = NativeBridge.ILogInfoVector_getitem(swigCPtr, index);
    ILogInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new ILogInfoProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public ILogInfoVectorEnumerator GetEnumerator() {
    return new ILogInfoVectorEnumerator(this);
  }

  IEnumerator<ILogInfoProxy> IEnumerable<ILogInfoProxy>.GetEnumerator() {
    return new ILogInfoVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new ILogInfoVectorEnumerator(this);
  }

  public sealed class ILogInfoVectorEnumerator : IEnumerator<ILogInfoProxy> {
    private ILogInfoVector _collection;
    private int _index;

    public ILogInfoVectorEnumerator(ILogInfoVector collection) {
      _collection = collection;
      _index = -1;
    }

    public ILogInfoProxy Current {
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
