using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// A native list of startup modes.
/// </summary>
public class StartupModeVector : IEnumerable<StartupModeProxy>, IEnumerable, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public StartupModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(StartupModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StartupModeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_StartupModeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public StartupModeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<StartupModeProxy> IEnumerable<StartupModeProxy>.GetEnumerator() {
    return new StartupModeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new StartupModeVectorEnumerator(this);
  }

  public StartupModeVectorEnumerator GetEnumerator() {
    return new StartupModeVectorEnumerator(this);
  }

  private uint size() {
    uint ret = TorvaDorCommonPINVOKE.StartupModeVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private StartupModeProxy getitem(int index) {
    StartupModeProxy ret = (StartupModeProxy)TorvaDorCommonPINVOKE.StartupModeVector_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the items one by one through the native list.
  /// </summary>
  public sealed class StartupModeVectorEnumerator : IEnumerator<StartupModeProxy>, IEnumerator {
    private StartupModeVector _collection;
    private int _index;
    private object _currentObject;

    public StartupModeVectorEnumerator(StartupModeVector collection) {
      _collection = collection;
      _index = -1;
      _currentObject = null;
    }

    public StartupModeProxy Current {
      get {
        if (_index == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (_index > _collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (StartupModeProxy)_currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = _collection.Count;
      bool moveOkay = (_index + 1 < size);
      if (moveOkay) {
        _index++;
        _currentObject = _collection[_index];
      }
      return moveOkay;
    }

    public void Reset() {
      _index = -1;
      _currentObject = null;
    }

    public void Dispose() {
      _index = -1;
      _currentObject = null;
    }
  }
}

}
