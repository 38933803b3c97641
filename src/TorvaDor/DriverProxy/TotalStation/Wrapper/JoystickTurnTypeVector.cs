/*
 * Gives read-only, enumerable access to a native vector of JoystickTurnTypeProxy values. It holds
 * only a pointer, and every Count, indexer or enumerator step is a fresh native call. Raw int
 * items are cast to JoystickTurnTypeProxy, and a pending native error becomes a thrown exception
 * after each call.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using CalibrationBridge;

public class JoystickTurnTypeVector : IEnumerable<JoystickTurnTypeProxy>  {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set only by the public constructor or by callers passing true. It decides whether Dispose
  /// deletes the native vector.
  /// </summary>
  protected bool swigCMemOwn;

  internal JoystickTurnTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(JoystickTurnTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~JoystickTurnTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Zeroing the pointer makes repeated Dispose calls, including the one from the finalizer, do
      // nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_JoystickTurnTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public JoystickTurnTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<JoystickTurnTypeProxy> System.Collections.Generic.IEnumerable<JoystickTurnTypeProxy>.GetEnumerator() {
    return new JoystickTurnTypeVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new JoystickTurnTypeVectorEnumerator(this);
  }

  /// <summary>
  /// The public, concretely typed overload is what foreach binds to, so it avoids the interface
  /// call.
  /// </summary>
  public JoystickTurnTypeVectorEnumerator GetEnumerator() {
    return new JoystickTurnTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class JoystickTurnTypeVectorEnumerator : System.Collections.Generic.IEnumerator<JoystickTurnTypeProxy>, System.Collections.IEnumerator 
  {
    private JoystickTurnTypeVector collectionRef;
    /// <summary>
    /// Stays at -1 until the first MoveNext succeeds.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Caches the item read by the last successful MoveNext, so Current makes no native call.
    /// </summary>
    private object currentObject;

public JoystickTurnTypeVectorEnumerator(JoystickTurnTypeVector collection)     {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

public JoystickTurnTypeProxy Current     {
      get {
        if (currentIndex == -1)

          throw new System.InvalidOperationException("Enumeration not started.");

        // Count is read again here, so Current throws if the native vector shrank below the cached
        // position.
        if (currentIndex > collectionRef.Count - 1)

          throw new System.InvalidOperationException("Enumeration finished.");

        return (JoystickTurnTypeProxy)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // With size 2, the index moves -1 to 0 and then 0 to 1, and the third call fails because 2 <
      // 2 is false. With size 0 the first call fails.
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

    /// <summary>
    /// Only resets the enumerator's own state. The vector is left untouched.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }
  public uint size() {
    uint ret = NativeBindings.JoystickTurnTypeVector_size(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public JoystickTurnTypeProxy getitem(int index) {
    // The index is passed through unchecked. Any native error for it surfaces as the pending
    // exception thrown next.
    int ret = NativeBindings.JoystickTurnTypeVector_getitem(swigCPtr, index);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return (JoystickTurnTypeProxy)ret;
  }

  public JoystickTurnTypeVector() : this(NativeBindings.new_JoystickTurnTypeVector(), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
