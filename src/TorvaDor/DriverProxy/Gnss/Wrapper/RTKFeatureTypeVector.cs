namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class RTKFeatureTypeVector : IEnumerable<RTKFeatureTypeProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RTKFeatureTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RTKFeatureTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RTKFeatureTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_RTKFeatureTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public RTKFeatureTypeProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.RTKFeatureTypeVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public RTKFeatureTypeProxy getitem(int index) {
    RTKFeatureTypeProxy ret = (RTKFeatureTypeProxy)NativeBridge.RTKFeatureTypeVector_getitem(swigCPtr, index);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public RTKFeatureTypeVectorEnumerator GetEnumerator() {
    return new RTKFeatureTypeVectorEnumerator(this);
  }

  IEnumerator<RTKFeatureTypeProxy> IEnumerable<RTKFeatureTypeProxy>.GetEnumerator() {
    return new RTKFeatureTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new RTKFeatureTypeVectorEnumerator(this);
  }

  public sealed class RTKFeatureTypeVectorEnumerator : IEnumerator<RTKFeatureTypeProxy> {
    private RTKFeatureTypeVector _collection;
    private int _index;

    public RTKFeatureTypeVectorEnumerator(RTKFeatureTypeVector collection) {
      _collection = collection;
      _index = -1;
    }

    public RTKFeatureTypeProxy Current {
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
