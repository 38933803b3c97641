/*
 * Presents a natively held sequence of search parameter type values to .NET code as a read-only
 * enumerable. The class keeps a handle to the native vector and reads it through only two native
 * calls, one for the size and one for an element by index; the indexer, Count and the nested
 * enumerator are all built on those two. Every native call is followed by a check of the shared
 * pending-exception state, so a failure recorded on the native side surfaces as a managed
 * exception right after the call. Disposal or finalization frees the native vector only when this
 * wrapper owns it.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
  using System;
  using System.Runtime.InteropServices;
  using System.Collections;
  using System.Collections.Generic;

  public class SearchParameterTypeVector : global::System.Collections.Generic.IEnumerable<SearchParameterTypeProxy> {
  /// <summary>
  /// Walks the vector by index and reads Count again on every step instead of fixing it at
  /// creation, so elements added or removed on the native side during enumeration change where it
  /// stops.
  /// </summary>
  public sealed class SearchParameterTypeVectorEnumerator : global::System.Collections.Generic.IEnumerator<SearchParameterTypeProxy> {
      SearchParameterTypeVector collectionRef;
      int currentIndex;
      object currentObject;
      
      public SearchParameterTypeVectorEnumerator(SearchParameterTypeVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
      }

      // Type-safe iterator Current
      public SearchParameterTypeProxy Current {
        get {
          // Index -1 is the position before the first MoveNext and after Reset or Dispose.
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > collectionRef.Count - 1)
            throw new InvalidOperationException("Enumeration finished.");
          return (SearchParameterTypeProxy)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object global::System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
            int size = collectionRef.Count;
            // For a vector of 3, successive calls move the index from -1 to 0, 1 and 2 and return
            // true; the fourth call finds 3 < 3 false and leaves the index and current element
            // unchanged.
            if (currentIndex+1 < size) {
           currentIndex++;
           currentObject = collectionRef[currentIndex];
           return true;
        } else
           return false;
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

    /// <summary>
    /// Handle to the native vector; replaced by a zero handle once disposed.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native vector on Dispose.
    /// </summary>
    protected bool swigCMemOwn;

    internal SearchParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetCPtr(SearchParameterTypeVector obj) {
      // Lets a null wrapper be passed to native calls as a zero pointer.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }


    ~SearchParameterTypeVector() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        // The zero-handle check makes repeated Dispose calls, including the finalizer after an
        // explicit Dispose, do nothing further; the lock keeps two callers from deleting the same
        // native vector.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            global::CalibrationBridge.NativeBindings.delete_SearchParameterTypeVector(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public SearchParameterTypeProxy this[int index]  {
      get {
        return getitem(index);
      }
    }

    public int Count {
      get {
        return (int)GetSize();
      }
    }

    global::System.Collections.Generic.IEnumerator<SearchParameterTypeProxy> global::System.Collections.Generic.IEnumerable<SearchParameterTypeProxy>.GetEnumerator() {
      return new SearchParameterTypeVectorEnumerator(this);
    }

    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
      return new SearchParameterTypeVectorEnumerator(this);
    }

    public SearchParameterTypeVectorEnumerator GetEnumerator() {
      return new SearchParameterTypeVectorEnumerator(this);
    }

    public uint GetSize() {
      uint ret = global::CalibrationBridge.NativeBindings.SearchParameterTypeVector_size(swigCPtr);
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    public SearchParameterTypeProxy getitem(int index) {
      SearchParameterTypeProxy ret = (SearchParameterTypeProxy)global::CalibrationBridge.NativeBindings.SearchParameterTypeVector_getitem(swigCPtr, index);
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    public SearchParameterTypeVector() : this(global::CalibrationBridge.NativeBindings.new_SearchParameterTypeVector(), true) {
      if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    }

  }
}
