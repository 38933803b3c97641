namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class CorrectionDataFormatVector : IEnumerable<CorrectionDataFormatProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CorrectionDataFormatVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CorrectionDataFormatVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CorrectionDataFormatVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_CorrectionDataFormatVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public CorrectionDataFormatProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.CorrectionDataFormatVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public CorrectionDataFormatProxy getitem(int index) {
    CorrectionDataFormatProxy ret = (CorrectionDataFormatProxy)NativeBridge.CorrectionDataFormatVector_getitem(swigCPtr, index);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public CorrectionDataFormatVectorEnumerator GetEnumerator() {
    return new CorrectionDataFormatVectorEnumerator(this);
  }

  IEnumerator<CorrectionDataFormatProxy> IEnumerable<CorrectionDataFormatProxy>.GetEnumerator() {
    return new CorrectionDataFormatVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new CorrectionDataFormatVectorEnumerator(this);
  }

  public sealed class CorrectionDataFormatVectorEnumerator : IEnumerator<CorrectionDataFormatProxy> {
    private CorrectionDataFormatVector _collection;
    private int _index;

    public CorrectionDataFormatVectorEnumerator(CorrectionDataFormatVector collection) {
      _collection = collection;
      _index = -1;
    }

    public CorrectionDataFormatProxy Current {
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
