/*
 * Presents a native vector of resolution entries as a read-only enumerable. Count and the indexer
 * call the native size and getitem on every access, and the nested enumerator walks indices from
 * zero through them. It re-reads Count on each step instead of caching it. Native errors become
 * managed exceptions after each call, and disposal deletes the native vector only when this
 * wrapper owns it.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using CaptureParameters;

public class ResolutionVector : IEnumerable<ResolutionProxy>
 {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ResolutionProxy this[int index] {
    get {
      // There is no bounds check here, so an out-of-range index reaches native getitem, and any
      // failure arrives through the pending exception check.
      return getitem(index);
    }
  }

  public int Count {
    get {
      // The unsigned native size is cast to int, so in the default unchecked context a size above
      // int.MaxValue would wrap to a negative count.
      return (int)size();
    }
  }

  IEnumerator<ResolutionProxy> IEnumerable<ResolutionProxy>.GetEnumerator() {
    return new ResolutionVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new ResolutionVectorEnumerator(this);
  }

  public ResolutionVectorEnumerator GetEnumerator() {
    return new ResolutionVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class ResolutionVectorEnumerator : System.Collections.Generic.IEnumerator<ResolutionProxy>
  {
    public ResolutionVectorEnumerator(ResolutionVector collection) {
      this.collection = collection;
      Reset();
    }

    public ResolutionProxy Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        // MoveNext never moves past the last valid index, so this branch is hit only when the
        // native size has shrunk below the current position.
        if (currentIndex > collection.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (ResolutionProxy)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current{
      get{
        return Current;
      }
    }

    public bool MoveNext() {
        int size = collection.Count;
        // With three items, successive calls move the index from -1 to 0, 1 and 2, and then return
        // false with the index left at 2.
        bool moveOkay = (currentIndex + 1 < size);
        if ( moveOkay ) {
          currentIndex++;
          // The element is cached here so that Current does not repeat the native lookup.
          currentObject = collection[currentIndex];
        }
        return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Dispose only resets the position; it leaves the underlying vector untouched.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    private ResolutionVector collection;
    private int currentIndex;
    private object currentObject;
  }

  /// <summary>
  /// This constructor adopts an existing native pointer, and the flag decides whether Dispose will
  /// delete it.
  /// </summary>
  internal ResolutionVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ResolutionVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResolutionVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ResolutionVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = VisionNativeMethods.CSharp_ResolutionVector_size(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public ResolutionProxy getitem(int index) {
	var ret = VisionNativeMethods.CSharp_ResolutionVector_getitem(swigCPtr, index);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();

    return (ResolutionProxy)ret;
  }

  /// <summary>
  /// Allocates a new native vector that this wrapper owns and deletes on disposal.
  /// </summary>
  public ResolutionVector() : this(VisionNativeMethods.CSharp_new_ResolutionVector(), true) {
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

}

}
