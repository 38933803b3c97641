namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class LinkParameterTypeVector : IEnumerable<LinkParameterTypeProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LinkParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LinkParameterTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LinkParameterTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_LinkParameterTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public LinkParameterTypeProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.LinkParameterTypeVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public LinkParameterTypeProxy getitem(int index) {
    LinkParameterTypeProxy ret = (LinkParameterTypeProxy)NativeBridge.LinkParameterTypeVector_getitem(swigCPtr, index);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public LinkParameterTypeVectorEnumerator GetEnumerator() {
    return new LinkParameterTypeVectorEnumerator(this);
  }

  IEnumerator<LinkParameterTypeProxy> IEnumerable<LinkParameterTypeProxy>.GetEnumerator() {
    return new LinkParameterTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new LinkParameterTypeVectorEnumerator(this);
  }

  public sealed class LinkParameterTypeVectorEnumerator : IEnumerator<LinkParameterTypeProxy> {
    private LinkParameterTypeVector _collection;
    private int _index;

    public LinkParameterTypeVectorEnumerator(LinkParameterTypeVector collection) {
      _collection = collection;
      _index = -1;
    }

    public LinkParameterTypeProxy Current {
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
