/*
 * Exposes a native list of measurement modes as a read-only .NET sequence. A list built through
 * the public constructor is owned by the wrapper and freed in Dispose or in the finalizer. Count
 * and the indexer each make one native call, and the nested enumerator drives both, so foreach
 * walks the native data without copying it. Every native call is followed by a check of
 * PendingExceptionState, which turns an error recorded on the native side into a thrown exception.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
  using System;
  using System.Runtime.InteropServices;
  using System.Collections;
  using System.Collections.Generic;
  
  public class MeasurementModeVector : IEnumerable<MeasurementModeProxy> , IEnumerable {
    /// <summary>
    /// Zero once the wrapper is disposed.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// Dispose sets this to false before the native delete, so each wrapper deletes its list at
    /// most once.
    /// </summary>
    protected bool swigCMemOwn;
    
    internal MeasurementModeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }
    
    internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(MeasurementModeVector obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }
    
    ~MeasurementModeVector() {
      Dispose();
    }
    
    public virtual void Dispose() {
        // Same teardown as the other wrappers: take the lock, delete only if owned, zero the
        // handle, then suppress finalization on every path.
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
              swigCMemOwn = false;
              global::CalibrationBridge.NativeBindings.CSharp_delete_MeasurementModeVector(swigCPtr);
            }
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
          global::System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Read-only. Each access is a separate native getitem call, and nothing is cached.
    /// </summary>
    public MeasurementModeProxy this[int index]  {
      get {
        return getitem(index);
      }
    }
    
    public int Count {
      get {
        // The native size is unsigned. In an unchecked context, a size above int.MaxValue would
        // wrap to a negative Count, and MoveNext would treat the list as empty.
        return (int)size();
      }
    }

    IEnumerator<MeasurementModeProxy> IEnumerable<MeasurementModeProxy> .GetEnumerator() {
      return new MeasurementModeVectorEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new MeasurementModeVectorEnumerator(this);
    }

    /// <summary>
    /// foreach binds to this typed overload. Both explicit interface versions return the same
    /// enumerator type.
    /// </summary>
    public MeasurementModeVectorEnumerator GetEnumerator() {
      return new MeasurementModeVectorEnumerator(this);
    }

    public uint size() {
      uint ret = global::CalibrationBridge.NativeBindings.CSharp_MeasurementModeVector_size(swigCPtr);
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

    public MeasurementModeProxy getitem(int index) {
      int ret = global::CalibrationBridge.NativeBindings.CSharp_MeasurementModeVector_getitem(swigCPtr, index);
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
      // The native element arrives as an int and is cast to the enum unchecked.
      return (MeasurementModeProxy)ret;
    }

    public MeasurementModeVector() : this(global::CalibrationBridge.NativeBindings.CSharp_new_MeasurementModeVector(), true) {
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
    public sealed class MeasurementModeVectorEnumerator : IEnumerator<MeasurementModeProxy> , IEnumerator {
      private MeasurementModeVector collectionRef;
      private int currentIndex;
      private object currentObject;

      public MeasurementModeVectorEnumerator(MeasurementModeVector collection) {
        collectionRef = collection;
        // -1 marks the position before the first element, and Current throws while it is there.
        currentIndex = -1;
        currentObject = null;
      }

      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      public MeasurementModeProxy Current {
        get {
          if ((currentIndex == -1)) {
            throw new InvalidOperationException("Enumeration not started.");
          }
          // MoveNext never advances past Count - 1, so this throws only if the list shrank after
          // the last successful move.
          if ((currentIndex > (collectionRef.Count - 1))) {
            throw new InvalidOperationException("Enumeration finished.");
          }
          // Returns the value that MoveNext cached, not a fresh native read.
          return (MeasurementModeProxy)currentObject;
        }
      }

      public bool MoveNext() {
        // Count is reread on every step. For example, with Count 2 the index goes from -1 to 0 to
        // 1 and returns true twice. The third call tests 2 < 2, returns false, and leaves the
        // index at 1.
        int size = this.collectionRef.Count;
                int moveCheck;
        if (((currentIndex + 1) < size)) {
          moveCheck=0;
        }
        else {
          moveCheck=1;
        }
        bool moveOkay = moveCheck==0;
        if (moveOkay==true) {
          currentIndex++;
          currentObject = this.collectionRef[currentIndex];
        }
        return moveOkay;
      }

      public void Reset() {
        currentIndex = -1;
        currentObject = null;
      }
      
      public void Dispose() {
        // Only resets the position. The vector itself stays alive and is not disposed.
        currentIndex = -1;
        currentObject = null;
      }
    }
}
}
