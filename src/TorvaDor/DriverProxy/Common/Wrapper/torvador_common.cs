/*
 * Wraps native objects reached through TorvaDorCommonPINVOKE: a driver manager, drivers, an event
 * listener, external power state and file information. Each wrapper holds a HandleRef to a native
 * pointer and an ownership flag, and every method passes that handle to a P/Invoke entry, then
 * rethrows any exception the native side left pending. Objects returned from native calls are
 * wrapped as non-owning except the result of IFileInfoProxy.clone, so disposing most returned
 * wrappers only clears their handle. Dispose runs under a lock, deletes an owned native object
 * once, then zeroes the handle; the finalizer calls the same Dispose.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/*!
* \file IDriverManagerProxy.h
* \class IDriverManagerProxy
*
* [root]::IDriverManagerProxy
* This interface defines the class needed by Drivers to load, and access
* additional drivers on the product.
*/
public class IDriverManagerProxy : IDisposable {
  /// <summary>
  /// Native pointer for this wrapper; the HandleRef names this wrapper as its owner, so the wrapper
  /// stays reachable for the length of each P/Invoke call and cannot be finalized mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it before deleting, so
  /// the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose later deletes the native object; cPtr is stored as given,
  /// with no check for zero.
  /// </summary>
  public IDriverManagerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so passing null to any method here sends a null pointer
  /// to native code instead of raising a managed NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(IDriverManagerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose when the caller never did, so an owned native object is still deleted once the
  /// wrapper is collected.
  /// </summary>
  ~IDriverManagerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes concurrent Dispose calls, and the zero-handle test makes a second call
    // skip the delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IDriverManagerProxy(swigCPtr);
        }
        // After this, every method on the wrapper sends a zero pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality compares native addresses, so two wrappers built from separate calls that returned
  /// the same pointer are equal; after Dispose any two disposed wrappers of this type also compare
  /// equal, since both handles are zero.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDriverManagerProxy) {
      equal = (((IDriverManagerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // The 64-bit address is truncated to 32 bits, e.g. 0x100000010 hashes to 0x10; equal handles
    // still give equal hashes, so this agrees with Equals.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The driver wrapper is non-owning, so disposing it never deletes the native driver. A zero
  /// native result is not turned into null: the caller gets a wrapper whose handle is zero.
  /// </summary>
  public virtual IDriverProxy loadDriver(string libraryName, IApplicationLicenseProxy applicationLicense) {
    IDriverProxy ret = new IDriverProxy(TorvaDorCommonPINVOKE.IDriverManagerProxy_loadDriver (swigCPtr, libraryName, IApplicationLicenseProxy.getCPtr(applicationLicense)), false);
    // The native layer records a failure during the call; checking right after the call turns it
    // into a managed exception, and the already built wrapper is discarded.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void freeDriver(IDriverProxy driver) {
    TorvaDorCommonPINVOKE.IDriverManagerProxy_freeDriver (swigCPtr, IDriverProxy.getCPtr(driver));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both the driver and the sensor handles go to native code; a null for either becomes a zero
  /// pointer through getCPtr.
  /// </summary>
  public virtual void freeSensor(IDriverProxy driver, ISensorProxy sensor) {
    TorvaDorCommonPINVOKE.IDriverManagerProxy_freeSensor (swigCPtr, IDriverProxy.getCPtr(driver), ISensorProxy.getCPtr(sensor));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setDriverLogFilePath(string driverLogFilePath) {
    TorvaDorCommonPINVOKE.IDriverManagerProxy_setDriverLogFilePath (swigCPtr, driverLogFilePath);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getDriverLogFilePath() {
    string ret = TorvaDorCommonPINVOKE.IDriverManagerProxy_getDriverLogFilePath (swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getSerialNumber() {
    string ret = TorvaDorCommonPINVOKE.IDriverManagerProxy_getSerialNumber (swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload and the two-argument one below map to separate native entry points, chosen by
  /// argument count at compile time.
  /// </summary>
  public virtual void login(string applicationId) {
    TorvaDorCommonPINVOKE.IDriverManagerProxy_login__SWIG_0 (swigCPtr, applicationId);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void login(string applicationId, string tid) {
    TorvaDorCommonPINVOKE.IDriverManagerProxy_login__SWIG_1 (swigCPtr, applicationId, tid);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}
/*!
* \file IDriverProxy.h
* \class IDriverProxy
*
* [root]::IDriverProxy
* This interface defines the class needed by a Driver to expose itself to other drivers and consumers in all operations.
*/
public class IDriverProxy : IDisposable {
  /// <summary>
  /// Same ownership scheme as the manager wrapper: a native pointer plus a flag saying whether
  /// Dispose deletes it.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IDriverProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IDriverProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDriverProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IDriverProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IDriverProxy) {
      equal = (((IDriverProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual IDriverInformationProxy getDriverInformation(){
    // Wrapped without ownership and without a zero check, so this never returns null.
    IDriverInformationProxy ret = new IDriverInformationProxy(TorvaDorCommonPINVOKE.IDriverProxy_getDriverInformation(swigCPtr), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IApplicationLicenseProxy getApplicationLicense() {
    // Unlike getDriverInformation, a zero pointer here is turned into null, so callers must check
    // the result.
    IntPtr cPtr = TorvaDorCommonPINVOKE.IDriverProxy_getApplicationLicense(swigCPtr);
    IApplicationLicenseProxy ret = (cPtr == IntPtr.Zero) ? null : new IApplicationLicenseProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setApplicationLicense(IApplicationLicenseProxy arg0) {
    // Passing null sends a zero pointer, which native code receives as the new license.
    TorvaDorCommonPINVOKE.IDriverProxy_setApplicationLicense (swigCPtr, IApplicationLicenseProxy.getCPtr(arg0));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ISensorProxy createSensor() {
    // The sensor wrapper is non-owning; destroySensor and IDriverManagerProxy.freeSensor are the
    // calls here that hand a sensor back to native code.
    ISensorProxy ret = new ISensorProxy(TorvaDorCommonPINVOKE.IDriverProxy_createSensor(swigCPtr), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void destroySensor(ISensorProxy sensor) {
    TorvaDorCommonPINVOKE.IDriverProxy_destroySensor (swigCPtr, ISensorProxy.getCPtr(sensor));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getLogFilePath() {
    string ret = TorvaDorCommonPINVOKE.IDriverProxy_getLogFilePath (swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setLogFilePath(string path) {
    TorvaDorCommonPINVOKE.IDriverProxy_setLogFilePath (swigCPtr, path);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}


/*!
* \file IEventReceivedListenerProxy.h
* \class IEventReceivedListenerProxy
*
* [root]::IEventReceivedListenerProxy
* This interface defines the listener/callback interface that is notified
* when an event has been received.
*/
public class IEventReceivedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IEventReceivedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IEventReceivedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEventReceivedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IEventReceivedListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IEventReceivedListenerProxy) {
      equal = (((IEventReceivedListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Calling this from managed code forwards both values to the native listener object; it does not
  /// raise any managed event.
  /// </summary>
  public virtual void onEventReceived(uint arg0, uint event_stat) {
    TorvaDorCommonPINVOKE.IEventReceivedListenerProxy_onEventReceived (swigCPtr, arg0, event_stat);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}


/*!
 * @file IExternalPowerProxy.h
 * @class IExternalPowerProxy
 *
 * [root]::IExternalPowerProxy
 * This interface provides the external source power state of the device.
 * This is neither available on every product nor is it available it the all products states.
 */
public class IExternalPowerProxy : IPowerSourceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives an upcast pointer plus the ownership flag, while this class keeps the
  /// original pointer in its own field for its own native calls.
  /// </summary>
  public IExternalPowerProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IExternalPowerProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IExternalPowerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IExternalPowerProxy() {
    Dispose();
  }

  /// <summary>
  /// The derived deleter runs first and clears the inherited flag, so by the time base.Dispose runs
  /// the flag reads false and the base sees the object as not owned.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IExternalPowerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Compares this class's own pointer, not the upcast pointer held by the base class.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IExternalPowerProxy) {
      equal = (((IExternalPowerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual ExternalPowerStateProxy getExternalPowerState() {
    // The native integer is cast straight to the enum; C# does not validate the cast, so a value
    // with no named member passes through unchanged.
    ExternalPowerStateProxy ret = (ExternalPowerStateProxy)TorvaDorCommonPINVOKE.IExternalPowerProxy_getExternalPowerState(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}


/*!
* \file IFileInfoProxy.h
* \class IFileInfoProxy
*
* [root]::IFileInfoProxy
* This interface defines a Log File.
*/
public class IFileInfoProxy : IDisposable {
  /// <summary>
  /// Holds the native pointer for one file entry; the getters below each make a separate native
  /// call rather than caching values.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IFileInfoProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFileInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFileInfoProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IFileInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFileInfoProxy) {
      equal = (((IFileInfoProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// This has the same name and no parameters as Object.GetType, so it hides it; a call through a
  /// reference typed as object still returns the runtime Type, not a FileTypeProxy.
  /// </summary>
  public virtual FileTypeProxy GetType() {
    FileTypeProxy ret = (FileTypeProxy)TorvaDorCommonPINVOKE.IFileInfoProxy_GetType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetPath() {
    string ret = TorvaDorCommonPINVOKE.IFileInfoProxy_GetPath(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Separate native entry returning the path as a Base64 string, alongside the plain GetPath form.
  /// </summary>
  public virtual string GetPathBase64() {
    string ret = TorvaDorCommonPINVOKE.IFileInfoProxy_GetPathBase64(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetName() {
    string ret = TorvaDorCommonPINVOKE.IFileInfoProxy_GetName(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetNameBase64() {
    string ret = TorvaDorCommonPINVOKE.IFileInfoProxy_GetNameBase64(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual long GetCreated() {
    long ret = TorvaDorCommonPINVOKE.IFileInfoProxy_GetCreated(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ulong GetSize() {
    ulong ret = TorvaDorCommonPINVOKE.IFileInfoProxy_GetSize (swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool GetLocked() {
    bool ret = TorvaDorCommonPINVOKE.IFileInfoProxy_GetLocked (swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The one factory here whose result owns its native object: disposing or finalizing the returned
  /// copy deletes it, and a zero pointer yields null.
  /// </summary>
  public virtual IFileInfoProxy clone() {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFileInfoProxy_clone(swigCPtr);
    IFileInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new IFileInfoProxy(cPtr, true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
