/*
 * Wraps an unmanaged vector of WifiParameterTypeProxy values behind a handle and exposes it for
 * reading and enumeration. Count and the indexer call TorvaDorCommonPINVOKE and rethrow any
 * pending exception, and each item arrives as an int that is cast to WifiParameterTypeProxy. The
 * enumerator walks indices through the indexer and does not check for size changes. Ownership and
 * disposal use the same handle and ownership flag as VectorString.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class WifiParameterTypeVector : IEnumerable<WifiParameterTypeProxy> 
    {
      /// <summary>
      /// Handle to the unmanaged vector; reset to a zero pointer on Dispose.
      /// </summary>
      private HandleRef swigCPtr;
      /// <summary>
      /// True when Dispose must delete the unmanaged vector; cleared first so the delete runs at
      /// most once.
      /// </summary>
      protected bool swigCMemOwn;

      public WifiParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
      }

      public static HandleRef getCPtr(WifiParameterTypeVector obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      ~WifiParameterTypeVector() {
        Dispose();
      }

      /// <summary>
      /// Deletes the vector only when owned, then drops the handle either way so later calls find a
      /// zero pointer.
      /// </summary>
      public virtual void Dispose() {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              TorvaDorCommonPINVOKE.delete_WifiParameterTypeVector(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          GC.SuppressFinalize(this);
        }
      }

    public WifiParameterTypeProxy this[int index]  {
        get {
          return getitem(index);
        }
    }

  public int Count {
    get {
      return (int)GetSize();
    }
  }

        IEnumerator<WifiParameterTypeProxy> IEnumerable<WifiParameterTypeProxy>.GetEnumerator() {
          return new WifiParameterTypeVectorEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator() {
          return new WifiParameterTypeVectorEnumerator(this);
        }

        public WifiParameterTypeVectorEnumerator GetEnumerator() {
          return new WifiParameterTypeVectorEnumerator(this);
        }

        // Type-safe enumerator
        public sealed class WifiParameterTypeVectorEnumerator : System.Collections.Generic.IEnumerator<WifiParameterTypeProxy>, System.Collections.IEnumerator 
        {
            private WifiParameterTypeVector collectionRef;
            private int currentIndex;
            private object currentObject;
            public WifiParameterTypeVectorEnumerator(WifiParameterTypeVector collection) {
              collectionRef = collection;
              currentIndex = -1;
              currentObject = null;
            }

            // Type-safe iterator Current
            public WifiParameterTypeProxy Current {
              get {
                if (currentIndex == -1)
                  throw new System.InvalidOperationException("Enumeration not started.");
                // The check uses the live Count, so if the vector shrinks after MoveNext, Current
                // throws. After MoveNext returns false at the end the index stays on the last
                // item, so Current still returns it.
                if (currentIndex > collectionRef.Count - 1)
                  throw new System.InvalidOperationException("Enumeration finished.");
                return (WifiParameterTypeProxy)currentObject;
              }
            }

            // Type-unsafe IEnumerator.Current
            object System.Collections.IEnumerator.Current {
              get {
                return Current;
              }
            }

            /// <summary>
            /// Reads Count on every call; with 2 items the calls return true, true, false, and the
            /// index ends at 1.
            /// </summary>
            public bool MoveNext() {
              int size = collectionRef.Count;
              bool moveOkay = (currentIndex+1 < size);
              if (moveOkay) {
                currentIndex++;
                currentObject = collectionRef[currentIndex];
              }
              return moveOkay;
            }

            /// <summary>
            /// Rewinds without checking whether the collection changed.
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

  public uint GetSize() {
    uint ret = TorvaDorCommonPINVOKE.WifiParameterTypeVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The unmanaged call returns an int, which is cast to WifiParameterTypeProxy after the
  /// pending-exception check.
  /// </summary>
  public WifiParameterTypeProxy getitem(int index) {
    int ret = TorvaDorCommonPINVOKE.WifiParameterTypeVector_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (WifiParameterTypeProxy)ret;
  }

  /// <summary>
  /// Creates an empty unmanaged vector owned by this wrapper.
  /// </summary>
  public WifiParameterTypeVector() : this(TorvaDorCommonPINVOKE.new_WifiParameterTypeVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
