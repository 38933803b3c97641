/*
 * Wraps native tilt-calibration and Wi-Fi parameter objects in managed classes, each holding a
 * HandleRef to its own native pointer and forwarding each call through TorvaDorCommonPINVOKE.
 * Every native call is followed by a check for an exception the native side left pending, which is
 * rethrown before any result is returned. Derived wrappers pass an upcast pointer to their base
 * constructor, so base and derived each keep their own handle to the same native object. The
 * ownership flag decides whether Dispose deletes the native object. The static get* methods turn a
 * base wrapper into a typed wrapper that does not own its object, or into null when the native
 * side returns a zero pointer.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Managed view of a native tilt calibration, reached from an ICalibrationContainerProxy
    /// through getTiltCalibration; the ownership flag itself lives in the base class.
    /// </summary>
    public class ITiltCalibrationProxy : ICalibrationContainerProxy {
        /// <summary>
        /// Pointer typed as this class on the native side; the base keeps its own upcast copy, and
        /// the two values can differ.
        /// </summary>
        private HandleRef swigCPtr;

        /// <summary>
        /// The base receives the pointer converted to the container type, while this class keeps
        /// the original; cMemoryOwn is handed to the base, where swigCMemOwn is stored.
        /// </summary>
        public ITiltCalibrationProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ITiltCalibrationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a zero handle, so static helpers can pass "no object" to native
        /// code without a null check at the call site.
        /// </summary>
        public static HandleRef getCPtr(ITiltCalibrationProxy obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Finalizer path for wrappers never disposed explicitly; Dispose then runs on the
        /// finalizer thread.
        /// </summary>
        ~ITiltCalibrationProxy() {
            Dispose();
        }

        public override void Dispose() {
            // The lock serialises an explicit Dispose with the finalizer or a second Dispose call
            // on another thread.
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    // The flag is cleared before the native delete, so base.Dispose below sees
                    // false and only zeroes its own handle instead of deleting the same object a
                    // second time.
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        TorvaDorCommonPINVOKE.delete_ITiltCalibrationProxy(swigCPtr);
                    }
                    // Zeroing the handle makes later Dispose calls skip the delete, so disposing
                    // twice is harmless.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // The object is released already, so the finalizer need not run; this is repeated
                // on every call, including ones that find a zero handle.
                GC.SuppressFinalize(this);
                // Lets the base release its upcast handle; it runs even when this handle was
                // already zero.
                base.Dispose();
            }
        }

        /// <summary>
        /// Two wrappers are equal when they hold the same native pointer; an object that is not
        /// this type, including a base-typed wrapper of the same object, is never equal.
        /// </summary>
        public override bool Equals(object obj) {
            bool equal = false;
            if (obj is ITiltCalibrationProxy)
                equal = (((ITiltCalibrationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
            return equal;
        }

        public override int GetHashCode() {
            // Keeps the low 32 bits of the pointer in an unchecked context: a handle of
            // 0x100000010 gives 16. Equal handles always give equal hashes, matching Equals.
            return (int)swigCPtr.Handle.ToInt64();
        }

        /// <summary>
        /// Asks native code for the tilt calibration inside a container; a null container is passed
        /// as a zero handle.
        /// </summary>
        public static ITiltCalibrationProxy getTiltCalibration(ICalibrationContainerProxy iObj) {
      IntPtr cPtr = TorvaDorCommonPINVOKE.ITiltCalibrationProxy_getTiltCalibration(ICalibrationContainerProxy.getCPtr(iObj));
      // Created with ownership false, so disposing the result never deletes the native object,
      // which stays owned elsewhere.
      ITiltCalibrationProxy ret = (cPtr == IntPtr.Zero) ? null : new ITiltCalibrationProxy(cPtr, false);
      // The check comes after the wrapper is built; if an exception is pending, the non-owning
      // wrapper is simply dropped.
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    }

    /// <summary>
    /// Channel parameter of a Wi-Fi setting: lists, tests, reads and writes the channel and its
    /// restrictions.
    /// </summary>
    public class IWifiParameterChannelProxy : IWifiParameterProxy {
        private HandleRef swigCPtr;

        public IWifiParameterChannelProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IWifiParameterChannelProxy_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(IWifiParameterChannelProxy obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~IWifiParameterChannelProxy() {
            Dispose();
        }

        public override void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        TorvaDorCommonPINVOKE.delete_IWifiParameterChannelProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }

        public override bool Equals(object obj) {
            bool equal = false;
            if (obj is IWifiParameterChannelProxy)
                equal = (((IWifiParameterChannelProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
            return equal;
        }

        public override int GetHashCode() {
            return (int)swigCPtr.Handle.ToInt64();
        }

        /// <summary>
        /// Overrides the base so the type is read through this class's own native entry with its
        /// own pointer.
        /// </summary>
        public override WifiParameterTypeProxy getParameterType() {
      WifiParameterTypeProxy ret = (WifiParameterTypeProxy)TorvaDorCommonPINVOKE.IWifiParameterChannelProxy_getParameterType(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public virtual ChannelVector listSupportedChannel() {
      // Passes true as the ownership flag, so the returned vector wrapper is responsible for its
      // native copy, unlike the non-owning wrappers from the static casts.
      ChannelVector ret = new ChannelVector(TorvaDorCommonPINVOKE.IWifiParameterChannelProxy_listSupportedChannel(swigCPtr), true);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public virtual bool isSupported(ChannelProxy channel) {
      // The enum crosses to native code as its int value; the result reports whether that channel
      // is in the supported set.
      bool ret = TorvaDorCommonPINVOKE.IWifiParameterChannelProxy_isSupported(swigCPtr, (int)channel);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public virtual ChannelProxy getChannel() {
      // The native int is cast straight back to the enum; a value with no named member still casts
      // without error.
      ChannelProxy ret = (ChannelProxy)TorvaDorCommonPINVOKE.IWifiParameterChannelProxy_getChannel(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public virtual void setChannel(ChannelProxy channel) {
      // The enum is sent as its int value; whether it must be a supported channel is left to the
      // native side, which can report a failure through the pending exception checked next.
      TorvaDorCommonPINVOKE.IWifiParameterChannelProxy_setChannel(swigCPtr, (int)channel);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    }

        public virtual ChannelRestrictionVector getChannelRestrictions() {
      // Like listSupportedChannel, the vector is taken with ownership true.
      ChannelRestrictionVector ret = new ChannelRestrictionVector(TorvaDorCommonPINVOKE.IWifiParameterChannelProxy_getChannelRestrictions(swigCPtr), true);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    }

    /// <summary>
    /// Encryption parameter of a Wi-Fi setting: the encryption type, the key string and whether the
    /// key is marked as a factory key.
    /// </summary>
    public class IWifiParameterEncryptionProxy : IWifiParameterProxy {
        private HandleRef swigCPtr;

        public IWifiParameterEncryptionProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IWifiParameterEncryptionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(IWifiParameterEncryptionProxy obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~IWifiParameterEncryptionProxy() {
            Dispose();
        }

        public override void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        TorvaDorCommonPINVOKE.delete_IWifiParameterEncryptionProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }

        public override bool Equals(object obj) {
            bool equal = false;
            if (obj is IWifiParameterEncryptionProxy)
                equal = (((IWifiParameterEncryptionProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
            return equal;
        }

        public override int GetHashCode() {
            return (int)swigCPtr.Handle.ToInt64();
        }

        public override WifiParameterTypeProxy getParameterType() {
      WifiParameterTypeProxy ret = (WifiParameterTypeProxy)TorvaDorCommonPINVOKE.IWifiParameterEncryptionProxy_getParameterType(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public virtual EncryptionTypeVector listSupportedEncryptionType() {
      // The supported types come back as an owned vector; check membership with isSupported
      // without copying the list.
      EncryptionTypeVector ret = new EncryptionTypeVector(TorvaDorCommonPINVOKE.IWifiParameterEncryptionProxy_listSupportedEncryptionType(swigCPtr), true);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public virtual bool isSupported(EncryptionTypeProxy encryptionType) {
      // The enum is passed as its int value and tested against the supported types.
      bool ret = TorvaDorCommonPINVOKE.IWifiParameterEncryptionProxy_isSupported(swigCPtr, (int)encryptionType);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public virtual EncryptionTypeProxy getEncryptionType() {
      EncryptionTypeProxy ret = (EncryptionTypeProxy)TorvaDorCommonPINVOKE.IWifiParameterEncryptionProxy_getEncryptionType(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public virtual void setEncryptionType(EncryptionTypeProxy encryptionType) {
      // Only the type is sent here; the key is set separately through setKey.
      TorvaDorCommonPINVOKE.IWifiParameterEncryptionProxy_setEncryptionType(swigCPtr, (int)encryptionType);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    }

        public virtual string getKey() {
      // The key comes back from native code as a managed string.
      string ret = TorvaDorCommonPINVOKE.IWifiParameterEncryptionProxy_getKey(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public virtual void setKey(string key) {
      // The string is marshalled to native code by the P/Invoke declaration; no length or format
      // check happens on the managed side.
      TorvaDorCommonPINVOKE.IWifiParameterEncryptionProxy_setKey(swigCPtr, key);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    }

        public virtual bool getIsFactoryKey() {
      // Only read; no method here sets this flag.
      bool ret = TorvaDorCommonPINVOKE.IWifiParameterEncryptionProxy_getIsFactoryKey(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    }

    /// <summary>
    /// Base wrapper for every Wi-Fi parameter. It holds the ownership flag shared with derived
    /// classes and the static casts to each specific parameter type.
    /// </summary>
    public class IWifiParameterProxy : IDisposable {
        /// <summary>
        /// Pointer to the native base-type object; in a derived wrapper this is the upcast value,
        /// not the derived pointer.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the native object on Dispose. Derived classes clear
        /// it before deleting, so the object is deleted once.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// Stores the ownership flag first; derived constructors call this with their upcast
        /// pointer before setting their own handle.
        /// </summary>
        public IWifiParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(IWifiParameterProxy obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~IWifiParameterProxy() {
            Dispose();
        }

        /// <summary>
        /// Virtual so a derived Dispose can delete through its own pointer and then chain here;
        /// this is the last step and makes no further base call.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    // Reached with false after a derived Dispose, so only the handle is cleared
                    // here.
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        TorvaDorCommonPINVOKE.delete_IWifiParameterProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        public override bool Equals(object obj) {
            bool equal = false;
            // The type check accepts derived wrappers, whose base-level pointer is compared here.
            if (obj is IWifiParameterProxy)
                equal = (((IWifiParameterProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
            return equal;
        }

        public override int GetHashCode() {
            return (int)swigCPtr.Handle.ToInt64();
        }

        /// <summary>
        /// Virtual; each derived class overrides it to read the type through its own native entry.
        /// </summary>
        public virtual WifiParameterTypeProxy getParameterType() {
      WifiParameterTypeProxy ret = (WifiParameterTypeProxy)TorvaDorCommonPINVOKE.IWifiParameterProxy_getParameterType(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Typed view of a generic parameter; null when the native side returns a zero pointer,
        /// which can be checked before use.
        /// </summary>
        public static IWifiParameterSSIDProxy getWifiParameterSSID(IWifiParameterProxy iObj) {
      IntPtr cPtr = TorvaDorCommonPINVOKE.IWifiParameterProxy_getWifiParameterSSID(IWifiParameterProxy.getCPtr(iObj));
      // Non-owning: disposing the SSID wrapper leaves the native object to whoever owns iObj's
      // object.
      IWifiParameterSSIDProxy ret = (cPtr == IntPtr.Zero) ? null : new IWifiParameterSSIDProxy(cPtr, false);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Same cast pattern for the restrictions type; the result is null or a non-owning wrapper.
        /// </summary>
        public static IWifiParameterRestrictionsProxy getWifiParameterRestrictions(IWifiParameterProxy iObj) {
      IntPtr cPtr = TorvaDorCommonPINVOKE.IWifiParameterProxy_getWifiParameterRestrictions(IWifiParameterProxy.getCPtr(iObj));
      IWifiParameterRestrictionsProxy ret = (cPtr == IntPtr.Zero) ? null : new IWifiParameterRestrictionsProxy(cPtr, false);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Same cast pattern for the encryption type.
        /// </summary>
        public static IWifiParameterEncryptionProxy getWifiParameterEncryption(IWifiParameterProxy iObj) {
      IntPtr cPtr = TorvaDorCommonPINVOKE.IWifiParameterProxy_getWifiParameterEncryption(IWifiParameterProxy.getCPtr(iObj));
      IWifiParameterEncryptionProxy ret = (cPtr == IntPtr.Zero) ? null : new IWifiParameterEncryptionProxy(cPtr, false);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Same cast pattern for the channel type.
        /// </summary>
        public static IWifiParameterChannelProxy getWifiParameterChannel(IWifiParameterProxy iObj) {
      IntPtr cPtr = TorvaDorCommonPINVOKE.IWifiParameterProxy_getWifiParameterChannel(IWifiParameterProxy.getCPtr(iObj));
      IWifiParameterChannelProxy ret = (cPtr == IntPtr.Zero) ? null : new IWifiParameterChannelProxy(cPtr, false);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    }

    /// <summary>
    /// Regional restrictions of a Wi-Fi setting: the country code, two DFS flags and an indoor-only
    /// flag, each with its own getter and setter.
    /// </summary>
    public class IWifiParameterRestrictionsProxy : IWifiParameterProxy {
        private HandleRef swigCPtr;

        public IWifiParameterRestrictionsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IWifiParameterRestrictionsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(IWifiParameterRestrictionsProxy obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~IWifiParameterRestrictionsProxy() {
            Dispose();
        }

        public override void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        TorvaDorCommonPINVOKE.delete_IWifiParameterRestrictionsProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }

        public override bool Equals(object obj) {
            bool equal = false;
            if (obj is IWifiParameterRestrictionsProxy)
                equal = (((IWifiParameterRestrictionsProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
            return equal;
        }

        public override int GetHashCode() {
            return (int)swigCPtr.Handle.ToInt64();
        }

        public override WifiParameterTypeProxy getParameterType() {
      WifiParameterTypeProxy ret = (WifiParameterTypeProxy)TorvaDorCommonPINVOKE.IWifiParameterRestrictionsProxy_getParameterType(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public virtual CountryCodeVector ListSupportedCountryCode() {
      // The supported country codes come back as a vector this wrapper owns.
      CountryCodeVector ret = new CountryCodeVector(TorvaDorCommonPINVOKE.IWifiParameterRestrictionsProxy_ListSupportedCountryCode(swigCPtr), true);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public virtual bool IsSupported(CountryCodeProxy countryCode) {
      // Capitalised, unlike isSupported on the other parameter types; the country code is passed
      // as its int value.
      bool ret = TorvaDorCommonPINVOKE.IWifiParameterRestrictionsProxy_IsSupported(swigCPtr, (int)countryCode);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public virtual CountryCodeProxy getCountryCode() {
      CountryCodeProxy ret = (CountryCodeProxy)TorvaDorCommonPINVOKE.IWifiParameterRestrictionsProxy_getCountryCode(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public virtual void setCountryCode(CountryCodeProxy CountryCode) {
      // The parameter name keeps its capital C; the enum crosses to native code as an int.
      TorvaDorCommonPINVOKE.IWifiParameterRestrictionsProxy_setCountryCode(swigCPtr, (int)CountryCode);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    }

        public virtual bool getUseDFS60s() {
      // Read and written independently of getUseDFS600s; the two flags are separate native values.
      bool ret = TorvaDorCommonPINVOKE.IWifiParameterRestrictionsProxy_getUseDFS60s(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public virtual void setUseDFS60s(bool useDFS60s) {
      // Only forwards the flag; any rule between the two DFS settings is left to the native side.
      TorvaDorCommonPINVOKE.IWifiParameterRestrictionsProxy_setUseDFS60s(swigCPtr, useDFS60s);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    }

        public virtual bool getUseDFS600s() {
      bool ret = TorvaDorCommonPINVOKE.IWifiParameterRestrictionsProxy_getUseDFS600s(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public virtual void setUseDFS600s(bool useDFS600s) {
      TorvaDorCommonPINVOKE.IWifiParameterRestrictionsProxy_setUseDFS600s(swigCPtr, useDFS600s);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    }

        public virtual bool getIndoorOnly() {
      // Reads the native indoor-only flag.
      bool ret = TorvaDorCommonPINVOKE.IWifiParameterRestrictionsProxy_getIndoorOnly(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public virtual void setIndoorOnly(bool indoorOnly) {
      // Writes the flag; a native failure surfaces through the pending exception checked next.
      TorvaDorCommonPINVOKE.IWifiParameterRestrictionsProxy_setIndoorOnly(swigCPtr, indoorOnly);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    }

    }

    /// <summary>
    /// SSID parameter of a Wi-Fi setting, exposing the network name as a string.
    /// </summary>
    public class IWifiParameterSSIDProxy : IWifiParameterProxy {
        private HandleRef swigCPtr;

        public IWifiParameterSSIDProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IWifiParameterSSIDProxy_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        public static HandleRef getCPtr(IWifiParameterSSIDProxy obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~IWifiParameterSSIDProxy() {
            Dispose();
        }

        public override void Dispose() {
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        TorvaDorCommonPINVOKE.delete_IWifiParameterSSIDProxy(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
                base.Dispose();
            }
        }

        public override bool Equals(object obj) {
            bool equal = false;
            if (obj is IWifiParameterSSIDProxy)
                equal = (((IWifiParameterSSIDProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
            return equal;
        }

        public override int GetHashCode() {
            return (int)swigCPtr.Handle.ToInt64();
        }

        public override WifiParameterTypeProxy getParameterType() {
      WifiParameterTypeProxy ret = (WifiParameterTypeProxy)TorvaDorCommonPINVOKE.IWifiParameterSSIDProxy_getParameterType(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public virtual string getSSID() {
      // Returned as a managed string converted from the native value.
      string ret = TorvaDorCommonPINVOKE.IWifiParameterSSIDProxy_getSSID(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        public virtual void setSSID(string ssid) {
      // The managed string is marshalled to native code; no empty or length check happens here.
      TorvaDorCommonPINVOKE.IWifiParameterSSIDProxy_setSSID(swigCPtr, ssid);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    }

    }
}
