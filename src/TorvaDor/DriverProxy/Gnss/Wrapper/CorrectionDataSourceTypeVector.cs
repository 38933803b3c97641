namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class CorrectionDataSourceTypeVector : IEnumerable<CorrectionDataSourceTypeProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CorrectionDataSourceTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CorrectionDataSourceTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CorrectionDataSourceTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_CorrectionDataSourceTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public CorrectionDataSourceTypeProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.CorrectionDataSourceTypeVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public CorrectionDataSourceTypeProxy getitem(int index) {
    CorrectionDataSourceTypeProxy ret = (CorrectionDataSourceTypeProxy)NativeBridge.CorrectionDataSourceTypeVector_getitem(swigCPtr, index);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public CorrectionDataSourceTypeVectorEnumerator GetEnumerator() {
    return new CorrectionDataSourceTypeVectorEnumerator(this);
  }

  IEnumerator<CorrectionDataSourceTypeProxy> IEnumerable<CorrectionDataSourceTypeProxy>.GetEnumerator() {
    return new CorrectionDataSourceTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new CorrectionDataSourceTypeVectorEnumerator(this);
  }

  public sealed class CorrectionDataSourceTypeVectorEnumerator : IEnumerator<CorrectionDataSourceTypeProxy> {
    private CorrectionDataSourceTypeVector _collection;
    private int _index;

    public CorrectionDataSourceTypeVectorEnumerator(CorrectionDataSourceTypeVector collection) {
      _collection = collection;
      _index = -1;
    }

    public CorrectionDataSourceTypeProxy Current {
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
