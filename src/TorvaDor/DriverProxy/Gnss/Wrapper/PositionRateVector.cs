namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class PositionRateVector : IEnumerable<PositionRateProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PositionRateVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PositionRateVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PositionRateVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_PositionRateVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public PositionRateProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.PositionRateVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public PositionRateProxy getitem(int index) {
    PositionRateProxy ret = (PositionRateProxy)NativeBridge.PositionRateVector_getitem(swigCPtr, index);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public PositionRateVectorEnumerator GetEnumerator() {
    return new PositionRateVectorEnumerator(this);
  }

  IEnumerator<PositionRateProxy> IEnumerable<PositionRateProxy>.GetEnumerator() {
    return new PositionRateVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new PositionRateVectorEnumerator(this);
  }

  public sealed class PositionRateVectorEnumerator : IEnumerator<PositionRateProxy> {
    private PositionRateVector _collection;
    private int _index;

    public PositionRateVectorEnumerator(PositionRateVector collection) {
      _collection = collection;
      _index = -1;
    }

    public PositionRateProxy Current {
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
