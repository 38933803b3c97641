/*
 * Presents a native vector of imaging property types as a read-only, enumerable collection. Count
 * and the indexer each call native code: the native size is converted to int, and each native
 * integer item is cast to ImagingPropertyTypeProxy. The enumerator walks the vector through these
 * two members. The public constructor makes an empty native vector that the wrapper owns and
 * deletes on Dispose or finalization.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CaptureParameters;

public class ImagingPropertyTypeVector : IEnumerable<ImagingPropertyTypeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ImagingPropertyTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ImagingPropertyTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ImagingPropertyTypeVector() {
  Dispose();
}

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ImagingPropertyTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ImagingPropertyTypeProxy this[int index]  {
    get => getitem(index);
  }

  public int Count {
    // Each read calls native code; nothing is cached.
    get => (int)Size();
  }

  IEnumerator<ImagingPropertyTypeProxy> IEnumerable<ImagingPropertyTypeProxy>.GetEnumerator() {
    return new ImagingPropertyTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new ImagingPropertyTypeVectorEnumerator(this);
  }

  public ImagingPropertyTypeVectorEnumerator GetEnumerator() {
    return new ImagingPropertyTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class ImagingPropertyTypeVectorEnumerator : IEnumerator<ImagingPropertyTypeProxy>
  {
    private ImagingPropertyTypeVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Holds the item fetched by the last successful MoveNext.
    /// </summary>
    private object currentObject;

    public ImagingPropertyTypeVectorEnumerator(ImagingPropertyTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public ImagingPropertyTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // MoveNext never advances past the last index, so this check fires only when the vector
        // has shrunk since the current item was fetched.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (ImagingPropertyTypeProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Count is re-read on every step, so the walk follows changes in the native size. With 3
      // items, MoveNext returns true at indexes 0, 1 and 2, then false on the fourth call, leaving
      // the index at 2.
      int size = collectionRef.Count;
      bool moveOkay = currentIndex+1 < size;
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
    /// Only resets the position; the enumerator does not own the vector, so the vector is left
    /// untouched.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public uint Size() {
    uint ret = VisionNativeMethods.CSharp_ImagingPropertyTypeVector_size(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public ImagingPropertyTypeProxy getitem(int index) {
    // Any exception the native side records for this index is rethrown by the check below.
    int ret = VisionNativeMethods.CSharp_ImagingPropertyTypeVector_getitem(swigCPtr, index);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return (ImagingPropertyTypeProxy)ret;
  }

  public ImagingPropertyTypeVector() : this(VisionNativeMethods.CSharp_new_ImagingPropertyTypeVector(), true) {
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

}

}
