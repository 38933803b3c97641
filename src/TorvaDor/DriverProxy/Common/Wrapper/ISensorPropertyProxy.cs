/*
 * Wraps a native sensor property object behind an opaque pointer and serves as the entry point to
 * its individual properties. Each static getter passes the wrapper's handle to a native accessor.
 * It wraps a non-zero result in the matching proxy type without taking ownership, then rethrows
 * any exception left pending by the native side. The parameterless constructor creates a new
 * native object that this wrapper owns. The finalizer and Dispose share one locked path, so
 * deletion happens at most once.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {
using System;
using System.Runtime.InteropServices;

public class ISensorPropertyProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// The field is protected so subclasses can read and clear it. True means Dispose must delete the
  /// native object.
  /// </summary>
  protected bool swigCMemOwn;

  public ISensorPropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets the static getters accept a null wrapper: they pass a zero handle to the native side
  /// instead of throwing.
  /// </summary>
  public static HandleRef getCPtr(ISensorPropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISensorPropertyProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the object was never bound or is already disposed, so repeated calls
      // only suppress finalization.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISensorPropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISensorPropertyProxy) {
      equal = ((ISensorPropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    // Only the low 32 bits of the address survive the cast. For example, 0x100000010 becomes 16,
    // so distinct objects can share a hash, but equal handles never differ.
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public static ISensorFirmwarePropertyProxy getSensorFirmwareProperty(ISensorPropertyProxy iObj) {
    // A zero pointer becomes null. Any other pointer is wrapped with cMemoryOwn false, the
    // non-owning form.
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISensorPropertyProxy_getSensorFirmwareProperty(ISensorPropertyProxy.getCPtr(iObj));
    ISensorFirmwarePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new ISensorFirmwarePropertyProxy(cPtr, false);
    // The pending check runs after wrapping. An exception raised by the native accessor is
    // rethrown here, and the wrapper just created is dropped.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ISensorNamePropertyProxy getSensorNameProperty(ISensorPropertyProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISensorPropertyProxy_getSensorNameProperty(ISensorPropertyProxy.getCPtr(iObj));
    ISensorNamePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new ISensorNamePropertyProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ISensorModelPropertyProxy getSensorModelProperty(ISensorPropertyProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISensorPropertyProxy_getSensorModelProperty(ISensorPropertyProxy.getCPtr(iObj));
    ISensorModelPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new ISensorModelPropertyProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ISensorSerialNumberPropertyProxy getSensorSerialNumberProperty(ISensorPropertyProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISensorPropertyProxy_getSensorSerialNumberProperty(ISensorPropertyProxy.getCPtr(iObj));
    ISensorSerialNumberPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new ISensorSerialNumberPropertyProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IInstalledMemoryPropertyProxy getInstalledMemoryProperty(ISensorPropertyProxy iObj) {
    // Follows the same pattern as the other getters: a null wrapper in gives a zero handle, a zero
    // pointer out gives null, and a non-zero pointer gives a non-owning wrapper.
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISensorPropertyProxy_getInstalledMemoryProperty(ISensorPropertyProxy.getCPtr(iObj));
    IInstalledMemoryPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IInstalledMemoryPropertyProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ISensorFirmwareWarrantyDatePropertyProxy getSensorFirmwareWarrantyDateProperty(ISensorPropertyProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISensorPropertyProxy_getSensorFirmwareWarrantyDateProperty(ISensorPropertyProxy.getCPtr(iObj));
    ISensorFirmwareWarrantyDatePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new ISensorFirmwareWarrantyDatePropertyProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IFirmwareUpdateRecommendedPropertyProxy getFirmwareUpdateRecommendedProperty(ISensorPropertyProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISensorPropertyProxy_getFirmwareUpdateRecommendedProperty(ISensorPropertyProxy.getCPtr(iObj));
    IFirmwareUpdateRecommendedPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IFirmwareUpdateRecommendedPropertyProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ISensorLicensedPropertyProxy getSensorLicensedProperty(ISensorPropertyProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISensorPropertyProxy_getSensorLicensedProperty(ISensorPropertyProxy.getCPtr(iObj));
    ISensorLicensedPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new ISensorLicensedPropertyProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ISensorNeedsConfigurationPropertyProxy getSensorNeedsConfigurationProperty(ISensorPropertyProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISensorPropertyProxy_getSensorNeedsConfigurationProperty(ISensorPropertyProxy.getCPtr(iObj));
    ISensorNeedsConfigurationPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new ISensorNeedsConfigurationPropertyProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native object and passes true, so this wrapper owns it and Dispose or the
  /// finalizer deletes it.
  /// </summary>
  public ISensorPropertyProxy() : this(TorvaDorCommonPINVOKE.new_ISensorPropertyProxy(), true) {
    // If native construction raised an exception, it surfaces here, after the chained constructor
    // has already stored the returned pointer.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
