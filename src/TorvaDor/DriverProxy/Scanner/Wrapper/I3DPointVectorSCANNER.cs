namespace TorvaDor.DriverProxy.Scanner.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using ProductInfo;

/// <summary>
/// Read-only view of a native vector of 3D points; each index access wraps the native element
/// without taking ownership, so an item is valid only while the vector is alive.
/// </summary>
public class I3DPointVectorSCANNER : IEnumerable<global::TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy>, IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, Dispose only forgets the pointer and leaves the native vector alive.
  /// </summary>
  internal I3DPointVectorSCANNER(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(I3DPointVectorSCANNER obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~I3DPointVectorSCANNER() {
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
          ScannerNative.CSharp_delete_I3DPointVectorSCANNER(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public global::TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy this[int index] {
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

  IEnumerator<global::TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy> IEnumerable<global::TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy>.GetEnumerator() {
    return new I3DPointVectorSCANNEREnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new I3DPointVectorSCANNEREnumerator(this);
  }

  /// <summary>
  /// The public typed GetEnumerator lets foreach use the sealed enumerator directly instead of the
  /// interface.
  /// </summary>
  public I3DPointVectorSCANNEREnumerator GetEnumerator() {
    return new I3DPointVectorSCANNEREnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class I3DPointVectorSCANNEREnumerator : IEnumerator<global::TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy>, IDisposable , IEnumerator {
    private I3DPointVectorSCANNER collectionRef;
    private int currentIndex;
    private object currentObject;

    public I3DPointVectorSCANNEREnumerator(I3DPointVectorSCANNER collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public global::TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Count is re-read here, so a native vector that shrank below the current position makes
        // Current throw.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (global::TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy)currentObject;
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
    uint ret = ScannerNative.CSharp_I3DPointVectorSCANNER_size(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public global::TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy getitem(int index) {
    // Range checking of index is left to the native side; a failure is rethrown from the pending
    // store.
    IntPtr cPtr = ScannerNative.CSharp_I3DPointVectorSCANNER_getitem(swigCPtr, index);
    global::TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy ret = (cPtr == IntPtr.Zero) ? null : new global::TorvaDor.DriverProxy.Common.Wrapper.I3DPointProxy(cPtr, false);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Creates an empty native vector owned by this wrapper.
  /// </summary>
  public I3DPointVectorSCANNER() : this(ScannerNative.CSharp_new_I3DPointVectorSCANNER(), true) {
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

}

}
