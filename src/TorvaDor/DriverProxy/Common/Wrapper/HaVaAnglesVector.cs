using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// A native list of horizontal and vertical angle pairs.
/// </summary>
public class HaVaAnglesVector : IEnumerable<HaVaAnglesProxy>, IEnumerable, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public HaVaAnglesVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(HaVaAnglesVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HaVaAnglesVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_HaVaAnglesVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public HaVaAnglesVector() : this(TorvaDorCommonPINVOKE.new_HaVaAnglesVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(HaVaAnglesProxy x) {
    TorvaDorCommonPINVOKE.HaVaAnglesVector_Add(swigCPtr, HaVaAnglesProxy.getCPtr(x));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public HaVaAnglesProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<HaVaAnglesProxy> IEnumerable<HaVaAnglesProxy>.GetEnumerator() {
    return new HaVaAnglesVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new HaVaAnglesVectorEnumerator(this);
  }

  public HaVaAnglesVectorEnumerator GetEnumerator() {
    return new HaVaAnglesVectorEnumerator(this);
  }

  private uint size() {
    uint ret = TorvaDorCommonPINVOKE.HaVaAnglesVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private HaVaAnglesProxy getitem(int index) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.HaVaAnglesVector_getitem(swigCPtr, index);
    HaVaAnglesProxy ret = (cPtr == IntPtr.Zero) ? null : new HaVaAnglesProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the items one by one through the native list.
  /// </summary>
  public sealed class HaVaAnglesVectorEnumerator : IEnumerator<HaVaAnglesProxy>, IEnumerator {
    private HaVaAnglesVector _collection;
    private int _index;
    private object _currentObject;

    public HaVaAnglesVectorEnumerator(HaVaAnglesVector collection) {
      _collection = collection;
      _index = -1;
      _currentObject = null;
    }

    public HaVaAnglesProxy Current {
      get {
        if (_index == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (_index > _collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (HaVaAnglesProxy)_currentObject;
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
