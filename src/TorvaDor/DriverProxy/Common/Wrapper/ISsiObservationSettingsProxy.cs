/*
 * Wraps a native observation-settings object so callers can list the observation parameter types
 * it supports, create a parameter of one type, and read or replace the current parameter set. Each
 * instance keeps its own native pointer, while the base class receives the pointer returned by the
 * upcast call. Every method passes this instance's pointer to a TorvaDorCommonPINVOKE function and
 * then throws any exception that call left pending. Dispose deletes the native object only when
 * the instance was built with ownership; getSsiObservationSettings returns instances without it.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ISsiObservationSettingsProxy : ISsiInterfaceProxy {
  /// <summary>
  /// Holds this class's pointer to the native object. The HandleRef keeps this wrapper from being
  /// collected while a native call that uses it is still running. Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer converted by the upcast call, while this class keeps the
  /// unconverted one for its own native calls.
  /// </summary>
  public ISsiObservationSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISsiObservationSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISsiObservationSettingsProxy obj) {
    // A null wrapper maps to a zero handle, so passing null into a native call sends a null
    // pointer instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiObservationSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The flag is cleared before the delete, so a second Dispose, from the finalizer or
          // another caller, cannot delete the same native object twice.
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISsiObservationSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is ISsiObservationSettingsProxy)
        equal = (((ISsiObservationSettingsProxy)obj).swigCPtr.Handle.Equals(swigCPtr.Handle));
      return equal;
  }

  public override int GetHashCode() {
    return swigCPtr.Handle.GetHashCode();
  }

  public virtual ObservationParameterTypeVector listSupportedObservationParameterTypes() {
    // The vector is built with the ownership flag set. In this file's Dispose, that flag decides
    // whether the native object is deleted.
    ObservationParameterTypeVector ret = new ObservationParameterTypeVector(TorvaDorCommonPINVOKE.ISsiObservationSettingsProxy_listSupportedObservationParameterTypes(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IObservationParameterProxy createObservationParameter(ObservationParameterTypeProxy parameterType) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiObservationSettingsProxy_createObservationParameter(swigCPtr, (int)parameterType);
    // A zero pointer gives null. Any other pointer is wrapped with ownership, so disposing the
    // returned parameter releases its native object.
    IObservationParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IObservationParameterProxy(cPtr, true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ObservationParameterVector getObservationParameters() {
    ObservationParameterVector ret = new ObservationParameterVector(TorvaDorCommonPINVOKE.ISsiObservationSettingsProxy_getObservationParameters(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setObservationParameters(ObservationParameterVector parameters) {
    // A null vector is sent as a zero pointer through getCPtr instead of being rejected on the C#
    // side.
    TorvaDorCommonPINVOKE.ISsiObservationSettingsProxy_setObservationParameters(swigCPtr, ObservationParameterVector.getCPtr(parameters));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public static ISsiObservationSettingsProxy getSsiObservationSettings(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiObservationSettingsProxy_getSsiObservationSettings(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiObservationSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiObservationSettingsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
