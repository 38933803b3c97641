/*
 * Wraps native service-info and measurement-parameter objects as disposable .NET proxies that hold
 * a native pointer and forward each getter and setter to a NativeBindings entry point. Each
 * forwarded call follows one order: invoke the native function with the stored HandleRef, check
 * NativeBindings.PendingExceptionState and rethrow any exception the native side left pending, and
 * only then return the value. Each derived proxy keeps its own pointer while passing an upcast
 * pointer to its base, so one native object is reachable through two handles, released in turn by
 * Dispose with the derived handle first. IMeasurementParameterProxy adds static helpers that turn
 * a generic parameter into a specific kind, returning null when the native cast yields a zero
 * pointer.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

/// <summary>
/// Exposes a native service-info value read as a 64-bit long; ILongServiceInfo has the same
/// lifetime, equality and error handling but returns a 32-bit int.
/// </summary>
public class ILongLongServiceInfo : IServiceInfoProxy {
  /// <summary>
  /// Pointer to the native object as this class's own type, distinct from the upcast pointer held
  /// by the base; Dispose zeroes it, so later calls pass a zero handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the upcast binding while this class keeps the
  /// unconverted one; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  internal ILongLongServiceInfo(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ILongLongServiceInfo_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    // A HandleRef whose wrapper is this keeps the proxy reachable for the length of each native
    // call, so the finalizer cannot run Dispose while a call is still using the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null proxy to a zero handle, so callers can pass an absent object to native functions
  /// without checking for null first.
  /// </summary>
  internal static HandleRef GetCPtr(ILongLongServiceInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: runs Dispose only if the owner never called it, because an explicit Dispose
  /// suppresses finalization.
  /// </summary>
  ~ILongLongServiceInfo() {
    Dispose();
  }

  /// <summary>
  /// Releases this class's handle, then defers to the base. Locking on this serializes Dispose with
  /// any other code that locks the same proxy, and the zero check turns a second call into a no-op
  /// for this handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the inherited ownership flag before the delete means any later check of it sees
        // the native object as no longer owned.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ILongLongServiceInfo(swigCPtr);
        }
        // After zeroing, repeat Dispose calls skip the delete, and Equals and GetHashCode treat
        // the proxy as wrapping a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Once Dispose has run there is nothing left for the finalizer to release, so finalization
      // is turned off.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Identity is the native address, not the .NET reference: two proxies wrapping the same pointer
  /// are equal. The is test also accepts subclasses, and two disposed proxies both hold zero and so
  /// compare equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equality = false;
    if (obj is ILongLongServiceInfo)
      equality = (((ILongLongServiceInfo)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equality;
  }

  /// <summary>
  /// Keeps only the low 32 bits of the address, so on 64-bit processes distinct pointers can
  /// collide, but equal pointers always hash alike, which keeps it consistent with Equals.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Reads the value natively, then rethrows any exception the native side recorded; the value
  /// reaches the caller only when none is pending.
  /// </summary>
  public virtual long getValue() {
    long ret = NativeBindings.ILongLongServiceInfo_getValue(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }
}

/// <summary>
/// Same lifetime, equality and error handling as ILongLongServiceInfo, over a native value surfaced
/// as a 32-bit int.
/// </summary>
public class ILongServiceInfo : IServiceInfoProxy {
  private HandleRef swigCPtr;

  internal ILongServiceInfo(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ILongServiceInfo_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ILongServiceInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILongServiceInfo() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ILongServiceInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equality = false;
    if (obj is ILongServiceInfo)
      equality = (((ILongServiceInfo)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equality;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Returns the native int as is; no widening or range check is applied in this wrapper.
  /// </summary>
  public virtual int getValue() {
    int ret = NativeBindings.ILongServiceInfo_getValue(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }
}

/// <summary>
/// Angle parameter that reads and writes a pair of spherical angles on the native parameter object.
/// </summary>
public class IMeasurementParameterAngleProxy : IMeasurementParameterProxy {
  private HandleRef swigCPtr;

  internal IMeasurementParameterAngleProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IMeasurementParameterAngleProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IMeasurementParameterAngleProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMeasurementParameterAngleProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes through the angle-specific binding when swigCMemOwn is set, zeroes this handle, then
  /// lets IMeasurementParameterProxy.Dispose handle the upcast handle under its own checks.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          NativeBindings.delete_IMeasurementParameterAngleProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equality = false;
    if (obj is IMeasurementParameterAngleProxy)
      equality = (((IMeasurementParameterAngleProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equality;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Wraps the native result in a new SphericalAnglesProxy created with ownership flag true; if an
  /// exception is pending, that proxy is built first and then dropped as the exception is thrown.
  /// </summary>
  public virtual TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy getAngles() {
    TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy ret = new TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy(NativeBindings.IMeasurementParameterAngleProxy_getAngles(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setAngles(TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy angles) {
    // Passes the argument's native handle rather than any .NET-side values, so the native setter
    // reads the angles through that pointer.
    NativeBindings.IMeasurementParameterAngleProxy_setAngles(swigCPtr, TorvaDor.DriverProxy.Common.Wrapper.SphericalAnglesProxy.getCPtr(angles));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

/// <summary>
/// Distance-precision parameter that holds a standard deviation together with the minimum and
/// maximum limits the native object reports.
/// </summary>
public class IMeasurementParameterDistancePrecisionProxy : IMeasurementParameterProxy {
  private HandleRef swigCPtr;

  internal IMeasurementParameterDistancePrecisionProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IMeasurementParameterDistancePrecisionProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IMeasurementParameterDistancePrecisionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMeasurementParameterDistancePrecisionProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          NativeBindings.delete_IMeasurementParameterDistancePrecisionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equality = false;
    if (obj is IMeasurementParameterDistancePrecisionProxy)
      equality = (((IMeasurementParameterDistancePrecisionProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equality;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// No comparison against the min and max limits happens here; any error the native setter reports
  /// surfaces only through the pending-exception check.
  /// </summary>
  public virtual void setStandardDeviation(double standardDeviation) {
    NativeBindings.IMeasurementParameterDistancePrecisionProxy_setStandardDeviation(swigCPtr, standardDeviation);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual double getStandardDeviation() {
    double ret = NativeBindings.IMeasurementParameterDistancePrecisionProxy_getStandardDeviation(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The lower and upper limits come from separate native calls, so reading both costs two round
  /// trips, each with its own exception check.
  /// </summary>
  public virtual double getStandardDeviationMinLimit() {
    double ret = NativeBindings.IMeasurementParameterDistancePrecisionProxy_getStandardDeviationMinLimit(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual double getStandardDeviationMaxLimit() {
    double ret = NativeBindings.IMeasurementParameterDistancePrecisionProxy_getStandardDeviationMaxLimit(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

/// <summary>
/// Distance parameter that holds a slope distance and a tolerance, each with its own native setter
/// and getter.
/// </summary>
public class IMeasurementParameterDistanceProxy : IMeasurementParameterProxy {
  private HandleRef swigCPtr;

  internal IMeasurementParameterDistanceProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IMeasurementParameterDistanceProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IMeasurementParameterDistanceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMeasurementParameterDistanceProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          NativeBindings.delete_IMeasurementParameterDistanceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equality = false;
    if (obj is IMeasurementParameterDistanceProxy)
      equality = (((IMeasurementParameterDistanceProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equality;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The value goes straight to native code; this wrapper applies no unit conversion or validation.
  /// </summary>
  public virtual void setSlopeDistance(double slopeDistance) {
    NativeBindings.IMeasurementParameterDistanceProxy_setSlopeDistance(swigCPtr, slopeDistance);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual double getSlopeDistance() {
    double ret = NativeBindings.IMeasurementParameterDistanceProxy_getSlopeDistance(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setTolerance(double tolerance) {
    NativeBindings.IMeasurementParameterDistanceProxy_setTolerance(swigCPtr, tolerance);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual double getTolerance() {
    double ret = NativeBindings.IMeasurementParameterDistanceProxy_getTolerance(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

/// <summary>
/// EDM-timeout parameter that holds an int timeout plus the minimum and maximum limits the native
/// object reports.
/// </summary>
public class IMeasurementParameterEdmTimeoutProxy : IMeasurementParameterProxy {
  private HandleRef swigCPtr;

  internal IMeasurementParameterEdmTimeoutProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IMeasurementParameterEdmTimeoutProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IMeasurementParameterEdmTimeoutProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMeasurementParameterEdmTimeoutProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          NativeBindings.delete_IMeasurementParameterEdmTimeoutProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equality = false;
    if (obj is IMeasurementParameterEdmTimeoutProxy)
      equality = (((IMeasurementParameterEdmTimeoutProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equality;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The int is passed unchanged and is not clamped to the limits; callers that need a value in
  /// range can read getEdmTimeoutMinLimit and getEdmTimeoutMaxLimit first.
  /// </summary>
  public virtual void setEdmTimeout(int edmTimeout) {
    NativeBindings.IMeasurementParameterEdmTimeoutProxy_setEdmTimeout(swigCPtr, edmTimeout);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual int getEdmTimeout() {
    int ret = NativeBindings.IMeasurementParameterEdmTimeoutProxy_getEdmTimeout(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual int getEdmTimeoutMinLimit() {
    int ret = NativeBindings.IMeasurementParameterEdmTimeoutProxy_getEdmTimeoutMinLimit(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual int getEdmTimeoutMaxLimit() {
    int ret = NativeBindings.IMeasurementParameterEdmTimeoutProxy_getEdmTimeoutMaxLimit(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

/// <summary>
/// Mode parameter that lists the supported measurement modes and gets or sets the current one, with
/// modes crossing the native boundary as int.
/// </summary>
public class IMeasurementParameterModeProxy : IMeasurementParameterProxy {
  private HandleRef swigCPtr;

  internal IMeasurementParameterModeProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IMeasurementParameterModeProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IMeasurementParameterModeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMeasurementParameterModeProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          NativeBindings.delete_IMeasurementParameterModeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equality = false;
    if (obj is IMeasurementParameterModeProxy)
      equality = (((IMeasurementParameterModeProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equality;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Wraps the native list in a new MeasurementModeVector created with ownership flag true.
  /// </summary>
  public virtual MeasurementModeVector listSupportedMeasurementModes() {
    MeasurementModeVector ret = new MeasurementModeVector(NativeBindings.IMeasurementParameterModeProxy_listSupportedMeasurementModes(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The enum is cast to int for the call, so any MeasurementModeProxy value, whether a defined
  /// member or not, reaches native code unchanged.
  /// </summary>
  public virtual bool isMeasurementModeSupported(MeasurementModeProxy measurementMode) {
    bool ret = NativeBindings.IMeasurementParameterModeProxy_isMeasurementModeSupported(swigCPtr, (int)measurementMode);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual MeasurementModeProxy getMode() {
    int ret = NativeBindings.IMeasurementParameterModeProxy_getMode(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    // The native int is cast back without a check, so an unknown code becomes an undefined
    // MeasurementModeProxy value rather than an exception.
    return (MeasurementModeProxy)ret;
  }

  public virtual void setMode(MeasurementModeProxy measurementMode) {
    NativeBindings.IMeasurementParameterModeProxy_setMode(swigCPtr, (int)measurementMode);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

/// <summary>
/// Point-list parameter that gets and sets a vector of spherical 3D points.
/// </summary>
public class IMeasurementParameterPointListProxy : IMeasurementParameterProxy {
  private HandleRef swigCPtr;

  internal IMeasurementParameterPointListProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IMeasurementParameterPointListProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IMeasurementParameterPointListProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMeasurementParameterPointListProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          NativeBindings.delete_IMeasurementParameterPointListProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equality = false;
    if (obj is IMeasurementParameterPointListProxy)
      equality = (((IMeasurementParameterPointListProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equality;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual Spherical3DPointVector getPointList() {
    // Wraps the native result in a new Spherical3DPointVector created with ownership flag true.
    Spherical3DPointVector ret = new Spherical3DPointVector(NativeBindings.IMeasurementParameterPointListProxy_getPointList(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void setPointList(Spherical3DPointVector pointList) {
    // Hands over the vector's native handle from Spherical3DPointVector.GetHandle; no elements are
    // copied on the .NET side.
    NativeBindings.IMeasurementParameterPointListProxy_setPointList(swigCPtr, Spherical3DPointVector.GetHandle(pointList));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

}

/// <summary>
/// Root of the measurement-parameter proxies: it holds the ownership flag that the derived classes
/// read, reports the parameter's type and casts a generic parameter to a specific kind.
/// </summary>
public class IMeasurementParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposing should delete the native object; it is protected so that derived Dispose
  /// methods can consult it before their own delete.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Stores the pointer as given; derived constructors pass the upcast pointer here and keep their
  /// own unconverted one.
  /// </summary>
  internal IMeasurementParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IMeasurementParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMeasurementParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// Virtual so that derived proxies release their own handle first and then call this to release
  /// the base handle. Clearing the flag before the delete keeps a later check from deleting again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IMeasurementParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equality = false;
    if (obj is IMeasurementParameterProxy)
      equality = (((IMeasurementParameterProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equality;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Reports which kind of parameter the native object is, as an int cast to
  /// MeasurementParameterTypeProxy without a range check; use it to pick the matching static cast
  /// helper.
  /// </summary>
  public virtual MeasurementParameterTypeProxy getMeasurementParameterType() {
    int ret = NativeBindings.IMeasurementParameterProxy_getMeasurementParameterType(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return (MeasurementParameterTypeProxy)ret;
  }

  /// <summary>
  /// Asks native code for the distance-precision view of iObj, and a zero result yields null. The
  /// proxy is created with ownership false, so disposing it never deletes the native object, and
  /// iObj's native object must stay alive while the returned proxy is used.
  /// </summary>
  public static IMeasurementParameterDistancePrecisionProxy getMeasurementParameterDistancePrecision(IMeasurementParameterProxy iObj) {
    // A null iObj reaches native code as a zero pointer through GetCPtr.
    IntPtr cPtr = NativeBindings.IMeasurementParameterProxy_getMeasurementParameterDistancePrecision(IMeasurementParameterProxy.GetCPtr(iObj));
    // The exception check comes after the proxy is built; because it does not own the pointer,
    // dropping it on a throw releases nothing native.
    IMeasurementParameterDistancePrecisionProxy ret = (cPtr == IntPtr.Zero) ? null : new IMeasurementParameterDistancePrecisionProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same pattern for the mode kind: null when the native cast yields zero, and the proxy is
  /// non-owning.
  /// </summary>
  public static IMeasurementParameterModeProxy getMeasurementParameterMode(IMeasurementParameterProxy iObj) {
    IntPtr cPtr = NativeBindings.IMeasurementParameterProxy_getMeasurementParameterMode(IMeasurementParameterProxy.GetCPtr(iObj));
    IMeasurementParameterModeProxy ret = (cPtr == IntPtr.Zero) ? null : new IMeasurementParameterModeProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same pattern for the point-list kind; the non-owning proxy must not be used after the native
  /// object behind iObj is deleted.
  /// </summary>
  public static IMeasurementParameterPointListProxy getMeasurementParameterPointList(IMeasurementParameterProxy iObj) {
    IntPtr cPtr = NativeBindings.IMeasurementParameterProxy_getMeasurementParameterPointList(IMeasurementParameterProxy.GetCPtr(iObj));
    IMeasurementParameterPointListProxy ret = (cPtr == IntPtr.Zero) ? null : new IMeasurementParameterPointListProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same pattern for the EDM-timeout kind, returning null when iObj is not of that kind.
  /// </summary>
  public static IMeasurementParameterEdmTimeoutProxy getMeasurementParameterEdmTimeout(IMeasurementParameterProxy iObj) {
    IntPtr cPtr = NativeBindings.IMeasurementParameterProxy_getMeasurementParameterEdmTimeout(IMeasurementParameterProxy.GetCPtr(iObj));
    IMeasurementParameterEdmTimeoutProxy ret = (cPtr == IntPtr.Zero) ? null : new IMeasurementParameterEdmTimeoutProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same pattern for the angle kind; ownership false means Dispose on the result only zeroes its
  /// handles.
  /// </summary>
  public static IMeasurementParameterAngleProxy getMeasurementParameterAngle(IMeasurementParameterProxy iObj) {
    IntPtr cPtr = NativeBindings.IMeasurementParameterProxy_getMeasurementParameterAngle(IMeasurementParameterProxy.GetCPtr(iObj));
    IMeasurementParameterAngleProxy ret = (cPtr == IntPtr.Zero) ? null : new IMeasurementParameterAngleProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Same pattern for the distance kind; as with the other helpers, the pending-exception check
  /// runs before the caller sees the result.
  /// </summary>
  public static IMeasurementParameterDistanceProxy getMeasurementParameterDistance(IMeasurementParameterProxy iObj) {
    IntPtr cPtr = NativeBindings.IMeasurementParameterProxy_getMeasurementParameterDistance(IMeasurementParameterProxy.GetCPtr(iObj));
    IMeasurementParameterDistanceProxy ret = (cPtr == IntPtr.Zero) ? null : new IMeasurementParameterDistanceProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
