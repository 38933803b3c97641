/*
 * Wraps a native scan resolution object. It exposes the object's kind as ResolutionTypeProxy, a
 * copy through clone, and static accessors that view the same object as one of five specific
 * resolution interfaces. Clones own their native object and delete it on Dispose or finalization,
 * while accessor results never own theirs. Every native call is followed by a check that rethrows
 * any exception left in PendingExceptionStore.
 */
using System;
using System.Runtime.InteropServices;
using ProductInfo;

namespace TorvaDor.DriverProxy.Scanner.Wrapper {

public class IScanResolutionProxy : global::System.IDisposable {
  internal IScanResolutionProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetNativeHandle(IScanResolutionProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanResolutionProxy() {
    Dispose();
  }

  /// <summary>
  /// A second call finds a zero handle and does nothing. Non-owning wrappers only drop the pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ScannerNative.CSharp_delete_IScanResolutionProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two wrappers are equal when they hold the same native pointer, and this includes an owning and
  /// a non-owning wrapper of one object.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IScanResolutionProxy)
      equal = (((IScanResolutionProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The native int is cast without a range check, so a value outside the enum's members comes
  /// through as an undefined ResolutionTypeProxy value.
  /// </summary>
  public virtual ResolutionTypeProxy getResolutionType() {
    int ret = ScannerNative.CSharp_IScanResolutionProxy_getResolutionType(swigCPtr);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return (ResolutionTypeProxy)ret;
  }

  /// <summary>
  /// The returned wrapper owns the copy, so the caller disposes it or leaves it to the finalizer. A
  /// zero pointer yields null. If an exception is pending, the new wrapper is abandoned and its
  /// finalizer deletes the copy.
  /// </summary>
  public virtual IScanResolutionProxy clone() {
    global::System.IntPtr cPtr = ScannerNative.CSharp_IScanResolutionProxy_clone(swigCPtr);
    IScanResolutionProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IScanResolutionProxy(cPtr, true);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  /// <summary>
  /// A null iObj is passed as a zero handle, and a zero result becomes null. The result is a
  /// non-owning view of the native object, so it never deletes it and must not be used after that
  /// object is gone. The other four accessors follow the same rules.
  /// </summary>
  public static IResolutionAngularProxy getResolutionAngular(IScanResolutionProxy iObj) {
    global::System.IntPtr cPtr = ScannerNative.CSharp_IScanResolutionProxy_getResolutionAngular(IScanResolutionProxy.GetNativeHandle(iObj));
    IResolutionAngularProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IResolutionAngularProxy(cPtr, false);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public static IResolutionPresetProxy getResolutionPreset(IScanResolutionProxy iObj) {
    global::System.IntPtr cPtr = ScannerNative.CSharp_IScanResolutionProxy_getResolutionPreset(IScanResolutionProxy.GetNativeHandle(iObj));
    IResolutionPresetProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IResolutionPresetProxy(cPtr, false);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public static IResolutionSpatialProxy getResolutionSpatial(IScanResolutionProxy iObj) {
    global::System.IntPtr cPtr = ScannerNative.CSharp_IScanResolutionProxy_getResolutionSpatial(IScanResolutionProxy.GetNativeHandle(iObj));
    IResolutionSpatialProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IResolutionSpatialProxy(cPtr, false);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public static IResolutionTimeBasedProxy getResolutionTimeBased(IScanResolutionProxy iObj) {
    global::System.IntPtr cPtr = ScannerNative.CSharp_IScanResolutionProxy_getResolutionTimeBased(IScanResolutionProxy.GetNativeHandle(iObj));
    IResolutionTimeBasedProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IResolutionTimeBasedProxy(cPtr, false);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public static IResolutionSpeedProxy getResolutionSpeed(IScanResolutionProxy iObj) {
    global::System.IntPtr cPtr = ScannerNative.CSharp_IScanResolutionProxy_getResolutionSpeed(IScanResolutionProxy.GetNativeHandle(iObj));
    IResolutionSpeedProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IResolutionSpeedProxy(cPtr, false);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;
}

}
