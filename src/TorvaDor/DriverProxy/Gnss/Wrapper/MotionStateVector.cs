namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class MotionStateVector : IEnumerable<MotionStateProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MotionStateVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(MotionStateVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MotionStateVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_MotionStateVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public MotionStateProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.MotionStateVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public MotionStateProxy getitem(int index) {
    MotionStateProxy ret = (MotionStateProxy)NativeBridge.MotionStateVector_getitem(swigCPtr, index);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public MotionStateVectorEnumerator GetEnumerator() {
    return new MotionStateVectorEnumerator(this);
  }

  IEnumerator<MotionStateProxy> IEnumerable<MotionStateProxy>.GetEnumerator() {
    return new MotionStateVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new MotionStateVectorEnumerator(this);
  }

  public sealed class MotionStateVectorEnumerator : IEnumerator<MotionStateProxy> {
    private MotionStateVector _collection;
    private int _index;

    public MotionStateVectorEnumerator(MotionStateVector collection) {
      _collection = collection;
      _index = -1;
    }

    public MotionStateProxy Current {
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
