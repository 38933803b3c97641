namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class IntVector : IEnumerable<int>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IntVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IntVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IntVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_IntVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public int this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.IntVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public int getitem(int index) {
    int ret = NativeBridge.IntVector_getitem(swigCPtr, index);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public IntVectorEnumerator GetEnumerator() {
    return new IntVectorEnumerator(this);
  }

  IEnumerator<int> IEnumerable<int>.GetEnumerator() {
    return new IntVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new IntVectorEnumerator(this);
  }

  public sealed class IntVectorEnumerator : IEnumerator<int> {
    private IntVector _collection;
    private int _index;

    public IntVectorEnumerator(IntVector collection) {
      _collection = collection;
      _index = -1;
    }

    public int Current {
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
