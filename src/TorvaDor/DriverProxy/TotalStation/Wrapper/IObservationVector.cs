/*
 * Wraps a native vector of observation objects as a read-only C# collection. Count and the indexer
 * call size() and getitem(), which go through NativeBindings and rethrow any exception the native
 * side left pending. The nested enumerator steps an index up from -1 through those same calls, so
 * each step reads the live native vector. Dispose, or the finalizer, deletes the native vector
 * only when this wrapper owns it, then zeroes the handle.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using CalibrationBridge;

public class IObservationVector : IEnumerable<ITSObservationProxy>
 {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector. The public constructor sets it, and
  /// internal wrappers around a borrowed pointer pass false.
  /// </summary>
  protected bool swigCMemOwn;

  internal IObservationVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IObservationVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IObservationVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zeroed handle marks a wrapper that is already released, so a second Dispose call, or the
      // finalizer after Dispose, does nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IObservationVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ITSObservationProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count  {
    get {
      return (int)size();
    }
  }

  IEnumerator<ITSObservationProxy> IEnumerable<ITSObservationProxy>.GetEnumerator() {
    return new IObservationVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new IObservationVectorEnumerator(this);
  }

  /// <summary>
  /// Returning the concrete enumerator type lets foreach bind to this method directly instead of
  /// the interface versions.
  /// </summary>
  public IObservationVectorEnumerator GetEnumerator() {
    return new IObservationVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class IObservationVectorEnumerator : IEnumerator<ITSObservationProxy>, System.IDisposable {
    private IObservationVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public IObservationVectorEnumerator(IObservationVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public ITSObservationProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // This fires only when the native vector has shrunk below currentIndex + 1 since the last
        // MoveNext. After a normal end the index rests on the last element, and Current still
        // returns that element.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (ITSObservationProxy)currentObject;
      }
    }

    //C# maps IEnumerator<T>.Current (in the generic TypedEnumerator<T> case)
    //to IEnumerator<T>.get_Current() instead of the expected 
    //IEnumerator<T>.Current property, so we map it explicit.
    object System.Collections.IEnumerator.Current  {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // With Count 3 the index goes -1, 0, 1, 2. At 2 the test 3 < 3 fails, so MoveNext returns
      // false and the index stays on 2.
      bool moveOkay = (currentIndex+1 < size) && (size != 0);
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

  public IObservationVector() : this(NativeBindings.new_IObservationVector(), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public uint size() {
    uint ret = NativeBindings.IObservationVector_size(swigCPtr);
    // Native errors are stored rather than thrown across the boundary, and this check turns a
    // pending one into a C# exception.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public ITSObservationProxy getitem(int index) {
    IntPtr cPtr = NativeBindings.IObservationVector_getitem(swigCPtr, index);
    // The element wrapper is built without ownership, so disposing it leaves the element to the
    // vector. A zero pointer yields null.
    ITSObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new ITSObservationProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }
}
}
