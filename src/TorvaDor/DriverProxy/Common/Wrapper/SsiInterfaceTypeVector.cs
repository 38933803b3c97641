/*
 * Exposes a native vector of interface-type values as a read-only enumerable collection. Count and
 * the indexer each make a native call, size and getitem. The nested enumerator calls both on every
 * step, so it reads the live native state rather than a snapshot. The parameterless constructor
 * creates and owns a new native vector, and Dispose frees the vector only when this wrapper owns
 * it.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class SsiInterfaceTypeVector : global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerable<SsiInterfaceTypeProxy>
 {
  internal global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native vector. The pointer constructor takes it from its
  /// caller, and the parameterless constructor passes true.
  /// </summary>
  protected bool swigCMemOwn;

  public SsiInterfaceTypeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(SsiInterfaceTypeVector obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~SsiInterfaceTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The zero-handle check makes repeated disposal skip the delete, and the lock keeps the
      // finalizer and an explicit call from overlapping.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_SsiInterfaceTypeVector(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
 
  /// <summary>
  /// Read-only, with no setter. Each access makes a native call and converts the native int into a
  /// fresh value.
  /// </summary>
  public SsiInterfaceTypeProxy this[int index]
  {
    get{
      return getitem(index);
    }
  }
 
  /// <summary>
  /// Casts the native unsigned size to int, so a size above int.MaxValue would become negative.
  /// </summary>
  public int Count
  {
    get
        {
      return (int)size();
    }
  }
 
  global::System.Collections.Generic.IEnumerator<SsiInterfaceTypeProxy> global::System.Collections.Generic.IEnumerable<SsiInterfaceTypeProxy>.GetEnumerator() {
    return new SsiInterfaceTypeVectorEnumerator(this);
  }
  
  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new SsiInterfaceTypeVectorEnumerator(this);
  }
  
  /// <summary>
  /// foreach binds to this public method because it returns the concrete enumerator type. The two
  /// explicit interface versions serve callers that hold IEnumerable references.
  /// </summary>
  public SsiInterfaceTypeVectorEnumerator GetEnumerator() {
    return new SsiInterfaceTypeVectorEnumerator(this);
  }
  
  // Type-safe enumerator
  public sealed class SsiInterfaceTypeVectorEnumerator : global::System.Collections.Generic.IEnumerator<SsiInterfaceTypeProxy>
              , global::System.Collections.IEnumerator
   {
    /// <summary>
    /// Holds the vector being walked; each step goes back to it for Count and the element.
    /// </summary>
    private SsiInterfaceTypeVector collectionRef;
    /// <summary>
    /// -1 means before the first element. MoveNext advances it, and Reset and Dispose return it to
    /// -1.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Caches the element read by the last successful MoveNext, so reading Current makes no native
    /// call.
    /// </summary>
    private object currentObject;
    public SsiInterfaceTypeVectorEnumerator(SsiInterfaceTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }
 
    // Type-safe iterator Current
    public SsiInterfaceTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new global::System.InvalidOperationException("Enumeration not started.");
        // Compares against the Count read at this moment, so the index is checked against the
        // vector's present size.
        if (currentIndex > collectionRef.Count - 1)
          throw new global::System.InvalidOperationException("Enumeration finished.");
        return (SsiInterfaceTypeProxy)currentObject;
      }
    }
 
    // Type-unsafe IEnumerator.Current
    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }
 
    public bool MoveNext() {
      int size = collectionRef.Count;
      // Count is read again on every call. With 3 elements the calls move to indices 0, 1 and 2;
      // the fourth returns false because 3 < 3 fails, and the index stays at 2.
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }
 
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }
    
    /// <summary>
    /// Only resets the position; the vector and its native object are left untouched.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.SsiInterfaceTypeVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SsiInterfaceTypeProxy getitem(int index) {
    // The native call returns an int, which is cast to SsiInterfaceTypeProxy. No index check is
    // made on this side, so a native error shows up through the pending-exception check.
    int ret = TorvaDorCommonPINVOKE.SsiInterfaceTypeVector_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (SsiInterfaceTypeProxy)ret;
  }

  /// <summary>
  /// The new native vector is owned, so disposing this wrapper or finalizing it deletes the vector.
  /// </summary>
  public SsiInterfaceTypeVector() : this(TorvaDorCommonPINVOKE.new_SsiInterfaceTypeVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
