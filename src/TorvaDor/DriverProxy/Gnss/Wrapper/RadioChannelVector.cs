namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class RadioChannelVector : IEnumerable<RadioChannelProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RadioChannelVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RadioChannelVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RadioChannelVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_RadioChannelVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public RadioChannelProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.RadioChannelVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public RadioChannelProxy getitem(int index) {
    IntPtr cPtr = NativeBridge.RadioChannelVector_getitem(swigCPtr, index);
    RadioChannelProxy ret = (cPtr == IntPtr.Zero) ? null : new RadioChannelProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public RadioChannelVectorEnumerator GetEnumerator() {
    return new RadioChannelVectorEnumerator(this);
  }

  IEnumerator<RadioChannelProxy> IEnumerable<RadioChannelProxy>.GetEnumerator() {
    return new RadioChannelVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new RadioChannelVectorEnumerator(this);
  }

  public sealed class RadioChannelVectorEnumerator : IEnumerator<RadioChannelProxy> {
    private RadioChannelVector _collection;
    private int _index;

    public RadioChannelVectorEnumerator(RadioChannelVector collection) {
      _collection = collection;
      _index = -1;
    }

    public RadioChannelProxy Current {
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
