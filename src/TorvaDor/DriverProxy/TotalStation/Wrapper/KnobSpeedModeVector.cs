/*
 * Exposes a native vector of KnobSpeedModeProxy values as a read-only IEnumerable. Count and the
 * indexer go straight to the native size and getitem calls, and the int each item returns is cast
 * to KnobSpeedModeProxy. The nested enumerator pulls one item per MoveNext, re-reading the size
 * each time. Native failures are turned into managed exceptions right after each call.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using CalibrationBridge;

public class KnobSpeedModeVector : IEnumerable<KnobSpeedModeProxy>  {
  private HandleRef swigCPtr;
  /// <summary>
  /// Tells Dispose whether it must free the native vector. It is cleared before the delete, so the
  /// vector is freed only once.
  /// </summary>
  protected bool swigCMemOwn;

  internal KnobSpeedModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(KnobSpeedModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~KnobSpeedModeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero pointer marks a disposed or empty wrapper, and Dispose then only suppresses
      // finalization.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_KnobSpeedModeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public KnobSpeedModeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Every read of Count is a native round trip, so loops should read it once.
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<KnobSpeedModeProxy> System.Collections.Generic.IEnumerable<KnobSpeedModeProxy>.GetEnumerator() {
    return new KnobSpeedModeVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new KnobSpeedModeVectorEnumerator(this);
  }

  public KnobSpeedModeVectorEnumerator GetEnumerator() {
    return new KnobSpeedModeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class KnobSpeedModeVectorEnumerator : System.Collections.Generic.IEnumerator<KnobSpeedModeProxy>, System.Collections.IEnumerator 
  {
    private KnobSpeedModeVector collectionRef;
    /// <summary>
    /// -1 means MoveNext has not yet succeeded, and Current throws in that state.
    /// </summary>
    private int currentIndex;
    private object currentObject;

public KnobSpeedModeVectorEnumerator(KnobSpeedModeVector collection)     {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

public KnobSpeedModeProxy Current     {
      get {
        if (currentIndex == -1)

          throw new System.InvalidOperationException("Enumeration not started.");

        // Fires only when the native vector has become shorter since the item was fetched.
        // Ordinary traversal never passes the last index.
        if (currentIndex > collectionRef.Count - 1)

          throw new System.InvalidOperationException("Enumeration finished.");

        return (KnobSpeedModeProxy)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // For a vector of 3, successful calls move the index to 0, 1 and 2. The fourth call returns
      // false and leaves the index at 2.
      bool moveOkay = (currentIndex+1 < size) && (size != 0);
      if (moveOkay) {
        currentIndex++;
        // Fetches the item now, so Current later returns this value even if the native element
        // changes.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    /// <summary>
    /// Allows the traversal to start over from before the first item.
    /// </summary>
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
    uint ret = NativeBindings.KnobSpeedModeVector_size(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public KnobSpeedModeProxy getitem(int index) {
    // The native vector hands back a plain int, which is converted by the cast below after the
    // pending-exception check.
    int ret = NativeBindings.KnobSpeedModeVector_getitem(swigCPtr, index);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return (KnobSpeedModeProxy)ret;
  }

  /// <summary>
  /// Wraps a newly created native vector and owns it.
  /// </summary>
  public KnobSpeedModeVector() : this(NativeBindings.new_KnobSpeedModeVector(), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
