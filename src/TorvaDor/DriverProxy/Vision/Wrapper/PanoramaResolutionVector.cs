/*
 * Presents a native sequence of panorama resolutions to managed code as an enumerable with Count,
 * an indexer and a nested enumerator. Element reads go through getitem and the size through size,
 * and each checks the pending-exception holder right after its native call. The ownership flag
 * passed to the constructor decides whether Dispose, or the finalizer that calls it, deletes the
 * native sequence; the public constructor creates and owns a fresh one.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using CaptureParameters;

public class PanoramaResolutionVector : global::System.Collections.Generic.IEnumerable<PanoramaResolutionProxy>
{
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PanoramaResolutionVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native code receives a null pointer.
  /// </summary>
  internal static HandleRef GetHandle(PanoramaResolutionVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PanoramaResolutionVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_PanoramaResolutionVector(swigCPtr);
        }
        // Clearing the handle makes later Dispose calls skip both branches.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public PanoramaResolutionProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<PanoramaResolutionProxy> global::System.Collections.Generic.IEnumerable<PanoramaResolutionProxy>.GetEnumerator() {
    return new PanoramaResolutionVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new PanoramaResolutionVectorEnumerator(this);
  }

  public PanoramaResolutionVectorEnumerator GetEnumerator() {
    return new PanoramaResolutionVectorEnumerator(this);
  }

  public sealed class PanoramaResolutionVectorEnumerator : global::System.Collections.IEnumerator, global::System.Collections.Generic.IEnumerator<PanoramaResolutionProxy>
  {
    private PanoramaResolutionVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public PanoramaResolutionVectorEnumerator(PanoramaResolutionVector collection) {
      collectionRef = collection;
      Reset();
    }

    public PanoramaResolutionProxy Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        // Count is read again on each access, so this compares against the current native size;
        // after MoveNext returns false, the index rests on the last element, which still reads
        // back here.
        if (currentIndex > collectionRef.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (PanoramaResolutionProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // For example, with three resolutions, indices 0, 1 and 2 succeed, and the fourth call sees
      // 3 < 3 as false and leaves the index unchanged.
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // The element is fetched once here and cached for Current.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    public void Dispose()
    {
      // Disposing the enumerator only forgets its position; it never disposes the sequence it
      // walks.
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = VisionNativeMethods.CSharp_PanoramaResolutionVector_size(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public PanoramaResolutionProxy getitem(int index) {
    PanoramaResolutionProxy ret = (PanoramaResolutionProxy)VisionNativeMethods.CSharp_PanoramaResolutionVector_getitem(swigCPtr, index);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public PanoramaResolutionVector() : this(VisionNativeMethods.CSharp_new_PanoramaResolutionVector(), true) {
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }
}
}
