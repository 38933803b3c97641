/*
 * Wraps a native servo-focus parameter that selects a focus mode, as a subtype of
 * IServoFocusAdvancedParameterProxy. Modes cross the native boundary as ints and are cast to and
 * from FocusModeProxy. The supported modes can be listed as a whole or tested one at a time. Each
 * method calls NativeBindings with this class's own handle and then rethrows any pending native
 * exception.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IServoFocusAdvancedParameterFocusModeProxy : IServoFocusAdvancedParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The converted pointer goes to the base together with the ownership flag; the original pointer
  /// stays here.
  /// </summary>
  internal IServoFocusAdvancedParameterFocusModeProxy(IntPtr cPtr, bool cMemoryOwn) : base(global::CalibrationBridge.NativeBindings.IServoFocusAdvancedParameterFocusModeProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IServoFocusAdvancedParameterFocusModeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IServoFocusAdvancedParameterFocusModeProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is held by the base, so clearing it first stops base.Dispose from deleting the
        // native object a second time.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::CalibrationBridge.NativeBindings.delete_IServoFocusAdvancedParameterFocusModeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool b= false;
    if (obj is IServoFocusAdvancedParameterFocusModeProxy) {
       b = (((IServoFocusAdvancedParameterFocusModeProxy)obj).swigCPtr.Handle.ToInt64()==this.swigCPtr.Handle.ToInt64());
    }
    return b;
  }
  
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual TorvaDor.DriverProxy.Common.Wrapper.FocusModeProxy getMode() {
    int ret = global::CalibrationBridge.NativeBindings.IServoFocusAdvancedParameterFocusModeProxy_getMode(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    // The cast accepts any int. A native value with no matching FocusModeProxy member is still
    // returned, as an undefined enum value.
    return (TorvaDor.DriverProxy.Common.Wrapper.FocusModeProxy)ret;
  }

  public virtual void setMode(TorvaDor.DriverProxy.Common.Wrapper.FocusModeProxy focusMode) {
    // Native code receives the enum's underlying int; values outside the defined members are not
    // filtered here.
    global::CalibrationBridge.NativeBindings.IServoFocusAdvancedParameterFocusModeProxy_setMode(swigCPtr, (int)focusMode);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual FocusModeVector listSupportedFocusModes() {
    // Unlike the static getters, this wraps the vector with ownership true. The caller owns it and
    // should dispose it to free the native list.
    FocusModeVector ret = new FocusModeVector(global::CalibrationBridge.NativeBindings.IServoFocusAdvancedParameterFocusModeProxy_listSupportedFocusModes(swigCPtr), true);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(TorvaDor.DriverProxy.Common.Wrapper.FocusModeProxy focusMode) {
    // Asks native code about a single mode, so no FocusModeVector is created the way
    // listSupportedFocusModes creates one.
    bool ret = global::CalibrationBridge.NativeBindings.IServoFocusAdvancedParameterFocusModeProxy_isSupported(swigCPtr, (int)focusMode);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
