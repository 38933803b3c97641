/*
 * Wraps a native vector of ChannelProxy items so managed code can count, index and foreach over
 * it. The wrapper holds a handle to the native vector and a flag saying whether it must delete
 * that vector. Every read is a native call followed by a check for a pending exception, which is
 * thrown if one is set. ChannelVectorEnumerator pulls one item per MoveNext through the indexer.
 * Dispose, or the finalizer, deletes the native vector only when this wrapper owns it.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class ChannelVector : global::System.Collections.Generic.IEnumerable<ChannelProxy>, global::System.Collections.IEnumerable {
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(ChannelVector obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of the
    // call failing here.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }


  public sealed class ChannelVectorEnumerator : global::System.Collections.Generic.IEnumerator<ChannelProxy>, global::System.Collections.IEnumerator  
  {
    #region Public Interface

    public ChannelVectorEnumerator(ChannelVector collection) { 
      _collection = collection; 
      _index = -1;
      _currentObject = null;
    }

    /// <summary>
    /// Returns the item cached by the last successful MoveNext. It throws before the first
    /// MoveNext, while the index is -1, and whenever the index lies past the current Count, which
    /// can happen if the native vector shrank.
    /// </summary>
    public ChannelProxy Current { get { 
        if (_index == -1) 
          throw new System.InvalidOperationException("Enumeration not started.");
        if (_index > _collection.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (ChannelProxy)_currentObject; 
      } 
    }

    object System.Collections.IEnumerator.Current { 
      get { 
        return Current; 
      } 
    }

    public bool MoveNext() { 
      // Count is read from the native side on every step. With three items, three calls move
      // _index from -1 to 0, 1 and 2. The fourth call fails the test 2 + 1 < 3, leaves _index at 2
      // and returns false.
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
    private ChannelVector _collection;
    private int _index;
    private object _currentObject;
    #endregion
  }

  System.Collections.Generic.IEnumerator<ChannelProxy> System.Collections.Generic.IEnumerable<ChannelProxy>.GetEnumerator() {
    return new ChannelVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ChannelVectorEnumerator(this);
  }

  public ChannelVectorEnumerator GetEnumerator() {
    return new ChannelVectorEnumerator(this);
  }


  public ChannelProxy this[int index] {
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

  public ChannelVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~ChannelVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock makes two Dispose calls, or a Dispose racing the finalizer, delete the native
    // vector at most once. Clearing the flag and zeroing the handle turn any later call into a
    // no-op.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ChannelVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.ChannelVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ChannelProxy getitem(int index) {
    ChannelProxy ret = (ChannelProxy)TorvaDorCommonPINVOKE.ChannelVector_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ChannelVector() : this(TorvaDorCommonPINVOKE.new_ChannelVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
