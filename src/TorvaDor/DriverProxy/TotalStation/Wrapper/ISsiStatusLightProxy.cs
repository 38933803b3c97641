/*
 * Wraps a native object that lists supported status light types, creates a configuration object
 * for a given type, and reads or replaces the whole set of configurations as a vector. Each call
 * goes through NativeBindings and then rethrows any exception left in PendingExceptionState.
 * Disposal, equality and hashing all follow the native handle held in swigCPtr.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ISsiStatusLightProxy : global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
  private HandleRef swigCPtr;

  internal ISsiStatusLightProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ISsiStatusLightProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ISsiStatusLightProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiStatusLightProxy() {
    // On the finalizer path, an owning wrapper that was never disposed frees its native object
    // here.
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Borrowed wrappers, such as those from getSsiStatusLight, skip the delete and only drop
        // their handle, leaving the native object alive.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ISsiStatusLightProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Stops the finalizer from running once Dispose has been called explicitly.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISsiStatusLightProxy) {
      equal = (((ISsiStatusLightProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual StatusLightTypeVector listSupportedStatusLightTypes() {
    // The returned vector owns its native list and frees it when disposed.
    StatusLightTypeVector ret = new StatusLightTypeVector(NativeBindings.ISsiStatusLightProxy_listSupportedStatusLightTypes(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(StatusLightTypeProxy type) {
    bool ret = NativeBindings.ISsiStatusLightProxy_isSupported(swigCPtr, (int)type);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual IStatusLightConfigurationProxy createStatusLightConfiguration(StatusLightTypeProxy type) {
    IntPtr cPtr = NativeBindings.ISsiStatusLightProxy_createStatusLightConfiguration(swigCPtr, (int)type);
    // Returns null when the native side gives a zero pointer. Otherwise the caller's wrapper owns
    // the configuration, and disposing it deletes the native object.
    IStatusLightConfigurationProxy ret = (cPtr == IntPtr.Zero) ? null : new IStatusLightConfigurationProxy(cPtr, true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual StatusLightConfigurationVector getStatusLightConfiguration() {
    // Returns an owned vector holding every current configuration. setStatusLightConfiguration
    // takes such a vector as a whole.
    StatusLightConfigurationVector ret = new StatusLightConfigurationVector(NativeBindings.ISsiStatusLightProxy_getStatusLightConfiguration(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setStatusLightConfiguration(StatusLightConfigurationVector statusLightConfiguration) {
    // The vector crosses over by its handle from StatusLightConfigurationVector.GetHandle. This
    // wrapper keeps no reference to it after the call.
    NativeBindings.ISsiStatusLightProxy_setStatusLightConfiguration(swigCPtr, StatusLightConfigurationVector.GetHandle(statusLightConfiguration));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public static ISsiStatusLightProxy getSsiStatusLight(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBindings.ISsiStatusLightProxy_getSsiStatusLight(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
    // The wrapper is borrowed because cMemoryOwn is false, and a zero pointer gives null.
    ISsiStatusLightProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiStatusLightProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
