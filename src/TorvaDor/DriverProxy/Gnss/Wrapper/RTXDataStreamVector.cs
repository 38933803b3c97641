namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class RTXDataStreamVector : IEnumerable<RTXDataStreamProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RTXDataStreamVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RTXDataStreamVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RTXDataStreamVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_RTXDataStreamVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public RTXDataStreamProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.RTXDataStreamVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public RTXDataStreamProxy getitem(int index) {
    RTXDataStreamProxy ret = (RTXDataStreamProxy)NativeBridge.RTXDataStreamVector_getitem(swigCPtr, index);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public RTXDataStreamVectorEnumerator GetEnumerator() {
    return new RTXDataStreamVectorEnumerator(this);
  }

  IEnumerator<RTXDataStreamProxy> IEnumerable<RTXDataStreamProxy>.GetEnumerator() {
    return new RTXDataStreamVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new RTXDataStreamVectorEnumerator(this);
  }

  public sealed class RTXDataStreamVectorEnumerator : IEnumerator<RTXDataStreamProxy> {
    private RTXDataStreamVector _collection;
    private int _index;

    public RTXDataStreamVectorEnumerator(RTXDataStreamVector collection) {
      _collection = collection;
      _index = -1;
    }

    public RTXDataStreamProxy Current {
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
