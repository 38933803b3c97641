/*
 * Presents a native vector of ConnectionTypeProxy values as a managed enumerable with Count and an
 * indexer. State lives on the native side: the wrapper keeps only the handle and an ownership
 * flag. Each Count, indexer or enumerator step is a fresh native call, and any pending exception
 * is thrown right after it. Disposal clears the handle in every case but deletes the native vector
 * only for an owning wrapper.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class ConnectionTypeVector : global::System.Collections.Generic.IEnumerable<ConnectionTypeProxy>, global::System.Collections.IEnumerable {
  /// <summary>
  /// Lets other wrappers pass this vector to native calls. Null becomes a zero handle instead of a
  /// NullReferenceException.
  /// </summary>
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(ConnectionTypeVector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }


  public sealed class ConnectionTypeVectorEnumerator : global::System.Collections.Generic.IEnumerator<ConnectionTypeProxy>, global::System.Collections.IEnumerator  
  {
    #region Public Interface

    public ConnectionTypeVectorEnumerator(ConnectionTypeVector collection) { 
      _collection = collection; 
      _index = -1;
      _currentObject = null;
    }

    /// <summary>
    /// The value comes from the cache filled by MoveNext, not from a new native read. Only the
    /// bounds checks call Count.
    /// </summary>
    public ConnectionTypeProxy Current { get { 
        if (_index == -1) 
          throw new System.InvalidOperationException("Enumeration not started.");
        if (_index > _collection.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (ConnectionTypeProxy)_currentObject; 
      } 
    }

    object System.Collections.IEnumerator.Current { 
      get { 
        return Current; 
      } 
    }

    /// <summary>
    /// Because size is re-read on each call, items added or removed on the native side during
    /// enumeration change where it stops. If the vector drops from 5 to 2 items while _index is 1,
    /// the next call ends the walk.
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

    public void Dispose() {
      _index = -1; 
      _currentObject = null;
    }
    #endregion Public Interface

    #region Private
    private ConnectionTypeVector _collection;
    private int _index;
    private object _currentObject;
    #endregion
  }

  System.Collections.Generic.IEnumerator<ConnectionTypeProxy> System.Collections.Generic.IEnumerable<ConnectionTypeProxy>.GetEnumerator() {
    return new ConnectionTypeVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ConnectionTypeVectorEnumerator(this);
  }

  public ConnectionTypeVectorEnumerator GetEnumerator() {
    return new ConnectionTypeVectorEnumerator(this);
  }


  /// <summary>
  /// Each access is a native getitem call, so reading the same index twice queries the native
  /// vector twice.
  /// </summary>
  public ConnectionTypeProxy this[int index] {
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
  /// Wraps an existing native pointer. Passing true hands deletion of that vector to this wrapper,
  /// and passing false leaves its lifetime to whoever created it.
  /// </summary>
  public ConnectionTypeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~ConnectionTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the wrapper was already disposed or never held a vector, so nothing is
      // deleted. SuppressFinalize still runs.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ConnectionTypeVector(swigCPtr);
        }
        // Zeroing the handle also applies to non-owning wrappers, so any later native call through
        // this wrapper receives a null pointer.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.ConnectionTypeVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ConnectionTypeProxy getitem(int index) {
    ConnectionTypeProxy ret = (ConnectionTypeProxy)TorvaDorCommonPINVOKE.ConnectionTypeVector_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ConnectionTypeVector() : this(TorvaDorCommonPINVOKE.new_ConnectionTypeVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
