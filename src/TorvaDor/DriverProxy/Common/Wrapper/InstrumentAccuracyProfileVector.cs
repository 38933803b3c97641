/*
 * Presents a native sequence of accuracy profiles as a C# collection with indexing, Count and
 * foreach support, all read-only. Count and the indexer call the native size and getitem each
 * time. The nested enumerator walks indices from 0 to Count minus one, fetching one element per
 * MoveNext. The default constructor makes a new native vector that this wrapper owns, while the
 * pointer constructor wraps an existing one and owns it only if told to.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class InstrumentAccuracyProfileVector : IEnumerable<InstrumentAccuracyProfileProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public InstrumentAccuracyProfileVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(InstrumentAccuracyProfileVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InstrumentAccuracyProfileVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_InstrumentAccuracyProfileVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public InstrumentAccuracyProfileProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // The native size is unsigned and is cast to int on each read, so changes on the native side
      // show up at once.
      return (int)size();
    }
  }

  IEnumerator<InstrumentAccuracyProfileProxy> IEnumerable<InstrumentAccuracyProfileProxy>.GetEnumerator() {
    return new InstrumentAccuracyProfileVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new InstrumentAccuracyProfileVectorEnumerator(this);
  }

  /// <summary>
  /// This public, strongly typed GetEnumerator is the one foreach picks over the explicit interface
  /// versions.
  /// </summary>
  public InstrumentAccuracyProfileVectorEnumerator GetEnumerator() {
    return new InstrumentAccuracyProfileVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class InstrumentAccuracyProfileVectorEnumerator : IEnumerator<InstrumentAccuracyProfileProxy> {
    private InstrumentAccuracyProfileVector collectionRef;
    /// <summary>
    /// -1 means before the first element; MoveNext advances it to the index of the element cached
    /// in currentObject.
    /// </summary>
    private int currentIndex;
    private object currentObject;

    public InstrumentAccuracyProfileVectorEnumerator(InstrumentAccuracyProfileVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public InstrumentAccuracyProfileProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // MoveNext never moves past Count minus one, so this throws only if the vector shrinks
        // after the current element was fetched.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (InstrumentAccuracyProfileProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Trace for a size of 2: from -1 the calls move to 0 and then 1, and the third call sees
      // that 2 < 2 is false and leaves currentIndex at 1.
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

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.InstrumentAccuracyProfileVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public InstrumentAccuracyProfileProxy getitem(int index) {
    // The index is passed unchecked to the native side, and any error it reports surfaces as the
    // pending exception thrown below.
    InstrumentAccuracyProfileProxy ret = (InstrumentAccuracyProfileProxy)TorvaDorCommonPINVOKE.InstrumentAccuracyProfileVector_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public InstrumentAccuracyProfileVector() : this(TorvaDorCommonPINVOKE.new_InstrumentAccuracyProfileVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
