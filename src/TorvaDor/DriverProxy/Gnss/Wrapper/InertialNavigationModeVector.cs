namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class InertialNavigationModeVector : IEnumerable<InertialNavigationModeProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal InertialNavigationModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(InertialNavigationModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InertialNavigationModeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_InertialNavigationModeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public InertialNavigationModeProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.InertialNavigationModeVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public InertialNavigationModeProxy getitem(int index) {
    InertialNavigationModeProxy ret = (InertialNavigationModeProxy)NativeBridge.InertialNavigationModeVector_getitem(swigCPtr, index);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public InertialNavigationModeVectorEnumerator GetEnumerator() {
    return new InertialNavigationModeVectorEnumerator(this);
  }

  IEnumerator<InertialNavigationModeProxy> IEnumerable<InertialNavigationModeProxy>.GetEnumerator() {
    return new InertialNavigationModeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new InertialNavigationModeVectorEnumerator(this);
  }

  public sealed class InertialNavigationModeVectorEnumerator : IEnumerator<InertialNavigationModeProxy> {
    private InertialNavigationModeVector _collection;
    private int _index;

    public InertialNavigationModeVectorEnumerator(InertialNavigationModeVector collection) {
      _collection = collection;
      _index = -1;
    }

    public InertialNavigationModeProxy Current {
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
