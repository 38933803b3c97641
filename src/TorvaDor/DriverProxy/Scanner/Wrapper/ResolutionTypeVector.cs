/*
 * Gives managed code a read-only, enumerable view of a native list of resolution values. Each
 * access to Count or the indexer is a fresh native call through size or getitem, followed by a
 * check of ScannerNative.PendingExceptionStore that rethrows any recorded native error. The nested
 * enumerator relies on those two members to move from index zero upward. Using the public
 * constructor creates an empty native list owned by this wrapper, which Dispose or the finalizer
 * then deletes.
 */
namespace TorvaDor.DriverProxy.Scanner.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using ProductInfo;

public class ResolutionTypeVector : IEnumerable<ResolutionTypeProxy>, IEnumerable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag for the native list. It is cleared before the native delete, so a repeated
  /// Dispose frees nothing further.
  /// </summary>
  protected bool swigCMemOwn;

  internal ResolutionTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ResolutionTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResolutionTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ScannerNative.CSharp_delete_ResolutionTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ResolutionTypeProxy this[int index] {
    get {
      // The index reaches the native side as given, with no managed range check.
      return getitem(index);
    }
  }

  public int Count {
    get {
      // The size arrives unsigned; after the cast to int, a value beyond int.MaxValue would appear
      // negative.
      return (int)size();
    }
  }

  IEnumerator<ResolutionTypeProxy> IEnumerable<ResolutionTypeProxy>.GetEnumerator() {
    return new ResolutionTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new ResolutionTypeVectorEnumerator(this);
  }

  /// <summary>
  /// foreach uses this concrete enumerator. The interface implementations above return the same
  /// type for code working through IEnumerable.
  /// </summary>
  public ResolutionTypeVectorEnumerator GetEnumerator() {
    return new ResolutionTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class ResolutionTypeVectorEnumerator : IEnumerator<ResolutionTypeProxy>, IDisposable , IEnumerator {
    private ResolutionTypeVector collectionRef;
    /// <summary>
    /// Holds -1 until the first MoveNext, and again after Reset or Dispose.
    /// </summary>
    private int currentIndex;
    private object currentObject;

    public ResolutionTypeVectorEnumerator(ResolutionTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public ResolutionTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Because Count is queried anew, an index left beyond a shrunken native list makes this
        // throw.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (ResolutionTypeProxy)currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // The size is re-read each step. With two elements, calls succeed at indexes 0 and 1, and
      // the third fails since 1 + 1 is not below 2.
      bool moveOkay = (currentIndex+1 < size) && (size > 0);
      if (moveOkay) {
        currentIndex++;
        // The value is stored when the enumerator moves, so Current reads the cached value rather
        // than native memory.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    public void Dispose() {
      // Clears position state only; the underlying vector stays as it is.
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = ScannerNative.CSharp_ResolutionTypeVector_size(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public ResolutionTypeProxy getitem(int index) {
    int ret = ScannerNative.CSharp_ResolutionTypeVector_getitem(swigCPtr, index);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return (ResolutionTypeProxy)ret;
  }

  public ResolutionTypeVector() : this(ScannerNative.CSharp_new_ResolutionTypeVector(), true) {
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

}

}
