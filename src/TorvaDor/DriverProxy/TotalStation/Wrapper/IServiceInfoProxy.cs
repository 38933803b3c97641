/*
 * Wraps a native service-info object behind a disposable handle and hands out wrappers for its
 * related records. Each instance keeps the native address in swigCPtr and an ownership flag.
 * Dispose, or the finalizer, deletes the native object only when that flag is set, and the public
 * constructor sets it. Each static getter passes an instance's handle to NativeBindings and wraps
 * the returned pointer without ownership. It then rethrows any exception the native call left
 * pending, so a result is returned only after that check passes.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IServiceInfoProxy : System.IDisposable {
  /// <summary>
  /// Native address for this wrapper. HandleRef keeps the wrapper reachable while a native call is
  /// using the handle, and Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposing must delete the native object. It is set from cMemoryOwn and cleared at
  /// the first delete, so the object is deleted at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal IServiceInfoProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets static members pass a possibly null wrapper to native code: null becomes a zero handle
  /// instead of a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(IServiceInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same cleanup as an explicit Dispose.
  /// </summary>
  ~IServiceInfoProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking serializes concurrent Dispose calls on one instance, such as an explicit call racing
    // the finalizer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a repeated Dispose cannot delete the same
          // native object twice.
          swigCMemOwn = false;
          global::CalibrationBridge.NativeBindings.delete_IServiceInfoProxy(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip this branch. A non-owning wrapper
        // skips the delete and only zeroes its handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once cleanup has run, the finalizer is not needed and would only call Dispose again.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool b= false;
    if (obj is IServiceInfoProxy) {
       // Equality compares native addresses, so two wrappers built by separate getter calls that
       // return the same pointer compare equal. Disposed wrappers all hold zero and equal each
       // other.
       b = (((IServiceInfoProxy)obj).swigCPtr.Handle.ToInt64()==this.swigCPtr.Handle.ToInt64());
    }
    return b;
  }
  
  public override int GetHashCode() {
    // Hashes the same address that Equals compares. In the default unchecked context the cast
    // keeps only the low 32 bits, so 0x100000020 hashes to 0x20.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public static INextServiceDateInfoProxy getNextServiceDateInfo(IServiceInfoProxy iObj) {
    IntPtr cPtr = global::CalibrationBridge.NativeBindings.IServiceInfoProxy_getNextServiceDateInfo(IServiceInfoProxy.getCPtr(iObj));
    // A zero pointer becomes null, so callers must check for null. A non-zero pointer is wrapped
    // with cMemoryOwn false, so disposing the returned wrapper never deletes the native object.
    INextServiceDateInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new INextServiceDateInfoProxy(cPtr, false);
    // A failure in the native call is stored in PendingExceptionState. This line rethrows it in
    // managed code, and the wrapper already built is discarded.
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Follows the same steps as getNextServiceDateInfo: null for a zero pointer, otherwise a
  /// non-owning wrapper, then the pending-exception check.
  /// </summary>
  public static IRuntimeInfoProxy getRuntimeInfo(IServiceInfoProxy iObj) {
    IntPtr cPtr = global::CalibrationBridge.NativeBindings.IServiceInfoProxy_getRuntimeInfo(IServiceInfoProxy.getCPtr(iObj));
    IRuntimeInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new IRuntimeInfoProxy(cPtr, false);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IRuntimeLeftInfoProxy getRuntimeLeftInfo(IServiceInfoProxy iObj) {
    IntPtr cPtr = global::CalibrationBridge.NativeBindings.IServiceInfoProxy_getRuntimeLeftInfo(IServiceInfoProxy.getCPtr(iObj));
    IRuntimeLeftInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new IRuntimeLeftInfoProxy(cPtr, false);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IServiceRequiredInfoProxy getServiceRequiredInfo(IServiceInfoProxy iObj) {
    IntPtr cPtr = global::CalibrationBridge.NativeBindings.IServiceInfoProxy_getServiceRequiredInfo(IServiceInfoProxy.getCPtr(iObj));
    IServiceRequiredInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new IServiceRequiredInfoProxy(cPtr, false);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ILaserNeedsServiceInfoProxy getLaserNeedsServiceInfo(IServiceInfoProxy iObj) {
    IntPtr cPtr = global::CalibrationBridge.NativeBindings.IServiceInfoProxy_getLaserNeedsServiceInfo(IServiceInfoProxy.getCPtr(iObj));
    ILaserNeedsServiceInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new ILaserNeedsServiceInfoProxy(cPtr, false);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ILaserLowPowerRuntimeInfoProxy getLaserLowPowerRuntimeInfo(IServiceInfoProxy iObj) {
    IntPtr cPtr = global::CalibrationBridge.NativeBindings.IServiceInfoProxy_getLaserLowPowerRuntimeInfo(IServiceInfoProxy.getCPtr(iObj));
    ILaserLowPowerRuntimeInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new ILaserLowPowerRuntimeInfoProxy(cPtr, false);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ILaserHighPowerRuntimeInfoProxy getLaserHighPowerRuntimeInfo(IServiceInfoProxy iObj) {
    IntPtr cPtr = global::CalibrationBridge.NativeBindings.IServiceInfoProxy_getLaserHighPowerRuntimeInfo(IServiceInfoProxy.getCPtr(iObj));
    ILaserHighPowerRuntimeInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new ILaserHighPowerRuntimeInfoProxy(cPtr, false);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Creates a new native object that this wrapper owns, so its Dispose or finalizer deletes it.
  /// The exception check runs only after the chained constructor has stored the handle.
  /// </summary>
  public IServiceInfoProxy() : this(global::CalibrationBridge.NativeBindings.new_IServiceInfoProxy(), true) {
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
