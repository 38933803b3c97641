namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class SurveyLogSessionTypeVector : IEnumerable<SurveyLogSessionTypeProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SurveyLogSessionTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SurveyLogSessionTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SurveyLogSessionTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_SurveyLogSessionTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public SurveyLogSessionTypeProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.SurveyLogSessionTypeVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public SurveyLogSessionTypeProxy getitem(int index) {
    SurveyLogSessionTypeProxy ret = (SurveyLogSessionTypeProxy)NativeBridge.SurveyLogSessionTypeVector_getitem(swigCPtr, index);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public SurveyLogSessionTypeVectorEnumerator GetEnumerator() {
    return new SurveyLogSessionTypeVectorEnumerator(this);
  }

  IEnumerator<SurveyLogSessionTypeProxy> IEnumerable<SurveyLogSessionTypeProxy>.GetEnumerator() {
    return new SurveyLogSessionTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new SurveyLogSessionTypeVectorEnumerator(this);
  }

  public sealed class SurveyLogSessionTypeVectorEnumerator : IEnumerator<SurveyLogSessionTypeProxy> {
    private SurveyLogSessionTypeVector _collection;
    private int _index;

    public SurveyLogSessionTypeVectorEnumerator(SurveyLogSessionTypeVector collection) {
      _collection = collection;
      _index = -1;
    }

    public SurveyLogSessionTypeProxy Current {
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
