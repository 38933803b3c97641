/*
 * Wraps a native time-based scan resolution object so managed code can read its time limit and the
 * allowed minimum and maximum, and can set a new limit. Each accessor passes the stored native
 * pointer to ScannerNative, then throws any exception the native layer left pending, so an error
 * surfaces right after the call that caused it. Disposal, whether called directly or run by the
 * finalizer, deletes the native object only when this proxy owns it, then continues into the base
 * class.
 */
using System;
using System.Runtime.InteropServices;
using ProductInfo;

namespace TorvaDor.DriverProxy.Scanner.Wrapper {

public class IResolutionTimeBasedProxy : IScanResolutionProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by the upcast call, while this class keeps the
  /// unconverted pointer for its own native calls.
  /// </summary>
  internal IResolutionTimeBasedProxy(IntPtr cPtr, bool cMemoryOwn) : base(ScannerNative.CSharp_IResolutionTimeBasedProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

   internal static HandleRef GetCPtr(IResolutionTimeBasedProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

   ~IResolutionTimeBasedProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited rather than declared here, so clearing it before the delete is
        // also seen by base.Dispose. A second Dispose finds a zero handle and deletes nothing.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ScannerNative.CSharp_delete_IResolutionTimeBasedProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IResolutionTimeBasedProxy)
      equal = (((IResolutionTimeBasedProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual int getTimeLimit() {
    int ret = ScannerNative.CSharp_IResolutionTimeBasedProxy_getTimeLimit(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setTimeLimit(int timeLimit) {
    ScannerNative.CSharp_IResolutionTimeBasedProxy_setTimeLimit(swigCPtr, timeLimit);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual int getTimeLimitMin() {
    int ret = ScannerNative.CSharp_IResolutionTimeBasedProxy_getTimeLimitMin(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual int getTimeLimitMax() {
    int ret = ScannerNative.CSharp_IResolutionTimeBasedProxy_getTimeLimitMax(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

}
}
