/*
 * Wraps a native bridge property object and converts it into specific property wrappers.
 * getBridgePropertyType reads the native type code as a BridgePropertyTypeProxy. Each static
 * getter hands the source object's pointer to a native conversion and wraps the returned pointer
 * in the matching proxy class. The converted wrappers never own their native object, so their
 * lifetime depends on the source. Instances compare and hash by native address.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IBridgePropertyProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; cleared the first time Dispose deletes
  /// it.
  /// </summary>
  protected bool swigCMemOwn;

  public IBridgePropertyProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBridgePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBridgePropertyProxy() {
    Dispose();
  }

  /// <summary>
  /// Runs from explicit calls and from the finalizer; the lock and the zeroed handle make repeat
  /// calls do no native work.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IBridgePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Two wrappers are equal when they hold the same address, whatever their ownership; two
    // disposed wrappers both hold zero and so compare equal.
    if (obj is IBridgePropertyProxy)
        equal = (((IBridgePropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // The 64-bit address is cast to int, dropping the upper bits: 0x100000010 hashes as 0x10.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual BridgePropertyTypeProxy getBridgePropertyType() {
    int ret = TorvaDorCommonPINVOKE.IBridgePropertyProxy_getBridgePropertyType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    // The raw int is cast without a range check, so an unknown native code gives an enum value
    // with no named member.
    return (BridgePropertyTypeProxy)ret;
  }

  public static IBridgePowerLevelPropertyProxy getBridgePowerLevelProperty(IBridgePropertyProxy iObj) {
    // getCPtr turns a null iObj into a zero pointer before the native call.
    IntPtr cPtr = TorvaDorCommonPINVOKE.IBridgePropertyProxy_getBridgePowerLevelProperty(IBridgePropertyProxy.getCPtr(iObj));
    // A zero result gives null; any other result is wrapped with ownership false, so disposing the
    // wrapper leaves the native object alone.
    IBridgePowerLevelPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IBridgePowerLevelPropertyProxy(cPtr, false);
    // The pending-exception check comes after wrapping, so on a native failure the non-owning
    // wrapper is dropped and the exception is thrown.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IBridgeConnectedPropertyProxy getBridgeConnectedProperty(IBridgePropertyProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IBridgePropertyProxy_getBridgeConnectedProperty(IBridgePropertyProxy.getCPtr(iObj));
    IBridgeConnectedPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IBridgeConnectedPropertyProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same zero-to-null and non-owning rule as getBridgePowerLevelProperty.
  /// </summary>
  public static IBridgePowerSourcePropertyProxy getBridgePowerSourceProperty(IBridgePropertyProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IBridgePropertyProxy_getBridgePowerSourceProperty(IBridgePropertyProxy.getCPtr(iObj));
    IBridgePowerSourcePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IBridgePowerSourcePropertyProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IBridgePowerStatePropertyProxy getBridgePowerStateProperty(IBridgePropertyProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IBridgePropertyProxy_getBridgePowerStateProperty(IBridgePropertyProxy.getCPtr(iObj));
    IBridgePowerStatePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IBridgePowerStatePropertyProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IBridgeFirmwarePropertyProxy getBridgeFirmwareProperty(IBridgePropertyProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IBridgePropertyProxy_getBridgeFirmwareProperty(IBridgePropertyProxy.getCPtr(iObj));
    IBridgeFirmwarePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IBridgeFirmwarePropertyProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same zero-to-null and non-owning rule; only the native conversion and wrapper type differ.
  /// </summary>
  public static IBridgeConnectionTypePropertyProxy getBridgeConnectionTypeProperty(IBridgePropertyProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IBridgePropertyProxy_getBridgeConnectionTypeProperty(IBridgePropertyProxy.getCPtr(iObj));
    IBridgeConnectionTypePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IBridgeConnectionTypePropertyProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IBridgeSerialNumberPropertyProxy getBridgeSerialNumberProperty(IBridgePropertyProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IBridgePropertyProxy_getBridgeSerialNumberProperty(IBridgePropertyProxy.getCPtr(iObj));
    IBridgeSerialNumberPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IBridgeSerialNumberPropertyProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern: a zero pointer yields null, otherwise a non-owning version wrapper.
  /// </summary>
  public static IBridgeVersionPropertyProxy getBridgeVersionProperty(IBridgePropertyProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IBridgePropertyProxy_getBridgeVersionProperty(IBridgePropertyProxy.getCPtr(iObj));
    IBridgeVersionPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IBridgeVersionPropertyProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
