namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class RadioProtocolTypeVector : IEnumerable<RadioProtocolTypeProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RadioProtocolTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RadioProtocolTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RadioProtocolTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_RadioProtocolTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public RadioProtocolTypeProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.RadioProtocolTypeVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public RadioProtocolTypeProxy getitem(int index) {
    RadioProtocolTypeProxy ret = (RadioProtocolTypeProxy)NativeBridge.RadioProtocolTypeVector_getitem(swigCPtr, index);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public RadioProtocolTypeVectorEnumerator GetEnumerator() {
    return new RadioProtocolTypeVectorEnumerator(this);
  }

  IEnumerator<RadioProtocolTypeProxy> IEnumerable<RadioProtocolTypeProxy>.GetEnumerator() {
    return new RadioProtocolTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new RadioProtocolTypeVectorEnumerator(this);
  }

  public sealed class RadioProtocolTypeVectorEnumerator : IEnumerator<RadioProtocolTypeProxy> {
    private RadioProtocolTypeVector _collection;
    private int _index;

    public RadioProtocolTypeVectorEnumerator(RadioProtocolTypeVector collection) {
      _collection = collection;
      _index = -1;
    }

    public RadioProtocolTypeProxy Current {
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
