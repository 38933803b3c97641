using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// A native list of observation parameters.
/// </summary>
public class ObservationParameterVector : IEnumerable<IObservationParameterProxy>, IEnumerable, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ObservationParameterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ObservationParameterVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ObservationParameterVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ObservationParameterVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ObservationParameterVector() : this(TorvaDorCommonPINVOKE.new_ObservationParameterVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(IObservationParameterProxy x) {
    TorvaDorCommonPINVOKE.ObservationParameterVector_Add(swigCPtr, IObservationParameterProxy.getCPtr(x));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public IObservationParameterProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<IObservationParameterProxy> IEnumerable<IObservationParameterProxy>.GetEnumerator() {
    return new ObservationParameterVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new ObservationParameterVectorEnumerator(this);
  }

  public ObservationParameterVectorEnumerator GetEnumerator() {
    return new ObservationParameterVectorEnumerator(this);
  }

  private uint size() {
    uint ret = TorvaDorCommonPINVOKE.ObservationParameterVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private IObservationParameterProxy getitem(int index) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ObservationParameterVector_getitem(swigCPtr, index);
    IObservationParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IObservationParameterProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the items one by one through the native list.
  /// </summary>
  public sealed class ObservationParameterVectorEnumerator : IEnumerator<IObservationParameterProxy>, IEnumerator {
    private ObservationParameterVector _collection;
    private int _index;
    private object _currentObject;

    public ObservationParameterVectorEnumerator(ObservationParameterVector collection) {
      _collection = collection;
      _index = -1;
      _currentObject = null;
    }

    public IObservationParameterProxy Current {
      get {
        if (_index == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (_index > _collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (IObservationParameterProxy)_currentObject;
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
