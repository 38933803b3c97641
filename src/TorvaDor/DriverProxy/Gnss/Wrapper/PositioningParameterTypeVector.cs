namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class PositioningParameterTypeVector : IEnumerable<PositioningParameterTypeProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PositioningParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PositioningParameterTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PositioningParameterTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_PositioningParameterTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public PositioningParameterTypeProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.PositioningParameterTypeVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public PositioningParameterTypeProxy getitem(int index) {
    PositioningParameterTypeProxy ret = (PositioningParameterTypeProxy)NativeBridge.PositioningParameterTypeVector_getitem(swigCPtr, index);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public PositioningParameterTypeVectorEnumerator GetEnumerator() {
    return new PositioningParameterTypeVectorEnumerator(this);
  }

  IEnumerator<PositioningParameterTypeProxy> IEnumerable<PositioningParameterTypeProxy>.GetEnumerator() {
    return new PositioningParameterTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new PositioningParameterTypeVectorEnumerator(this);
  }

  public sealed class PositioningParameterTypeVectorEnumerator : IEnumerator<PositioningParameterTypeProxy> {
    private PositioningParameterTypeVector _collection;
    private int _index;

    public PositioningParameterTypeVectorEnumerator(PositioningParameterTypeVector collection) {
      _collection = collection;
      _index = -1;
    }

    public PositioningParameterTypeProxy Current {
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
