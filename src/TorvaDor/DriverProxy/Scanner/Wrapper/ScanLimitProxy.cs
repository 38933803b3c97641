/*
 * Wraps a native scan-limit object that holds a minimum and a maximum distance, reached only
 * through a native handle. The public constructor asks ScannerNative to create the object and
 * takes ownership of it. The internal constructor adopts an existing pointer with whatever
 * ownership it is given. Each getter and setter forwards to a ScannerNative call and then rethrows
 * any exception the native side left in PendingExceptionStore. Dispose, called directly or from
 * the finalizer, deletes the native object only when this wrapper owns it, then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;
using ProductInfo;
using TorvaDor.DriverProxy.Scanner.Wrapper;

namespace TorvaDor.DriverProxy.Scanner.Wrapper {
  public class ScanLimitProxy : IDisposable {
    /// <summary>
    /// HandleRef keeps this wrapper reachable by the garbage collector while a native call is using
    /// the pointer.
    /// </summary>
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal ScanLimitProxy(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero handle, so native calls can receive an absent object instead
    /// of the code throwing here.
    /// </summary>
    internal static HandleRef GetCPtr(ScanLimitProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ScanLimitProxy() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        // A zero handle means the object is already disposed, so repeated Dispose calls, including
        // the one from the finalizer, do nothing more.
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // Ownership is cleared before the delete call, so the native object cannot be deleted
            // a second time.
            swigCMemOwn = false;
            ScannerNative.CSharp_delete_ScanLimitProxy(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Equality compares native pointers, so two wrappers over the same native object are equal
    /// even if they are different .NET instances.
    /// </summary>
    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is ScanLimitProxy)
        equal = (((ScanLimitProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
      return equal;
    }

    public override int GetHashCode() {
      // Truncates the 64-bit address to int, so equal pointers always give equal hashes, as Equals
      // requires.
      return (int)swigCPtr.Handle.ToInt64();
    }

    public ScanLimitProxy(double minimumDistance, double maximumDistance) : this(ScannerNative.CSharp_new_ScanLimitProxy(minimumDistance, maximumDistance), true) {
      // The native constructor reports failure through the store rather than by throwing, so the
      // store is checked right after creation.
      if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    }

    public double getMinimumDistance() {
      double ret = ScannerNative.CSharp_ScanLimitProxy_getMinimumDistance(swigCPtr);
      if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
      return ret;
    }

    public void setMinimumDistance(double value) {
      ScannerNative.CSharp_ScanLimitProxy_setMinimumDistance(swigCPtr, value);
      if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    }

    public double getMaximumDistance() {
      double ret = ScannerNative.CSharp_ScanLimitProxy_getMaximumDistance(swigCPtr);
      if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
      return ret;
    }

    public void setMaximumDistance(double value) {
      ScannerNative.CSharp_ScanLimitProxy_setMaximumDistance(swigCPtr, value);
      if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    }

  }

}
