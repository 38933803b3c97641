/*
 * Exposes a native list of panorama exposure modes as a read-only enumerable. Count and the
 * indexer each call into native code through size and getitem, rethrowing any exception that the
 * native side left pending. The nested enumerator walks indices upward from -1 and re-reads Count
 * on every MoveNext and Current, so each step sees the current native size. Dispose deletes the
 * native list only when this wrapper owns it, and the finalizer calls Dispose too.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using CaptureParameters;

public class PanoramaExposureModeVector : global::System.Collections.Generic.IEnumerable<PanoramaExposureModeProxy>
  {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PanoramaExposureModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(PanoramaExposureModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PanoramaExposureModeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_PanoramaExposureModeVector(swigCPtr);
        }
        // The handle is zeroed whether or not it is owned, so a second Dispose or the later
        // finalizer run does nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public PanoramaExposureModeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Narrows the native unsigned size to int for the collection-style API.
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<PanoramaExposureModeProxy> global::System.Collections.Generic.IEnumerable<PanoramaExposureModeProxy>.GetEnumerator() {
    return new PanoramaExposureModeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new PanoramaExposureModeVectorEnumerator(this);
  }

  public PanoramaExposureModeVectorEnumerator GetEnumerator() {
    return new PanoramaExposureModeVectorEnumerator(this);
  }

  public sealed class PanoramaExposureModeVectorEnumerator : global::System.Collections.IEnumerator, global::System.Collections.Generic.IEnumerator<PanoramaExposureModeProxy>
  {
    private PanoramaExposureModeVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Holds the element fetched by the last successful MoveNext, so reading Current does not call
    /// native code again.
    /// </summary>
    private object currentObject;

    public PanoramaExposureModeVectorEnumerator(PanoramaExposureModeVector collection) {
      collectionRef = collection;
      Reset();
    }

    public PanoramaExposureModeProxy Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        // For a list of two elements, MoveNext moves to index 0, then 1, then returns false and
        // leaves the index at 1, so this throws only if the list has since shrunk below the
        // current index.
        if (currentIndex > collectionRef.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (PanoramaExposureModeProxy)currentObject;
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
      // On an empty list, 0 < 0 is false, so the first call returns false and Current keeps
      // throwing "not started".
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

    /// <summary>
    /// Only resets the enumerator's position; the native list is untouched.
    /// </summary>
    public void Dispose()
    {
      currentIndex = -1;
      currentObject = null;
    }

  }

  public uint size() {
    uint ret = VisionNativeMethods.CSharp_PanoramaExposureModeVector_size(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public PanoramaExposureModeProxy getitem(int index) {
    PanoramaExposureModeProxy ret = (PanoramaExposureModeProxy)VisionNativeMethods.CSharp_PanoramaExposureModeVector_getitem(swigCPtr, index);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public PanoramaExposureModeVector() : this(VisionNativeMethods.CSharp_new_PanoramaExposureModeVector(), true) {
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

}

}
