/*
 * Wraps a native Wi-Fi configuration object so that managed code can list and check supported
 * parameter types, create parameters, and read or write settings through TorvaDorCommonPINVOKE
 * calls. The constructor hands an upcast pointer to the ISsiInterfaceProxy base and keeps its own
 * pointer in swigCPtr. Each method passes swigCPtr to native code and then rethrows any exception
 * the native side left pending. Dispose deletes the native object only when this wrapper owns it,
 * zeroes its own handle, and then runs the base cleanup.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class ISsiWifiConfigurationProxy : ISsiInterfaceProxy {

    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base receives the pointer converted by the upcast call, while this class keeps the
    /// pointer it was given, so each level deletes through its own handle.
    /// </summary>
    public ISsiWifiConfigurationProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISsiWifiConfigurationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static global::System.Runtime.InteropServices.HandleRef getCPtr(ISsiWifiConfigurationProxy obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~ISsiWifiConfigurationProxy() {
      Dispose();
    }

    public override void Dispose() {
      // Dispose runs from both the finalizer and user code. Zeroing the handle makes a second call
      // skip the native delete.
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            TorvaDorCommonPINVOKE.delete_ISsiWifiConfigurationProxy(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public override bool Equals(object obj)
    {
        bool ret = false;
        if (obj is ISsiWifiConfigurationProxy)
        {
            // Equality depends only on the native address, so two wrappers around the same native
            // object are equal. After Dispose the handle is zero, so disposed wrappers of this
            // type compare equal.
            ret = ((ISsiWifiConfigurationProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
        }
        return ret;
    }
    public override int GetHashCode()
    {
        // The 64-bit address is cast to int, which keeps only its low 32 bits.
        return (int) this.swigCPtr.Handle.ToInt64();
    }
    public virtual WifiParameterTypeVector listSupportedWifiParameterTypes() {
      // The vector wrapper is created as owner, so disposing or finalizing it frees the native
      // vector.
      WifiParameterTypeVector ret = new WifiParameterTypeVector(TorvaDorCommonPINVOKE.ISsiWifiConfigurationProxy_listSupportedWifiParameterTypes(swigCPtr), true);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual bool isSupported(WifiParameterTypeProxy wifiParameterType) {
      bool ret = TorvaDorCommonPINVOKE.ISsiWifiConfigurationProxy_isSupported(swigCPtr, (int)wifiParameterType);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual IWifiParameterProxy createWifiParameter(WifiParameterTypeProxy parameterType) {
      global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiWifiConfigurationProxy_createWifiParameter(swigCPtr, (int)parameterType);
      // A zero native pointer becomes null. Otherwise the returned wrapper owns the new parameter
      // and deletes it when disposed.
      IWifiParameterProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IWifiParameterProxy(cPtr, true);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void setWifiSettings(WifiSettingsProxy settings) {
      // A null settings argument becomes a zero handle through getCPtr.
      TorvaDorCommonPINVOKE.ISsiWifiConfigurationProxy_setWifiSettings(swigCPtr, WifiSettingsProxy.getCPtr(settings));
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual WifiSettingsProxy getWifiSettings() {
      // The wrapper is created as non-owning, so disposing it does not free the native settings.
      WifiSettingsProxy ret = new WifiSettingsProxy(TorvaDorCommonPINVOKE.ISsiWifiConfigurationProxy_getWifiSettings(swigCPtr), false);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static ISsiWifiConfigurationProxy getSsiWifiConfiguration(ISsiInterfaceProxy iObj) {
      // Returns null when the native lookup yields zero. The result does not own the native
      // object, so disposing it leaves the object behind iObj intact.
      global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiWifiConfigurationProxy_getSsiWifiConfiguration(ISsiInterfaceProxy.getCPtr(iObj));
      ISsiWifiConfigurationProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ISsiWifiConfigurationProxy(cPtr, false);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

}
