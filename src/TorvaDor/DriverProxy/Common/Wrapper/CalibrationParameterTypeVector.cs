using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// A native list of calibration parameter kinds.
/// </summary>
public class CalibrationParameterTypeVector : IEnumerable<CalibrationParameterTypeProxy>, IEnumerable, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CalibrationParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CalibrationParameterTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CalibrationParameterTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_CalibrationParameterTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public CalibrationParameterTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<CalibrationParameterTypeProxy> IEnumerable<CalibrationParameterTypeProxy>.GetEnumerator() {
    return new CalibrationParameterTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new CalibrationParameterTypeVectorEnumerator(this);
  }

  public CalibrationParameterTypeVectorEnumerator GetEnumerator() {
    return new CalibrationParameterTypeVectorEnumerator(this);
  }

  private uint size() {
    uint ret = TorvaDorCommonPINVOKE.CalibrationParameterTypeVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private CalibrationParameterTypeProxy getitem(int index) {
    CalibrationParameterTypeProxy ret = (CalibrationParameterTypeProxy)TorvaDorCommonPINVOKE.CalibrationParameterTypeVector_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the items one by one through the native list.
  /// </summary>
  public sealed class CalibrationParameterTypeVectorEnumerator : IEnumerator<CalibrationParameterTypeProxy>, IEnumerator {
    private CalibrationParameterTypeVector _collection;
    private int _index;
    private object _currentObject;

    public CalibrationParameterTypeVectorEnumerator(CalibrationParameterTypeVector collection) {
      _collection = collection;
      _index = -1;
      _currentObject = null;
    }

    public CalibrationParameterTypeProxy Current {
      get {
        if (_index == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (_index > _collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (CalibrationParameterTypeProxy)_currentObject;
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
