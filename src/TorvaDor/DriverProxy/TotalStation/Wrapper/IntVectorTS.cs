/*
 * Wraps a native vector of ints as a read-only C# collection. Count and the indexer call size()
 * and getitem() through NativeBindings and rethrow pending native exceptions. The nested
 * enumerator steps an index up from -1, reads each element from the live native vector and stores
 * it boxed in currentObject. Dispose or the finalizer deletes the native vector only when
 * swigCMemOwn is set, then zeroes swigCPtr so the release happens once.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using CalibrationBridge;

public class IntVectorTS : IEnumerable<int>
 {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Internal wrappers around an existing pointer choose ownership here. Passing false leaves
  /// deletion to whoever owns the native vector.
  /// </summary>
  internal IntVectorTS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// hitting a null reference in C#.
  /// </summary>
  internal static HandleRef GetCPtr(IntVectorTS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IntVectorTS() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IntVectorTS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count  {
    get {
      // Casts the native unsigned size to int on each read, and no count is cached.
      return (int)size();
    }
  }

  IEnumerator<int> IEnumerable<int>.GetEnumerator() {
    return new IntVectorTSEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new IntVectorTSEnumerator(this);
  }

  public IntVectorTSEnumerator GetEnumerator() {
    return new IntVectorTSEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class IntVectorTSEnumerator : IEnumerator<int>, System.IDisposable {
    private IntVectorTS collectionRef;
    private int currentIndex;
    /// <summary>
    /// Holds the element as an object, so each int is boxed in MoveNext and unboxed in Current.
    /// </summary>
    private object currentObject;

    public IntVectorTSEnumerator(IntVectorTS collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public int Current  {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (int)currentObject;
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
      // With an empty vector the test 0 < 0 fails at once, so foreach runs no iterations and never
      // reads Current.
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

    /// <summary>
    /// Only resets the index and leaves the native vector alone, because the enumerator holds a
    /// reference to the collection but does not own it.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public IntVectorTS() : this(NativeBindings.new_IntVectorTS(), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public uint size() {
    uint ret = NativeBindings.IntVectorTS_size(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public int getitem(int index) {
    int ret = NativeBindings.IntVectorTS_getitem(swigCPtr, index);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }
}
}
