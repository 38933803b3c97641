using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// A native list of calibration requirement kinds.
/// </summary>
public class CalibrationRequirementTypeVector : IEnumerable<CalibrationRequirementTypeProxy>, IEnumerable, IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CalibrationRequirementTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CalibrationRequirementTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CalibrationRequirementTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_CalibrationRequirementTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public CalibrationRequirementTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<CalibrationRequirementTypeProxy> IEnumerable<CalibrationRequirementTypeProxy>.GetEnumerator() {
    return new CalibrationRequirementTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new CalibrationRequirementTypeVectorEnumerator(this);
  }

  public CalibrationRequirementTypeVectorEnumerator GetEnumerator() {
    return new CalibrationRequirementTypeVectorEnumerator(this);
  }

  private uint size() {
    uint ret = TorvaDorCommonPINVOKE.CalibrationRequirementTypeVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private CalibrationRequirementTypeProxy getitem(int index) {
    CalibrationRequirementTypeProxy ret = (CalibrationRequirementTypeProxy)TorvaDorCommonPINVOKE.CalibrationRequirementTypeVector_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the items one by one through the native list.
  /// </summary>
  public sealed class CalibrationRequirementTypeVectorEnumerator : IEnumerator<CalibrationRequirementTypeProxy>, IEnumerator {
    private CalibrationRequirementTypeVector _collection;
    private int _index;
    private object _currentObject;

    public CalibrationRequirementTypeVectorEnumerator(CalibrationRequirementTypeVector collection) {
      _collection = collection;
      _index = -1;
      _currentObject = null;
    }

    public CalibrationRequirementTypeProxy Current {
      get {
        if (_index == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (_index > _collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (CalibrationRequirementTypeProxy)_currentObject;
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
