/*
 * Wraps a native radio configuration interface: it lists the radio modes supported, creates a
 * configuration for a mode, reads the current configuration and applies a new one. Every method
 * forwards to NativeBindings and then throws any error stored in
 * NativeBindings.PendingExceptionState. Ownership differs by method: createRadioConfiguration
 * returns a caller-owned object, while getRadioConfiguration and getSsiRadioConfiguration return
 * wrappers that never delete the native object.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ISsiRadioConfigurationTSProxy : TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
  /// <summary>
  /// Native pointer as this interface; the base holds the upcast pointer. HandleRef keeps the
  /// wrapper alive across native calls.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn false makes Dispose release the pointer without deleting the native object.
  /// </summary>
  internal ISsiRadioConfigurationTSProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ISsiRadioConfigurationTSProxy_SWIGUpcast(cPtr), cMemoryOwn) {			
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ISsiRadioConfigurationTSProxy obj) {			
    // Null is sent to native code as a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiRadioConfigurationTSProxy() {			
    Dispose();
  }

  public override void Dispose() {			
    lock(this) {						
      if (swigCPtr.Handle != IntPtr.Zero) {				
        // Clearing ownership before the delete prevents a second delete when Dispose runs again
        // from the finalizer.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ISsiRadioConfigurationTSProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {			
    bool equality = false;
    if (obj is ISsiRadioConfigurationTSProxy)  {				
      // Identity of the native pointer decides equality; null and other types give false.
      equality = (((ISsiRadioConfigurationTSProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    
    return equality;
  }

  public override int GetHashCode() {			
    // Low 32 bits of the handle in the default unchecked context, e.g. 0x100000040 hashes to 0x40.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual RadioModeVector listSupportedRadioModes() {			
    // The returned vector owns the native list and frees it when disposed.
    RadioModeVector ret = new RadioModeVector(NativeBindings.ISsiRadioConfigurationTSProxy_listSupportedRadioModes(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(RadioModeProxy mode) {			
    // The mode is passed as its underlying int value.
    bool ret = NativeBindings.ISsiRadioConfigurationTSProxy_isSupported(swigCPtr, (int)mode);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual IRadioConfigurationTSProxy createRadioConfiguration(RadioModeProxy mode) {			
    IntPtr cPtr = NativeBindings.ISsiRadioConfigurationTSProxy_createRadioConfiguration(swigCPtr, (int)mode);
    // A zero pointer gives null; otherwise the caller owns the new configuration and disposing it
    // deletes the native object.
    IRadioConfigurationTSProxy ret = (cPtr == IntPtr.Zero) ? null : new IRadioConfigurationTSProxy(cPtr, true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual IRadioConfigurationTSProxy getRadioConfiguration() {			
    // Wrapped without ownership and without a zero check, so disposing the result never deletes
    // the configuration the native side holds.
    IRadioConfigurationTSProxy ret = new IRadioConfigurationTSProxy(NativeBindings.ISsiRadioConfigurationTSProxy_getRadioConfiguration(swigCPtr), false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setRadioConfiguration(IRadioConfigurationTSProxy radioConfiguration) {			
    // Passes the configuration by pointer only; the wrapper's ownership flag is left as it was, so
    // the caller still disposes a created configuration.
    NativeBindings.ISsiRadioConfigurationTSProxy_setRadioConfiguration(swigCPtr, IRadioConfigurationTSProxy.GetCPtr(radioConfiguration));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public static ISsiRadioConfigurationTSProxy getSsiRadioConfiguration(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {			
    IntPtr cPtr = NativeBindings.ISsiRadioConfigurationTSProxy_getSsiRadioConfiguration(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
    // Returns a non-owning wrapper, or null when native code gives a zero pointer.
    ISsiRadioConfigurationTSProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiRadioConfigurationTSProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
