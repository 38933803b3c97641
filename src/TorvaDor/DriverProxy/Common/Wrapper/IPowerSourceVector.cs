/*
 * Wraps a native vector of power source objects and exposes it as a read-only, indexable and
 * enumerable collection. Count and the indexer go through size and getitem, which cross into
 * native code and rethrow any pending native exception. Each item comes back as a new non-owning
 * IPowerSourceProxy, so disposing an item never frees the vector's element. The native vector is
 * freed by Dispose only when this wrapper owns it, as the parameterless constructor sets up.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace TorvaDor.DriverProxy.Common.Wrapper {

/**
 * \class IPowerSourceVector
 * \ingroup ssi
 *
 * \par Overview:
 *      IPowerSource interface 
 *     
 * \par Purpose:
 *     Defines an interface for powering the device
 */

public class IPowerSourceVector : global::System.Collections.Generic.IEnumerable<IPowerSourceProxy>, System.Collections.IEnumerable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IPowerSourceVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(IPowerSourceVector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPowerSourceVector() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the native delete and the handle is zeroed afterwards, so a second
  /// Dispose or the finalizer skips the delete instead of freeing the vector twice.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IPowerSourceVector(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public IPowerSourceProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  #region IEnumerable<IPowerSourceProxy> Members

  IEnumerator<IPowerSourceProxy> IEnumerable<IPowerSourceProxy>.GetEnumerator() {
    return new IPowerSourceVectorEnumerator(this);
  }

  #endregion

  #region IEnumerable Members

  IEnumerator IEnumerable.GetEnumerator() {
    return new IPowerSourceVectorEnumerator(this);
  }

  #endregion

  public IPowerSourceVectorEnumerator GetEnumerator() {
    return new IPowerSourceVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class IPowerSourceVectorEnumerator : IEnumerator<IPowerSourceProxy> , System.Collections.IEnumerator {
    private IPowerSourceVector collectionRef;
    private int currentIndex;
    private object currentObject;
    public IPowerSourceVectorEnumerator(IPowerSourceVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public IPowerSourceProxy Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        // Count is read again from native code here, so if the vector shrank after MoveNext the
        // enumerator throws instead of returning a stale item: at index 3 with Count now 3, 3 > 2
        // throws.
        if (currentIndex > collectionRef.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (IPowerSourceProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // With Count 2, calls move the index from -1 to 0 and then to 1; the third call tests 2 < 2,
      // returns false and leaves the index at 1.
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // The item is fetched once per move and cached, so Current does not call native code
        // again.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }


    /// <summary>
    /// Only resets the enumerator state; neither the collection nor the cached item is disposed.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.IPowerSourceVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IPowerSourceProxy getitem(int index) {
    global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IPowerSourceVector_getitem(swigCPtr, index);
    // A null native pointer gives null rather than a proxy, and the proxy is created with
    // ownership false.
    IPowerSourceProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IPowerSourceProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native vector that this wrapper owns and frees in Dispose.
  /// </summary>
  public IPowerSourceVector() : this(TorvaDorCommonPINVOKE.new_IPowerSourceVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
