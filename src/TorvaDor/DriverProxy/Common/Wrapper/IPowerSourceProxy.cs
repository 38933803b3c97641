using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

/**
 * \class IPowerSourceProxy
 * \ingroup ssi
 *
 * \par Overview:
 *      IPowerSource interface 
 *     
 * \par Purpose:
 *     Model a facility for powering the device
 */

public class IPowerSourceProxy : IDisposable {
  /// <summary>
  /// Holds the native object address; HandleRef keeps this wrapper reachable until a native call
  /// using it has returned.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; wrappers handed out by the getters
  /// below are built with false.
  /// </summary>
  protected bool swigCMemOwn;

  public IPowerSourceProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IPowerSourceProxy obj) {
    // A null wrapper is passed to native code as a zero address.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPowerSourceProxy() {
    Dispose();
  }

  /// <summary>
  /// Safe to call more than once: the handle is zeroed after the first call, so delete runs at most
  /// once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete so a second Dispose, including one from the finalizer,
          // cannot free the object twice.
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IPowerSourceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // After an explicit Dispose the finalizer has nothing left to do.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPowerSourceProxy) {
      // Identity is the native address, so two wrappers of the same native object are equal, and
      // two disposed wrappers (both zero) are too.
      equal = (((IPowerSourceProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // On a 64-bit process the address is truncated to its low 32 bits; equal objects still get
    // equal hashes.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /**
   * \fn PowerSourceTypeProxy getPowerSourceType()
   * \ingroup ssi_power_source
   *
   * \par Overview:
   *     Retrieving the power source type
   * 
   * \par Parameters:
   *      Output:
   *          \li [out] type: the type of power source
   *
   * \par Remarks:
   *     Retrieves the type of power source
   * 
   * \par Exceptions:
   *     Does not throw exceptions
   */
  public virtual PowerSourceTypeProxy getPowerSourceType() {
    int ret = TorvaDorCommonPINVOKE.IPowerSourceProxy_getPowerSourceType(swigCPtr);
    // Native errors are recorded during the call and rethrown here, after the return value has
    // been read.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    // The native integer is cast as is; a value with no matching enum member still yields an enum
    // value.
    return (PowerSourceTypeProxy)ret;
  }

  /// <summary>
  /// Returns a pointer to an internal battery power source
  /// </summary>
  public static IInternalBatteryProxy getInternalBattery(IPowerSourceProxy iObj) {
    global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IPowerSourceProxy_getInternalBattery(IPowerSourceProxy.getCPtr(iObj));
    // A zero address means this source is not of that kind and gives null; otherwise the wrapper
    // does not own the object and will never delete it.
    IInternalBatteryProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IInternalBatteryProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a pointer to an internal radio power source
  /// </summary>
  public static IRadioBatteryProxy getRadioBattery(IPowerSourceProxy iObj) {
    global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IPowerSourceProxy_getRadioBattery(IPowerSourceProxy.getCPtr(iObj));
    // Null when the native call returns zero; the wrapper is non-owning, so the source object must
    // outlive it.
    IRadioBatteryProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IRadioBatteryProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a pointer to an external power source
  /// </summary>
  public static IExternalPowerProxy getExternalPower(IPowerSourceProxy iObj) {
    global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IPowerSourceProxy_getExternalPower(IPowerSourceProxy.getCPtr(iObj));
    // Null when the native call returns zero; the wrapper is non-owning.
    IExternalPowerProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IExternalPowerProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
