/*
 * Presents a native list of measurement parameter types as an enumerable .NET collection that
 * offers Count and index reads but no way to add elements. The wrapper holds the native address,
 * owns it when created through the public constructor, and releases it from Dispose or the
 * finalizer under a lock. The nested enumerator calls Count and the indexer on each step, so all
 * data stays on the native side. After every native call, a pending native error is taken from
 * PendingExceptionState and thrown.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
  using System;
  using System.Runtime.InteropServices;
  using System.Collections;
  using System.Collections.Generic;
  
  public class MeasurementParameterTypeVector : IEnumerable<MeasurementParameterTypeProxy> , IEnumerable {
    /// <summary>
    /// HandleRef keeps this wrapper reachable during each native call. The address is reset to zero
    /// by Dispose.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// When false, Dispose only drops the address and leaves the native list to its owner.
    /// </summary>
    protected bool swigCMemOwn;
    
    internal MeasurementParameterTypeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }
    
    internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(MeasurementParameterTypeVector obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }
    
    ~MeasurementParameterTypeVector() {
      Dispose();
    }
    
    public virtual void Dispose() {
        // The handle and ownership checks run inside the lock, so the finalizer and an explicit
        // Dispose cannot both reach the native delete.
        lock(this) {
          int handleCheck;
          if ((swigCPtr.Handle != global::System.IntPtr.Zero)) {
            handleCheck=0;
          }
          else {
            handleCheck=1;
          }
          if ((handleCheck==0)) {
                        int ownCheck;
            if (swigCMemOwn) {
              ownCheck=0;
            }
            else {
              ownCheck=1;
            }
            if ((ownCheck==0)) {
              // Clearing ownership first means a second pass through Dispose skips the delete.
              swigCMemOwn = false;
              global::CalibrationBridge.NativeBindings.CSharp_delete_MeasurementParameterTypeVector(swigCPtr);
            }
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
          global::System.GC.SuppressFinalize(this);
        }
    }
    
    public MeasurementParameterTypeProxy this[int index]  {
      get {
        // Each read crosses to native code, so a loop by index makes one native call per element
        // plus one for every Count check.
        return getitem(index);
      }
    }
    
    public int Count {
      get {
        // The unsigned native size is narrowed to int here, and callers see only the int.
        return (int)size();
      }
    }

    IEnumerator<MeasurementParameterTypeProxy> IEnumerable<MeasurementParameterTypeProxy> .GetEnumerator() {
      return new MeasurementParameterTypeVectorEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new MeasurementParameterTypeVectorEnumerator(this);
    }

    /// <summary>
    /// Returning the nested class directly gives foreach a typed Current without going through the
    /// interfaces.
    /// </summary>
    public MeasurementParameterTypeVectorEnumerator GetEnumerator() {
      return new MeasurementParameterTypeVectorEnumerator(this);
    }

    public uint size() {
      uint ret = global::CalibrationBridge.NativeBindings.CSharp_MeasurementParameterTypeVector_size(swigCPtr);
      int errorCheck;
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
        errorCheck=0;
      }
      else {
        errorCheck=1;
      }
      if ((errorCheck==0)) {
        throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      }
      return ret;
    }

    public MeasurementParameterTypeProxy getitem(int index) {
      // The index is passed to the native side unchanged. An out-of-range index surfaces here only
      // if the native side records an error.
      int ret = global::CalibrationBridge.NativeBindings.CSharp_MeasurementParameterTypeVector_getitem(swigCPtr, index);
      int errorCheck;
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
        errorCheck=0;
      }
      else {
        errorCheck=1;
      }
      if ((errorCheck==0)) {
        throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      }
      return (MeasurementParameterTypeProxy)ret;
    }

    /// <summary>
    /// Allocates a native list that this wrapper owns. This class has no members that add elements
    /// to it.
    /// </summary>
    public MeasurementParameterTypeVector() : this(global::CalibrationBridge.NativeBindings.CSharp_new_MeasurementParameterTypeVector(), true) {
      int errorCheck;
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) {
        errorCheck=0;
      }
      else {
        errorCheck=1;
      }
      if ((errorCheck==0)) {
        throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      }
    }

    // Type-safe enumerator
    public sealed class MeasurementParameterTypeVectorEnumerator : IEnumerator<MeasurementParameterTypeProxy> , IEnumerator {
      private MeasurementParameterTypeVector collectionRef;
      private int currentIndex;
      private object currentObject;

      public MeasurementParameterTypeVectorEnumerator(MeasurementParameterTypeVector collection) {
        collectionRef = collection;
        // Starting at -1 means the first MoveNext lands on index 0.
        currentIndex = -1;
        currentObject = null;
      }

      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      public MeasurementParameterTypeProxy Current {
        get {
          if ((currentIndex == -1)) {
            throw new InvalidOperationException("Enumeration not started.");
          }
          // Reached only when Count dropped below the current index + 1 after the last move,
          // because MoveNext stops at Count - 1.
          if ((currentIndex > (collectionRef.Count - 1))) {
            throw new InvalidOperationException("Enumeration finished.");
          }
          // The element cached by the last MoveNext. Later native changes to that slot are not
          // reflected.
          return (MeasurementParameterTypeProxy)currentObject;
        }
      }

      public bool MoveNext() {
        // Reads Count on every step, so a list that grows during enumeration is walked to its new
        // end. For example, with Count 0 the first call tests 0 < 0 and returns false at once,
        // leaving the index at -1.
        int size = this.collectionRef.Count;
                int moveCheck;
        if (((currentIndex + 1) < size)) {
          moveCheck=0;
        }
        else {
          moveCheck=1;
        }
        bool moveOkay = moveCheck==0;
        // The index advances only on success, so repeated calls after the end keep returning false
        // without moving.
        if (moveOkay) {
          currentIndex++;
          currentObject = this.collectionRef[currentIndex];
        }
        return moveOkay;
      }

      public void Reset() {
        // After a reset, the next MoveNext starts again from index 0 and rereads the native list.
        currentIndex = -1;
        currentObject = null;
      }
      
      public void Dispose() {
        // Clears only the position and the cached element. The collection it refers to is not
        // disposed.
        currentIndex = -1;
        currentObject = null;
      }
    }
}
}
