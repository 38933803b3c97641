/*
 * Wraps the sensor-properties capability of a native interface object. getProperty looks up one
 * property by its type, passing the enum to the native side as an int. getSsiSensorProperties
 * obtains the capability from a general ISsiInterfaceProxy. Both lookups return null when the
 * native call yields a zero pointer.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ISsiSensorPropertiesProxy : ISsiInterfaceProxy {
  private HandleRef swigCPtr;

  public ISsiSensorPropertiesProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISsiSensorPropertiesProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISsiSensorPropertiesProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiSensorPropertiesProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISsiSensorPropertiesProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is ISsiSensorPropertiesProxy)
        equal = (((ISsiSensorPropertiesProxy)obj).swigCPtr.Handle.Equals(swigCPtr.Handle));
      return equal;
  }

  public override int GetHashCode() {
    return swigCPtr.Handle.GetHashCode();
  }

  public virtual ISensorPropertyProxy getProperty(SensorPropertyTypeProxy sensorPropertyType) {
    // The enum is cast to its int value, so a value outside the named members is still passed
    // through without a check.
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiSensorPropertiesProxy_getProperty(swigCPtr, (int)sensorPropertyType);
    // The property wrapper is non-owning, so disposing it never deletes the native property. In
    // contrast, createObservationParameter returns wrappers with ownership set.
    ISensorPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new ISensorPropertyProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ISsiSensorPropertiesProxy getSsiSensorProperties(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiSensorPropertiesProxy_getSsiSensorProperties(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiSensorPropertiesProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiSensorPropertiesProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
