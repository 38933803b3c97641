/*
 * Wraps a native scan estimate, exposing a time estimate and the counts of points remaining,
 * scanned and predicted. Every getter passes the stored native pointer to ScannerNative, then
 * throws any exception the native layer left pending before returning the value. Identity follows
 * the native pointer: Equals compares handle values, so two proxies over the same native object
 * are equal, and GetHashCode casts that address to int.
 */
using System;
using System.Runtime.InteropServices;
using ProductInfo;

namespace TorvaDor.DriverProxy.Scanner.Wrapper {

public class IScanEstimateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IScanEstimateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

   internal static HandleRef GetCPtr(IScanEstimateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

   ~IScanEstimateProxy() {
    Dispose();
  }

   virtual public void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ScannerNative.CSharp_delete_IScanEstimateProxy(swigCPtr);
        }
        // After Dispose the handle is zero, so any two disposed proxies compare equal, and later
        // native calls receive a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IScanEstimateProxy)
      equal = (((IScanEstimateProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual TorvaDor.DriverProxy.Common.Wrapper.TimeEstimateProxy getTimeEstimate() {
    // The time estimate is wrapped without ownership and without a zero check, so a zero pointer
    // gives a proxy rather than null.
    TorvaDor.DriverProxy.Common.Wrapper.TimeEstimateProxy ret = new TorvaDor.DriverProxy.Common.Wrapper.TimeEstimateProxy(ScannerNative.CSharp_IScanEstimateProxy_getTimeEstimate(swigCPtr), false);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual int getPointsNumberRemaining() {
    int ret = ScannerNative.CSharp_IScanEstimateProxy_getPointsNumberRemaining(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual int getPointsNumberScanned() {
    int ret = ScannerNative.CSharp_IScanEstimateProxy_getPointsNumberScanned(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual int getPointsNumberPredicted() {
    int ret = ScannerNative.CSharp_IScanEstimateProxy_getPointsNumberPredicted(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

}
}
