/*
 * Presents a native list of preset values as a read-only managed collection that can be
 * enumerated. Both Count and the indexer go to native code on each access via size and getitem,
 * and each native call is followed by a check of ScannerNative.PendingExceptionStore. The nested
 * enumerator steps through indexes from zero with those members. A vector made by the public
 * constructor owns its empty native list and deletes it when disposed or finalized.
 */
namespace TorvaDor.DriverProxy.Scanner.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using ProductInfo;

public class PresetTypeVector : IEnumerable<PresetTypeProxy>, IEnumerable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Marks ownership of the native list. Dispose resets it ahead of the delete, so the list is
  /// freed only once.
  /// </summary>
  protected bool swigCMemOwn;

  internal PresetTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PresetTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PresetTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ScannerNative.CSharp_delete_PresetTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public PresetTypeProxy this[int index] {
    get {
      // No bounds check happens here; the raw index is handed to the native getitem.
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Casting the unsigned native size to int turns any size above int.MaxValue negative.
      return (int)size();
    }
  }

  IEnumerator<PresetTypeProxy> IEnumerable<PresetTypeProxy>.GetEnumerator() {
    return new PresetTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new PresetTypeVectorEnumerator(this);
  }

  /// <summary>
  /// Returning the concrete enumerator lets foreach use it directly. The explicit interface methods
  /// cover generic and non-generic IEnumerable callers.
  /// </summary>
  public PresetTypeVectorEnumerator GetEnumerator() {
    return new PresetTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class PresetTypeVectorEnumerator : IEnumerator<PresetTypeProxy>, IDisposable , IEnumerator {
    private PresetTypeVector collectionRef;
    /// <summary>
    /// Starts at -1, before the first element. Reset and Dispose set it back to -1.
    /// </summary>
    private int currentIndex;
    private object currentObject;

    public PresetTypeVectorEnumerator(PresetTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public PresetTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // The current Count is compared again, so shrinking the native list past the position
        // makes Current throw.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (PresetTypeProxy)currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Both conditions use a size taken fresh on each call. For an empty list, size is 0, so the
      // first MoveNext returns false and the index stays at -1.
      bool moveOkay = (currentIndex+1 < size) && (size > 0);
      if (moveOkay) {
        currentIndex++;
        // Caching the element here means repeated reads of Current do not touch native code.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    public void Dispose() {
      // Resets the position only; the vector is not disposed.
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = ScannerNative.CSharp_PresetTypeVector_size(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public PresetTypeProxy getitem(int index) {
    int ret = ScannerNative.CSharp_PresetTypeVector_getitem(swigCPtr, index);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return (PresetTypeProxy)ret;
  }

  public PresetTypeVector() : this(ScannerNative.CSharp_new_PresetTypeVector(), true) {
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

}

}
