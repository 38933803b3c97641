using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// A native list of Wi-Fi parameters.
/// </summary>
public class WifiParameterVector : IEnumerable<IWifiParameterProxy>, IEnumerable, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public WifiParameterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(WifiParameterVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~WifiParameterVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_WifiParameterVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public WifiParameterVector() : this(TorvaDorCommonPINVOKE.new_WifiParameterVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(IWifiParameterProxy x) {
    TorvaDorCommonPINVOKE.WifiParameterVector_Add(swigCPtr, IWifiParameterProxy.getCPtr(x));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public IWifiParameterProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<IWifiParameterProxy> IEnumerable<IWifiParameterProxy>.GetEnumerator() {
    return new WifiParameterVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new WifiParameterVectorEnumerator(this);
  }

  public WifiParameterVectorEnumerator GetEnumerator() {
    return new WifiParameterVectorEnumerator(this);
  }

  private uint size() {
    uint ret = TorvaDorCommonPINVOKE.WifiParameterVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private IWifiParameterProxy getitem(int index) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.WifiParameterVector_getitem(swigCPtr, index);
    IWifiParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IWifiParameterProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the items one by one through the native list.
  /// </summary>
  public sealed class WifiParameterVectorEnumerator : IEnumerator<IWifiParameterProxy>, IEnumerator {
    private WifiParameterVector _collection;
    private int _index;
    private object _currentObject;

    public WifiParameterVectorEnumerator(WifiParameterVector collection) {
      _collection = collection;
      _index = -1;
      _currentObject = null;
    }

    public IWifiParameterProxy Current {
      get {
        if (_index == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (_index > _collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (IWifiParameterProxy)_currentObject;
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
