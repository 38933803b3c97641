/*
 * Exposes a native vector of ConnectionParameterTypeProxy values as a read-only managed sequence.
 * Count and the indexer forward to size() and getitem(), and each of these makes one native call
 * and then rethrows any pending exception. Its nested enumerator walks indexes 0 to Count-1 and
 * caches the current item between MoveNext calls. The wrapper's lifetime ends in Dispose, which
 * the finalizer also calls. The native vector is deleted only when the wrapper was constructed as
 * its owner.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class ConnectionParameterTypeVector : global::System.Collections.Generic.IEnumerable<ConnectionParameterTypeProxy>, global::System.Collections.IEnumerable {
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(ConnectionParameterTypeVector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }


  public sealed class ConnectionParameterTypeVectorEnumerator : global::System.Collections.Generic.IEnumerator<ConnectionParameterTypeProxy>, global::System.Collections.IEnumerator  
  {
    #region Public Interface

    /// <summary>
    /// Starts one position before the first item, so Current is invalid until MoveNext succeeds.
    /// </summary>
    public ConnectionParameterTypeVectorEnumerator(ConnectionParameterTypeVector collection) { 
      _collection = collection; 
      _index = -1;
      _currentObject = null;
    }

    public ConnectionParameterTypeProxy Current { get { 
        if (_index == -1) 
          throw new System.InvalidOperationException("Enumeration not started.");
        if (_index > _collection.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (ConnectionParameterTypeProxy)_currentObject; 
      } 
    }

    object System.Collections.IEnumerator.Current { 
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

    /// <summary>
    /// Reset and Dispose both return the enumerator to its before-first state. Neither touches the
    /// wrapped vector, so the same enumerator can be walked again after Reset.
    /// </summary>
    public void Reset() { 
      _index = -1; 
      _currentObject = null;
    }

    public void Dispose() {
      _index = -1; 
      _currentObject = null;
    }
    #endregion Public Interface

    #region Private
    private ConnectionParameterTypeVector _collection;
    private int _index;
    private object _currentObject;
    #endregion
  }

  System.Collections.Generic.IEnumerator<ConnectionParameterTypeProxy> System.Collections.Generic.IEnumerable<ConnectionParameterTypeProxy>.GetEnumerator() {
    return new ConnectionParameterTypeVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ConnectionParameterTypeVectorEnumerator(this);
  }

  /// <summary>
  /// foreach binds to this public, strongly typed overload. The two explicit interface versions
  /// return the same enumerator type for callers that hold the vector as IEnumerable.
  /// </summary>
  public ConnectionParameterTypeVectorEnumerator GetEnumerator() {
    return new ConnectionParameterTypeVectorEnumerator(this);
  }


  /// <summary>
  /// There is no managed bounds check. An out-of-range index reaches the native getitem, and only
  /// what that call flags as pending is raised here.
  /// </summary>
  public ConnectionParameterTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// The HandleRef pairs the pointer with this wrapper, which keeps the wrapper reachable until a
  /// native call that receives the handle has returned. cMemoryOwn false means Dispose will only
  /// forget the pointer.
  /// </summary>
  public ConnectionParameterTypeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~ConnectionParameterTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ConnectionParameterTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.ConnectionParameterTypeVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ConnectionParameterTypeProxy getitem(int index) {
    ConnectionParameterTypeProxy ret = (ConnectionParameterTypeProxy)TorvaDorCommonPINVOKE.ConnectionParameterTypeVector_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native vector is created first and wrapped as owned. The pending-exception check runs only
  /// after the chained constructor has stored the handle.
  /// </summary>
  public ConnectionParameterTypeVector() : this(TorvaDorCommonPINVOKE.new_ConnectionParameterTypeVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
