/*
 * Wraps a native interface that exposes two read-only double values, a carrier wavelength and a
 * refractive index, through NativeBindings. Each getter reads its value and throws any error left
 * in NativeBindings.PendingExceptionState. getSsiPpmCorrectionParameter is the way in and returns
 * a wrapper that never deletes the native object.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ISsiPpmCorrectionParameterProxy : TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
  /// <summary>
  /// Native pointer as this interface; the base constructor gets the upcast pointer. HandleRef
  /// keeps this wrapper reachable during each native call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Ownership false, as passed by the factory, means Dispose only forgets the pointer.
  /// </summary>
  internal ISsiPpmCorrectionParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ISsiPpmCorrectionParameterProxy_SWIGUpcast(cPtr), cMemoryOwn) {			
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ISsiPpmCorrectionParameterProxy obj) {			
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiPpmCorrectionParameterProxy() {			
    Dispose();
  }

  public override void Dispose() {			
    lock(this) {						
      if (swigCPtr.Handle != IntPtr.Zero) {				
        // Ownership is cleared first, so a repeated Dispose cannot delete twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ISsiPpmCorrectionParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {			
    bool equality = false;
    if (obj is ISsiPpmCorrectionParameterProxy)  {				
      // Equal only when both wrappers hold the same native pointer; null and other types give
      // false.
      equality = (((ISsiPpmCorrectionParameterProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    
    return equality;
  }

  public override int GetHashCode() {			
    // Keeps the low 32 bits of the handle in the default unchecked context, e.g. 0x100000020
    // hashes to 0x20.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getCarrierWaveLength() {			
    // The value is read before the error check, so a pending native error is thrown instead of
    // returning it.
    double ret = NativeBindings.ISsiPpmCorrectionParameterProxy_getCarrierWaveLength(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual double getRefractiveIndex() {			
    double ret = NativeBindings.ISsiPpmCorrectionParameterProxy_getRefractiveIndex(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ISsiPpmCorrectionParameterProxy getSsiPpmCorrectionParameter(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {			
    IntPtr cPtr = NativeBindings.ISsiPpmCorrectionParameterProxy_getSsiPpmCorrectionParameter(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
    // A zero pointer gives null; otherwise the wrapper borrows the native object.
    ISsiPpmCorrectionParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiPpmCorrectionParameterProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
