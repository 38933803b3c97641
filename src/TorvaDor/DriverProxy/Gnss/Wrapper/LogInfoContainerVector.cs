namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

public class LogInfoContainerVector : IEnumerable<LogInfoContainerProxy>, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LogInfoContainerVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LogInfoContainerVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LogInfoContainerVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_LogInfoContainerVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get { return (int)size(); }
  }

  public LogInfoContainerProxy this[int index] {
    get { return getitem(index); }
  }

  public uint size() {
    uint ret = NativeBridge.LogInfoContainerVector_size(swigCPtr);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public LogInfoContainerProxy getitem(int index) {
    IntPtr cPtr = NativeBridge.LogInfoContainerVector_getitem(swigCPtr, index);
    LogInfoContainerProxy ret = (cPtr == IntPtr.Zero) ? null : new LogInfoContainerProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

  public LogInfoContainerVectorEnumerator GetEnumerator() {
    return new LogInfoContainerVectorEnumerator(this);
  }

  IEnumerator<LogInfoContainerProxy> IEnumerable<LogInfoContainerProxy>.GetEnumerator() {
    return new LogInfoContainerVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new LogInfoContainerVectorEnumerator(this);
  }

  public sealed class LogInfoContainerVectorEnumerator : IEnumerator<LogInfoContainerProxy> {
    private LogInfoContainerVector _collection;
    private int _index;

    public LogInfoContainerVectorEnumerator(LogInfoContainerVector collection) {
      _collection = collection;
      _index = -1;
    }

    public LogInfoContainerProxy Current {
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
