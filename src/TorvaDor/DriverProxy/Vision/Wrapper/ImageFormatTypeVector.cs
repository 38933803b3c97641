/*
 * Read-only managed view of a native vector of image-format values. Count and the indexer each
 * call into native code. The nested enumerator walks indices 0 to Count-1 and fetches each element
 * on demand, so foreach works over the native vector without copying it first. Dispose deletes the
 * native vector only when this proxy owns it.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using CaptureParameters;
namespace TorvaDor.DriverProxy.Vision.Wrapper {
public class ImageFormatTypeVector : IEnumerable<ImageFormatTypeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ImageFormatTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ImageFormatTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ImageFormatTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ImageFormatTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The index is passed to getitem without any bounds check on the managed side.
  /// </summary>
  public ImageFormatTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// The native size is unsigned; for sizes above int.MaxValue the cast to int wraps.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<ImageFormatTypeProxy> System.Collections.Generic.IEnumerable<ImageFormatTypeProxy>.GetEnumerator() {
    return new ImageFormatTypeVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ImageFormatTypeVectorEnumerator(this);
  }

  /// <summary>
  /// This public overload returns the concrete enumerator type, which foreach binds to directly.
  /// The two explicit interface versions serve callers that hold the vector as IEnumerable.
  /// </summary>
  public ImageFormatTypeVectorEnumerator GetEnumerator() {
    return new ImageFormatTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class ImageFormatTypeVectorEnumerator : System.Collections.Generic.IEnumerator<ImageFormatTypeProxy>, System.IDisposable, System.Collections.IEnumerator {
    private ImageFormatTypeVector collectionRef;
    /// <summary>
    /// A value of -1 means the enumerator is before the first element; Current throws while it
    /// holds that value.
    /// </summary>
    private int currentIndex;
    private object currentObject;

    public ImageFormatTypeVectorEnumerator(ImageFormatTypeVector collection) {
      collectionRef = collection;
      Reset();
    }

    public ImageFormatTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (ImageFormatTypeProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Count is read on every call, so the bound follows the native vector's current size. Example
    /// with two elements: the first two calls move to indices 0 and 1 and return true. The third
    /// finds 2 &lt; 2 false and returns false, leaving the index at 1.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size > 0);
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
    /// Resets state only. The enumerator holds nothing native, so the vector stays usable
    /// afterwards.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public uint size() {
    uint ret = VisionNativeMethods.CSharp_ImageFormatTypeVector_size(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public ImageFormatTypeProxy getitem(int index) {
    int ret = VisionNativeMethods.CSharp_ImageFormatTypeVector_getitem(swigCPtr, index);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return (ImageFormatTypeProxy)ret;
  }

  /// <summary>
  /// Creates a new, empty native vector owned by this proxy.
  /// </summary>
  public ImageFormatTypeVector() : this(VisionNativeMethods.CSharp_new_ImageFormatTypeVector(), true) {
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

}

}
