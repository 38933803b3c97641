/*
 * Exposes a native vector of strings as a read-only enumerable of managed strings. Each read of
 * Count or of an element calls the native size or getitem functions, and each call is followed by
 * a pending exception check. The nested enumerator steps an index from -1 upward, caching each
 * fetched string for Current. The native vector is deleted on Dispose or finalization only when
 * this wrapper was created as its owner.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using CaptureParameters;

public class StringVectorVision : IEnumerable<string>
 {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public string this[int index]  {
    get {
      // The index is passed unchecked to native getitem, so out-of-range behavior depends on that
      // call and its pending exception.
      return getitem(index);
    }
  }

  public int Count {
    get {
      // The unsigned native size is narrowed to int, and in an unchecked context values above
      // int.MaxValue come out negative.
      return (int)size();
    }
  }

  IEnumerator<string> IEnumerable<string>.GetEnumerator() {
    return new StringVectorVisionEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new StringVectorVisionEnumerator(this);
  }

  public StringVectorVisionEnumerator GetEnumerator() {
    return new StringVectorVisionEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class StringVectorVisionEnumerator : System.Collections.Generic.IEnumerator<string>
  {
    public StringVectorVisionEnumerator(StringVectorVision collection) {
      this.collection = collection;
      Reset();
    }

    public string Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        // Because MoveNext keeps the index at the last element once it returns false, this branch
        // fires only when the native vector shrank during enumeration.
        if (currentIndex > collection.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (string)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current{
      get{
        return Current;
      }
    }

    public bool MoveNext() {
        int size = collection.Count;
        // For an empty vector, 0 < 0 fails on the first call, so enumeration yields nothing and
        // Current keeps throwing "not started".
        bool moveOkay = (currentIndex + 1 < size);
        if ( moveOkay ) {
          currentIndex++;
          // Fetches the string from native memory once per step.
          currentObject = collection[currentIndex];
        }
        return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Resets the position only, with no effect on the native vector.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    private StringVectorVision collection;
    private int currentIndex;
    private object currentObject;
  }

  /// <summary>
  /// Wraps an existing native pointer, and ownership decides whether Dispose frees it.
  /// </summary>
  internal StringVectorVision(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(StringVectorVision obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StringVectorVision() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing ownership before the delete makes a repeated Dispose skip the native free.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_StringVectorVision(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = VisionNativeMethods.CSharp_StringVectorVision_size(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public string getitem(int index) {
    string ret = VisionNativeMethods.CSharp_StringVectorVision_getitem(swigCPtr, index);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Creates a new native string vector owned by this wrapper.
  /// </summary>
  public StringVectorVision() : this(VisionNativeMethods.CSharp_new_StringVectorVision(), true) {
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

}

}
