/*
 * Exposes a native sequence of point format values as a read-only, enumerable managed collection.
 * Count and the indexer each call into native code through size and getitem, so every read sees
 * the native contents at that moment, and each call checks ScannerNative.PendingExceptionStore
 * afterwards. The nested enumerator walks indexes from zero using those two members. The public
 * constructor creates an empty native vector that this wrapper owns and deletes in Dispose or the
 * finalizer.
 */
namespace TorvaDor.DriverProxy.Scanner.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using ProductInfo;

public class PointFormatTypeVector : IEnumerable<PointFormatTypeProxy>, IEnumerable {
  private HandleRef swigCPtr;
  /// <summary>
  /// This is true when the wrapper owns the native vector. Dispose clears it before deleting, so
  /// the native delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal PointFormatTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PointFormatTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PointFormatTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ScannerNative.CSharp_delete_PointFormatTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public PointFormatTypeProxy this[int index] {
    get {
      // The index goes to the native getitem unchecked; negative or too-large values are left to
      // the native side.
      return getitem(index);
    }
  }

  public int Count {
    get {
      // The unsigned native size is cast to int, so a size above int.MaxValue would come out
      // negative.
      return (int)size();
    }
  }

  IEnumerator<PointFormatTypeProxy> IEnumerable<PointFormatTypeProxy>.GetEnumerator() {
    return new PointFormatTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new PointFormatTypeVectorEnumerator(this);
  }

  /// <summary>
  /// foreach binds to this public method and gets the concrete enumerator type. The two explicit
  /// interface versions serve callers that see the collection only as IEnumerable.
  /// </summary>
  public PointFormatTypeVectorEnumerator GetEnumerator() {
    return new PointFormatTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class PointFormatTypeVectorEnumerator : IEnumerator<PointFormatTypeProxy>, IDisposable , IEnumerator {
    private PointFormatTypeVector collectionRef;
    /// <summary>
    /// A value of -1 means before the first element. MoveNext advances it, and Reset and Dispose
    /// return it to -1.
    /// </summary>
    private int currentIndex;
    private object currentObject;

    public PointFormatTypeVectorEnumerator(PointFormatTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public PointFormatTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Count is read again here, so if the native vector has shrunk below the current index,
        // this throws instead of returning a stale value.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (PointFormatTypeProxy)currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // The size is fetched on every step, so changes in length during enumeration are honoured.
      // With three elements, MoveNext succeeds at indexes 0, 1 and 2; the fourth call fails
      // because 2 + 1 is not below 3.
      bool moveOkay = (currentIndex+1 < size) && (size > 0);
      if (moveOkay) {
        currentIndex++;
        // The element is read once and cached, so Current makes no native call.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    public void Dispose() {
      // This only rewinds the position; the vector itself is left undisposed.
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = ScannerNative.CSharp_PointFormatTypeVector_size(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public PointFormatTypeProxy getitem(int index) {
    int ret = ScannerNative.CSharp_PointFormatTypeVector_getitem(swigCPtr, index);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return (PointFormatTypeProxy)ret;
  }

  public PointFormatTypeVector() : this(ScannerNative.CSharp_new_PointFormatTypeVector(), true) {
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

}

}
