/*
 * Lets managed code read a native vector of CorrectionValueTypeProxy values by count, index or
 * foreach. The wrapper keeps a handle and an ownership flag. size() and getitem() each cross into
 * native code and then throw any pending exception. The nested enumerator sits on top of Count and
 * the indexer. Dispose, which the finalizer also reaches, frees the native vector once and only
 * when owned.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class CorrectionValueTypeVector : global::System.Collections.Generic.IEnumerable<CorrectionValueTypeProxy>, global::System.Collections.IEnumerable {
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(CorrectionValueTypeVector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }


  /// <summary>
  /// Holds the vector, a position starting at -1 and the last fetched item. The vector is read
  /// lazily, one item per MoveNext.
  /// </summary>
  public sealed class CorrectionValueTypeVectorEnumerator : global::System.Collections.Generic.IEnumerator<CorrectionValueTypeProxy>, global::System.Collections.IEnumerator  
  {
    #region Public Interface

    public CorrectionValueTypeVectorEnumerator(CorrectionValueTypeVector collection) { 
      _collection = collection; 
      _index = -1;
      _currentObject = null;
    }

    public CorrectionValueTypeProxy Current { get { 
        if (_index == -1) 
          throw new System.InvalidOperationException("Enumeration not started.");
        if (_index > _collection.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (CorrectionValueTypeProxy)_currentObject; 
      } 
    }

    object System.Collections.IEnumerator.Current { 
      get { 
        return Current; 
      } 
    }

    /// <summary>
    /// Moves only when a next item exists. On an empty vector the first call compares 0 &lt; 0,
    /// returns false and leaves _index at -1.
    /// </summary>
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

    /// <summary>
    /// Resets position only. The vector stays referenced and is not disposed with the enumerator.
    /// </summary>
    public void Dispose() {
      _index = -1; 
      _currentObject = null;
    }
    #endregion Public Interface

    #region Private
    private CorrectionValueTypeVector _collection;
    private int _index;
    private object _currentObject;
    #endregion
  }

  System.Collections.Generic.IEnumerator<CorrectionValueTypeProxy> System.Collections.Generic.IEnumerable<CorrectionValueTypeProxy>.GetEnumerator() {
    return new CorrectionValueTypeVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new CorrectionValueTypeVectorEnumerator(this);
  }

  /// <summary>
  /// Each call returns an independent enumerator, so nested or parallel loops over the same vector
  /// keep separate positions.
  /// </summary>
  public CorrectionValueTypeVectorEnumerator GetEnumerator() {
    return new CorrectionValueTypeVectorEnumerator(this);
  }


  public CorrectionValueTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// size() returns uint and is cast to int here. The enumerator and Current use this Count to
  /// bound indexes.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public CorrectionValueTypeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~CorrectionValueTypeVector() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the native delete is called, so even a reentrant Dispose on the
  /// same thread skips the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_CorrectionValueTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.CorrectionValueTypeVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native return value is cast straight to CorrectionValueTypeProxy. Range handling is left
  /// to the native call and its pending exception.
  /// </summary>
  public CorrectionValueTypeProxy getitem(int index) {
    CorrectionValueTypeProxy ret = (CorrectionValueTypeProxy)TorvaDorCommonPINVOKE.CorrectionValueTypeVector_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates an empty native vector owned by this wrapper. If creation flags an exception, the
  /// wrapper has already been built around whatever pointer came back.
  /// </summary>
  public CorrectionValueTypeVector() : this(TorvaDorCommonPINVOKE.new_CorrectionValueTypeVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
