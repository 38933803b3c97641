/*
 * Exposes a native vector of TargetTypeProxy values to .NET code as a read-only sequence. Both the
 * size and item lookups call into native code, after which any error recorded in
 * NativeBindings.PendingExceptionState is thrown. Enumeration runs through the nested enumerator,
 * which advances an index and reads each item through the indexer. Dispose and the finalizer share
 * one locked path, which deletes the native vector only when this wrapper owns it.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class TargetTypeVector : global::System.Collections.Generic.IEnumerable<TargetTypeProxy>, global::System.Collections.IEnumerable
    {
  /// <summary>
  /// Native address wrapped in a HandleRef, so the GC cannot collect this object during a call that
  /// uses the pointer. It is zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TargetTypeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper, so callers passing null send a null pointer to
  /// native code.
  /// </summary>
  internal static HandleRef getCPtr(TargetTypeVector obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~TargetTypeVector() {
    Dispose();
  }

  /// <summary>
  /// Only an owning wrapper deletes the native vector. Either kind then zeroes its handle, so later
  /// calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_TargetTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A getter only, with no setter. Indexes are passed to native getitem unchecked, and a bad index
  /// surfaces as the pending native exception.
  /// </summary>
  public TargetTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// The native count is a uint, so this cast to int is what foreach and the enumerator compare
  /// against.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<TargetTypeProxy> global::System.Collections.Generic.IEnumerable<TargetTypeProxy>.GetEnumerator() {
    return new TargetTypeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new TargetTypeVectorEnumerator(this);
  }

  /// <summary>
  /// Returning the concrete enumerator type lets foreach use it directly.
  /// </summary>
  public TargetTypeVectorEnumerator GetEnumerator() {
    return new TargetTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class TargetTypeVectorEnumerator : global::System.Collections.Generic.IEnumerator<TargetTypeProxy>, global::System.Collections.IEnumerator {
    private TargetTypeVector collectionRef;
    /// <summary>
    /// Begins at -1. MoveNext increments it only when another element exists.
    /// </summary>
    private int currentIndex;
    private object currentObject;

    public TargetTypeVectorEnumerator(TargetTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public TargetTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new global::System.InvalidOperationException("Enumeration not started.");
        // Because Count is re-read here, Current fails if items were removed after the last
        // MoveNext.
        if (currentIndex > collectionRef.Count - 1)
          throw new global::System.InvalidOperationException("Enumeration finished.");
        return (TargetTypeProxy)currentObject;
      }
    }

    // IEnumerator.Current
    global::System.Object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    // Type-safe iterator MoveNext
    public bool MoveNext() {
      int size = collectionRef.Count;
      // For a size of 3, the index reaches 0, 1 and 2 in turn, and the fourth call returns false
      // while the index stays at 2. For a size of 0, the first call already returns false.
      bool moveOkay = (currentIndex+1 < size) && (size > 0);
      if (moveOkay) {
        currentIndex++;
        // The element is read from native code at this point and cached for Current.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    // Type-safe IEnumerator.Reset
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Returns the enumerator to its starting state, the same as Reset.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public uint size() {
    // Native call. The pending-exception check below must follow it before the value is trusted.
    uint ret = NativeBindings.TargetTypeVector_size(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public TargetTypeProxy getitem(int index) {
    // The native result is cast directly to TargetTypeProxy.
    TargetTypeProxy ret = (TargetTypeProxy)NativeBindings.TargetTypeVector_getitem(swigCPtr, index);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Allocates an empty native vector owned by this wrapper. A failed construction throws the
  /// pending native exception.
  /// </summary>
  public TargetTypeVector() : this(NativeBindings.new_TargetTypeVector(), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
