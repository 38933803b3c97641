/*
 * Wraps a native vector of Brimeto360CheckIdModeProxy values as a read-only .NET enumerable. The
 * managed object holds only a handle to native memory. Count and the indexer forward to size and
 * getitem, which call CalibrationBridge.NativeBindings and then throw any pending exception. The
 * nested enumerator walks indices 0 to Count-1 through the indexer, so every step is a native
 * call. Dispose, called directly or from the finalizer, frees the native vector only when this
 * wrapper owns it.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class Brimeto360CheckIdModeVector : System.Collections.Generic.IEnumerable<Brimeto360CheckIdModeProxy>, System.Collections.IEnumerable
 {
  /// <summary>
  /// Native pointer tied to this wrapper, so the wrapper stays reachable while the handle is inside
  /// a platform invoke call; replaced by a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native vector; false when the pointer is only borrowed.
  /// </summary>
  protected bool swigCMemOwn;

  internal Brimeto360CheckIdModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(Brimeto360CheckIdModeVector obj) {
    // A null wrapper maps to a zero handle, so native calls get a null pointer instead of a
    // managed exception here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Brimeto360CheckIdModeVector() {
    Dispose();
  }

  public Brimeto360CheckIdModeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // The unsigned native size is narrowed to int and re-read on every access, so it follows
      // changes to the native vector.
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<Brimeto360CheckIdModeProxy> System.Collections.Generic.IEnumerable<Brimeto360CheckIdModeProxy>.GetEnumerator() {
    return new Brimeto360CheckIdModeVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new Brimeto360CheckIdModeVectorEnumerator(this);
  }

  public Brimeto360CheckIdModeVectorEnumerator GetEnumerator() {
    return new Brimeto360CheckIdModeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class Brimeto360CheckIdModeVectorEnumerator : System.Collections.Generic.IEnumerator
<Brimeto360CheckIdModeProxy>, System.Collections.IEnumerator
   {
    private Brimeto360CheckIdModeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public Brimeto360CheckIdModeVectorEnumerator(Brimeto360CheckIdModeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public Brimeto360CheckIdModeProxy Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        // Throws when the index lies past the end, for example when the vector shrank to one
        // element while the index was 2: 2 > 0.
        if (currentIndex > collectionRef.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (Brimeto360CheckIdModeProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Starting at -1 with three elements, successive calls move to 0, 1 and 2; the fourth finds
      // 3 < 3 false and returns false without moving.
      bool moveOkay = (currentIndex+1 < size) && (size != 0);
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

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public virtual void Dispose() {
    lock(this) {
      // Ownership is cleared before the delete, so a repeated Dispose, or the finalizer after it,
      // never frees the same native vector twice.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CalibrationBridge.NativeBindings.delete_Brimeto360CheckIdModeVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = CalibrationBridge.NativeBindings.Brimeto360CheckIdModeVector_size(swigCPtr);
    // A failure recorded during the native call is taken and thrown here, so it reaches the caller
    // as a managed exception.
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public Brimeto360CheckIdModeProxy getitem(int index) {
    int ret = CalibrationBridge.NativeBindings.Brimeto360CheckIdModeVector_getitem(swigCPtr, index);
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return (Brimeto360CheckIdModeProxy)ret;
  }

  /// <summary>
  /// The native vector is created first and passed to the internal constructor with ownership true;
  /// any pending exception is thrown only after that.
  /// </summary>
  public Brimeto360CheckIdModeVector() : this(CalibrationBridge.NativeBindings.new_Brimeto360CheckIdModeVector(), true) {
    if (CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
