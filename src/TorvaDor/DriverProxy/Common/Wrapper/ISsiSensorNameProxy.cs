/*
 * Wraps the sensor-name capability of a native interface object, so callers can read and change
 * the name as a string. Instances obtained from getSsiSensorName do not own the native object, so
 * their Dispose only clears the handle. Any exception left pending by a native call is thrown in
 * C# right after that call.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ISsiSensorNameProxy : ISsiInterfaceProxy {
  private HandleRef swigCPtr;

  public ISsiSensorNameProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISsiSensorNameProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISsiSensorNameProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiSensorNameProxy() {
    Dispose();
  }

  public override void Dispose() {
    // The lock on this makes a Dispose from user code and one from the finalizer run one at a
    // time. SuppressFinalize below stops the finalizer from running after Dispose has already been
    // called.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISsiSensorNameProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      // Two wrappers built around one native pointer are equal even when they are separate C#
      // objects. GetHashCode uses the same address, so the two methods stay consistent for
      // dictionaries.
      if (obj is ISsiSensorNameProxy)
        equal = (((ISsiSensorNameProxy)obj).swigCPtr.Handle.Equals(swigCPtr.Handle));
      return equal;
  }

  public override int GetHashCode() {
    return swigCPtr.Handle.GetHashCode();
  }

  public virtual string getName() {
    string ret = TorvaDorCommonPINVOKE.ISsiSensorNameProxy_getName(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setName(string name) {
    // The new name is passed to the native call as given; the C# side does not check for null or
    // empty text.
    TorvaDorCommonPINVOKE.ISsiSensorNameProxy_setName(swigCPtr, name);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public static ISsiSensorNameProxy getSsiSensorName(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiSensorNameProxy_getSsiSensorName(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiSensorNameProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiSensorNameProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
