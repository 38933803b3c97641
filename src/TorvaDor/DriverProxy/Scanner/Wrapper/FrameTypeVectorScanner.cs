namespace TorvaDor.DriverProxy.Scanner.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using ProductInfo;

/// <summary>
/// Read-only view of a native vector of frame types; items are enum values copied out one at a
/// time on each index access.
/// </summary>
public class FrameTypeVectorScanner : IEnumerable<global::TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy>, IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, Dispose only forgets the pointer and leaves the native vector alive.
  /// </summary>
  internal FrameTypeVectorScanner(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FrameTypeVectorScanner obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FrameTypeVectorScanner() {
    Dispose();
  }

  /// <summary>
  /// Ownership is dropped before the native delete, so repeated Dispose calls delete at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ScannerNative.CSharp_delete_FrameTypeVectorScanner(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public global::TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// Each read asks the native vector again; the uint size is cast to int, which turns negative
  /// past int.MaxValue.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<global::TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy> IEnumerable<global::TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy>.GetEnumerator() {
    return new FrameTypeVectorScannerEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new FrameTypeVectorScannerEnumerator(this);
  }

  /// <summary>
  /// The public typed GetEnumerator lets foreach use the sealed enumerator directly instead of the
  /// interface.
  /// </summary>
  public FrameTypeVectorScannerEnumerator GetEnumerator() {
    return new FrameTypeVectorScannerEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class FrameTypeVectorScannerEnumerator : IEnumerator<global::TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy>, IDisposable , IEnumerator {
    private FrameTypeVectorScanner collectionRef;
    private int currentIndex;
    private object currentObject;

    public FrameTypeVectorScannerEnumerator(FrameTypeVectorScanner collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public global::TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Count is re-read here, so a native vector that shrank below the current position makes
        // Current throw.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (global::TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy)currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Size is taken once per step; for an empty vector the first MoveNext returns false and
      // Current keeps throwing "not started".
      bool moveOkay = (currentIndex+1 < size) && (size > 0);
      if (moveOkay) {
        currentIndex++;
        // The item is cached, so Current keeps returning it even if the native element changes
        // afterwards.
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
    uint ret = ScannerNative.CSharp_FrameTypeVectorScanner_size(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public global::TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy getitem(int index) {
    // Range checking of index is left to the native side; a failure is rethrown from the pending
    // store.
    int ret = ScannerNative.CSharp_FrameTypeVectorScanner_getitem(swigCPtr, index);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return (global::TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy)ret;
  }

  /// <summary>
  /// Creates an empty native vector owned by this wrapper.
  /// </summary>
  public FrameTypeVectorScanner() : this(ScannerNative.CSharp_new_FrameTypeVectorScanner(), true) {
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

}

}
