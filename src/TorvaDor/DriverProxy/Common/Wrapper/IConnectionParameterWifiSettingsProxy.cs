/*
 * Wraps a native Wi-Fi connection-parameter object whose IPv4 address and TCP/IP port are read and
 * written through TorvaDorCommonPINVOKE, each call followed by the pending-exception check. The
 * class derives from IConnectionParameterExternalSettingsProxy. The constructor hands the base an
 * upcast of the same pointer and keeps the original in its own swigCPtr. Dispose releases this
 * level before calling base.Dispose. Equality and hashing use the native address, so two wrappers
 * around one native object compare equal.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {
    
    public class IConnectionParameterWifiSettingsProxy : IConnectionParameterExternalSettingsProxy {
        /// <summary>
        /// The base receives the pointer converted by the upcast call, with the same ownership
        /// flag, while this class stores the unconverted pointer for its own calls.
        /// </summary>
        public IConnectionParameterWifiSettingsProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IConnectionParameterWifiSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(IConnectionParameterWifiSettingsProxy obj) {
            return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        ~IConnectionParameterWifiSettingsProxy() {
            Dispose();
        }

        public override void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != global::System.IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // The inherited ownership flag is cleared before the delete, so
                        // base.Dispose already sees it as false.
                        swigCMemOwn = false;
                        TorvaDorCommonPINVOKE.delete_IConnectionParameterWifiSettingsProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
                }
                global::System.GC.SuppressFinalize(this);
                base.Dispose();
            }
        }

        public override bool Equals(System.Object obj) {
            bool value = false;
            if (obj is IConnectionParameterWifiSettingsProxy) {
                // Compares raw addresses; an argument of another type, or null, gives false.
                value = ((IConnectionParameterWifiSettingsProxy)obj).swigCPtr.Handle.ToInt64()==this.swigCPtr.Handle.ToInt64();
            }

            return value;
        }

        public override int GetHashCode() 
        {
            // Truncates the 64-bit address to int, so distinct objects may share a hash, while
            // equal wrappers always do.
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public override ConnectionParameterTypeProxy getConnectionParameterType() {
            int ret = TorvaDorCommonPINVOKE.IConnectionParameterWifiSettingsProxy_getConnectionParameterType(swigCPtr);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            return (ConnectionParameterTypeProxy)ret;
        }

        public virtual string getIPV4Address() {
            string ret = TorvaDorCommonPINVOKE.IConnectionParameterWifiSettingsProxy_getIPV4Address(swigCPtr);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual int getTCPIPPort() {
            int ret = TorvaDorCommonPINVOKE.IConnectionParameterWifiSettingsProxy_getTCPIPPort(swigCPtr);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public virtual void setIPV4Address(string ipAddress) {
            TorvaDorCommonPINVOKE.IConnectionParameterWifiSettingsProxy_setIPV4Address(swigCPtr, ipAddress);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The port is passed on unchanged, with no range check at this level.
        /// </summary>
        public virtual void setTCPIPPort(int port) {
            TorvaDorCommonPINVOKE.IConnectionParameterWifiSettingsProxy_setTCPIPPort(swigCPtr, port);
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
        }

        private HandleRef swigCPtr;
    }

}
