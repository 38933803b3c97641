/*
 * Gives read-only access to a native vector of channel restrictions, with a count, an indexer and
 * foreach support. Count and the indexer call size and getitem, which reach the native side. The
 * enumerator walks through Count and the indexer, reading both again at each step. Every access
 * makes a fresh non-owning element wrapper, so disposing an element never deletes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// Dispose is public, but the class does not declare IDisposable, so a using statement will not
/// accept it.
/// </summary>
public class ChannelRestrictionVector : IEnumerable<ChannelRestrictionProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ChannelRestrictionVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ChannelRestrictionVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ChannelRestrictionVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ChannelRestrictionVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
    public ChannelRestrictionProxy this[int index]  {
      get {
        return getitem(index);
      }
   }

  public int Count {
    get {
      // The cast from uint wraps to a negative number for sizes above int.MaxValue.
      return (int)size();
    }
  }

  IEnumerator<ChannelRestrictionProxy> IEnumerable<ChannelRestrictionProxy>.GetEnumerator() {
     return new ChannelRestrictionVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new ChannelRestrictionVectorEnumerator(this);
  }

  /// <summary>
  /// This public overload lets foreach use the concrete enumerator type.
  /// </summary>
  public ChannelRestrictionVectorEnumerator GetEnumerator() {
    return new ChannelRestrictionVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class ChannelRestrictionVectorEnumerator : IEnumerator<ChannelRestrictionProxy>, System.IDisposable
  {
    private ChannelRestrictionVector collectionRef;
    /// <summary>
    /// -1 means before the first element, and Reset and Dispose return it there.
    /// </summary>
    private int currentIndex;
    private object currentObject;

    public ChannelRestrictionVectorEnumerator(ChannelRestrictionVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public ChannelRestrictionProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Count is read again here, so if the vector shrinks, Current throws even after a
        // successful MoveNext.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (ChannelRestrictionProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Count is read on every step, so a change in the vector's size shows in the next MoveNext.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // Each step builds a new element wrapper through getitem.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Only resets the position; the vector is not disposed.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.ChannelRestrictionVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ChannelRestrictionProxy getitem(int index) {
    // Ownership false: the element wrapper keeps no reference to this vector and never deletes its
    // record.
    ChannelRestrictionProxy ret = new ChannelRestrictionProxy(TorvaDorCommonPINVOKE.ChannelRestrictionVector_getitem(swigCPtr, index), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ChannelRestrictionVector() : this(TorvaDorCommonPINVOKE.new_ChannelRestrictionVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
