/*
 * Wraps a native progress update that pairs a scan estimate with a completion percentage. The
 * public constructor passes the estimate's native handle and the percentage to ScannerNative and
 * owns the resulting object. The getters read the values back, each rethrowing any exception the
 * native side left pending. Disposal, equality and hashing all work on the native pointer, as in
 * the other wrappers.
 */
using System;
using System.Runtime.InteropServices;
using ProductInfo;
using TorvaDor.DriverProxy.Scanner.Wrapper;

namespace TorvaDor.DriverProxy.Scanner.Wrapper {
  public class ScanProgressUpdateProxy : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal ScanProgressUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetCPtr(ScanProgressUpdateProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ScanProgressUpdateProxy() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            ScannerNative.CSharp_delete_ScanProgressUpdateProxy(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is ScanProgressUpdateProxy)
        equal = (((ScanProgressUpdateProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
      return equal;
    }

    public override int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
    }

    /// <summary>
    /// GetCPtr turns a null estimate into a zero handle instead of throwing, so the native
    /// constructor decides how to handle a missing estimate.
    /// </summary>
    public ScanProgressUpdateProxy(IScanEstimateProxy scanEstimate, double percentageDone) : this(ScannerNative.CSharp_new_ScanProgressUpdateProxy(IScanEstimateProxy.GetCPtr(scanEstimate), percentageDone), true) {
      if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    }

    public IScanEstimateProxy getEstimate() {
      // The returned estimate wrapper is created without ownership, so disposing it never deletes
      // the native estimate it refers to.
      IScanEstimateProxy ret = new IScanEstimateProxy(ScannerNative.CSharp_ScanProgressUpdateProxy_getEstimate(swigCPtr), false);
      if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
      return ret;
    }

    public double getPercentageDone() {
      double ret = ScannerNative.CSharp_ScanProgressUpdateProxy_getPercentageDone(swigCPtr);
      if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
      return ret;
    }

  }

}
