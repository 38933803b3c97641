namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class ReceiverFileInfoVector : IEnumerable<ReceiverFileInfoProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ReceiverFileInfoVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ReceiverFileInfoVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ReceiverFileInfoVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_ReceiverFileInfoVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public ReceiverFileInfoProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.ReceiverFileInfoVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public ReceiverFileInfoProxy getitem(int index) {
    IntPtr cPtr = NativeBridge.ReceiverFileInfoVector_getitem(swigCPtr, index);
    ReceiverFileInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new ReceiverFileInfoProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public ReceiverFileInfoVectorEnumerator GetEnumerator() {
    return new ReceiverFileInfoVectorEnumerator(this);
  }

  IEnumerator<ReceiverFileInfoProxy> IEnumerable<ReceiverFileInfoProxy>.GetEnumerator() {
    return new ReceiverFileInfoVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new ReceiverFileInfoVectorEnumerator(this);
  }

  public sealed class ReceiverFileInfoVectorEnumerator : IEnumerator<ReceiverFileInfoProxy> {
    private ReceiverFileInfoVector _collection;
    private int _index;

    public ReceiverFileInfoVectorEnumerator(ReceiverFileInfoVector collection) {
      _collection = collection;
      _index = -1;
    }

    public ReceiverFileInfoProxy Current {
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
