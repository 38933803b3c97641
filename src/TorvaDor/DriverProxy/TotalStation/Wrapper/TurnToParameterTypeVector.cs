/*
 * Exposes a native vector of parameter-type values as a read-only, enumerable sequence. Count and
 * the indexer call the public size and getitem methods. These forward the handle to NativeBindings
 * and rethrow any exception the native side left pending, and getitem casts the returned int to
 * the TurnToParameterTypeProxy enum. The nested enumerator checks indices against the live Count
 * and does not detect changes made during enumeration.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

using System.Collections;
using System.Collections.Generic;

using CalibrationBridge;

public class TurnToParameterTypeVector : IEnumerable<TurnToParameterTypeProxy>, IEnumerable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only for wrappers that must delete the native vector; Dispose clears it before deleting.
  /// </summary>
  protected bool swigCMemOwn;
  
  internal TurnToParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(TurnToParameterTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TurnToParameterTypeVector() {
    Dispose();
  }

  /// <summary>
  /// The lock and the zero-handle check make repeated or finalizer-driven calls delete at most
  /// once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_TurnToParameterTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public TurnToParameterTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    } 
  }

  System.Collections.Generic.IEnumerator<TurnToParameterTypeProxy> System.Collections.Generic.IEnumerable<TurnToParameterTypeProxy>.GetEnumerator() {
    return new TurnToParameterTypeVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new TurnToParameterTypeVectorEnumerator(this);
  }

  public TurnToParameterTypeVectorEnumerator GetEnumerator() {
    return new TurnToParameterTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class TurnToParameterTypeVectorEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<TurnToParameterTypeProxy>
  {
    private TurnToParameterTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public TurnToParameterTypeVectorEnumerator(TurnToParameterTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public TurnToParameterTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Compares against the live Count, so if the vector shrinks below the current index,
        // Current reports the enumeration as finished.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        // Returns the value cached by the last successful MoveNext; it was boxed into
        // currentObject and is unboxed here.
        return (TurnToParameterTypeProxy)currentObject;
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
      // Only the next index is checked. Unlike the feature-vector enumerator, there is no size
      // snapshot here.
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

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

  }

  public uint size() {
    uint ret = NativeBindings.CSharp_TurnToParameterTypeVector_size(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public TurnToParameterTypeProxy getitem(int index) {
    // The native side returns the element as an int. The cast on return does not check that the
    // value is a defined enum member.
    int ret = NativeBindings.CSharp_TurnToParameterTypeVector_getitem(swigCPtr, index);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return (TurnToParameterTypeProxy)ret;
  }

  /// <summary>
  /// Creates and owns an empty native vector; Dispose or the finalizer deletes it.
  /// </summary>
  public TurnToParameterTypeVector() : this(NativeBindings.CSharp_new_TurnToParameterTypeVector(), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
