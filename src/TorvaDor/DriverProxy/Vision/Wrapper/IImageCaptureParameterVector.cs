/*
 * Exposes a native vector of capture parameters to .NET as an enumerable collection of proxies.
 * The wrapper holds a HandleRef to the native vector and a flag saying whether it owns that
 * memory. The public constructor creates a new native vector and owns it, while the internal
 * constructor wraps an existing pointer. Count and the indexer forward to size and getitem, and
 * the nested enumerator walks indexes through the indexer, so each element access is a native
 * call. Each native call is followed by a check of the pending-exception holder, which rethrows an
 * error recorded on the native side.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using CaptureParameters;

namespace TorvaDor.DriverProxy.Vision.Wrapper {
    public class IImageCaptureParameterVector : global::System.Collections.Generic.IEnumerable<IImageCaptureParameterProxy>, global::System.Collections.IEnumerable {
        /// <summary>
        /// Address of the native vector. HandleRef keeps this wrapper reachable until a native call
        /// that receives it returns.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// True only when this wrapper must delete the native vector. Dispose clears it before
        /// deleting, so the delete runs at most once.
        /// </summary>
        protected bool swigCMemOwn;

        internal IImageCaptureParameterVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null argument becomes a zero handle, so native calls taking a vector receive a null
        /// pointer instead of this method throwing.
        /// </summary>
        internal static global::System.Runtime.InteropServices.HandleRef getCPtr(IImageCaptureParameterVector obj) {
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~IImageCaptureParameterVector() {
          Dispose();
        }

        /// <summary>
        /// Runs under a lock on the instance, which serializes an explicit Dispose with the one
        /// from the finalizer. The handle is zeroed afterwards, so a repeated call skips the native
        /// delete. A non-owning wrapper only forgets the pointer.
        /// </summary>
        public virtual void Dispose() {
          lock(this) {
            if(swigCPtr.Handle != global::System.IntPtr.Zero) {
              if (swigCMemOwn) {
                swigCMemOwn = false;
                VisionNativeMethods.CSharp_delete_IImageCaptureParameterVector(swigCPtr);
              }
              swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
            global::System.GC.SuppressFinalize(this);
          }
        }

    public IImageCaptureParameterProxy this[int index] {
      get {
        return getitem(index);
      }
    }

    public int Count {
      get {
        // size returns uint. The cast gives the int Count that the enumerator compares indexes
        // against.
        return (int)size();
      }
    }

    public IImageCaptureParameterVector() : this(VisionNativeMethods.CSharp_new_IImageCaptureParameterVector(), true) {
        if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    }
    public uint size() {
        uint ret = VisionNativeMethods.CSharp_IImageCaptureParameterVector_size(swigCPtr);
        if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
        return ret;
    }
    public IImageCaptureParameterProxy getitem(int index) {
        // Items are wrapped with ownership false, so disposing an item does not free the native
        // element. A zero pointer yields null. The proxy is built before the pending-exception
        // check, so a recorded native error still ends in a throw.
        global::System.IntPtr cPtr = VisionNativeMethods.CSharp_IImageCaptureParameterVector_getitem(swigCPtr, index);
        IImageCaptureParameterProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IImageCaptureParameterProxy(cPtr, false);
        if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
        return ret;
    }
    /// <summary>
    /// Enumerator for IImageCaptureParameterVector
    /// </summary>
    public IImageCaptureParameterVectorEnumerator GetEnumerator() {
      // The public overload returns the concrete enumerator type, so foreach binds to it directly.
      // The two explicit interface versions below return the same kind of object.
      return new IImageCaptureParameterVectorEnumerator(this);
    }

    global::System.Collections.Generic.IEnumerator<IImageCaptureParameterProxy> global::System.Collections.Generic.IEnumerable<IImageCaptureParameterProxy>.GetEnumerator() {
      return new IImageCaptureParameterVectorEnumerator(this);
    }

    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
      return new IImageCaptureParameterVectorEnumerator(this);
    }

    /// <summary>
    /// Enumerator helper class for IImageCaptureParameterVector
    /// </summary>
    public sealed class IImageCaptureParameterVectorEnumerator : global::System.Collections.Generic.IEnumerator<IImageCaptureParameterProxy>, global::System.Collections.IEnumerator {

      private IImageCaptureParameterVector m_collection;
      /// <summary>
      /// Starts at -1, before the first element. Reset and Dispose put it back there.
      /// </summary>
      private int m_currentIndex;
      /// <summary>
      /// The element cached by the last successful MoveNext. Current returns it without another
      /// native call.
      /// </summary>
      private object m_currentObject;

      /// <summary>
      ///  Lazy enumerator over the native vector,
      ///  f.e. foreach (IImageCaptureParameterProxy p in myCollection) {...}
      /// </summary>
      public IImageCaptureParameterVectorEnumerator(IImageCaptureParameterVector collection) {
        m_collection = collection;
        Reset();
      }
      /// <summary>
      /// Property with public access to the current element in IImageCaptureParameterVector
      /// </summary>
      public IImageCaptureParameterProxy Current {
        get {
          // The bounds are checked against a freshly read Count. If the native vector shrinks
          // below the current index, Current reports the enumeration as finished.
          if (m_currentIndex == -1)
            throw new global::System.InvalidOperationException("Enumeration not started.");
          if (m_currentIndex > m_collection.Count - 1)
            throw new global::System.InvalidOperationException("Enumeration finished.");
          return (IImageCaptureParameterProxy)m_currentObject;
        }
      }
    
      object global::System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }
    
      /// <summary>
      /// This method safe-checks end of IImageCaptureParameterVector and manage iterations
      /// </summary>
      public bool MoveNext() {
        // Count is read again on each step, so elements appended natively during enumeration are
        // reached. Example with three elements: the index goes from -1 to 0, 1 and 2. The fourth
        // call computes 3 < 3, returns false and leaves the index at 2.
        int count = m_collection.Count;
        bool moveOnNextElement = ((m_currentIndex + 1) < count);
        if (moveOnNextElement) {
          m_currentIndex++;
          m_currentObject = m_collection[m_currentIndex];
        }
        // if false, further move prohibited
        return moveOnNextElement;
      }
    
      /// <summary>
      /// This method initialize iteration over IImageCaptureParameterVector
      /// </summary>
      public void Reset() {
        m_currentIndex = -1;
        m_currentObject = null;
      }
    
      /// <summary>
      /// Only resets the position; the collection itself is not disposed and stays usable after a
      /// foreach.
      /// </summary>
      public void Dispose() {
        m_currentIndex = -1;
        m_currentObject = null;
      }
    }

  }
}
