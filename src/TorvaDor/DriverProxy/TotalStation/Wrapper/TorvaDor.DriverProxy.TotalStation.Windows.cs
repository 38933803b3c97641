/*
 * Wraps native total-station driver objects in managed classes: the tilt sensor, tracking, track
 * light, status-light settings, a diagnostic report and two target-aiming parameters. Each class
 * forwards calls through NativeBindings, passing a HandleRef to its native pointer. Every
 * forwarding method calls the native entry point first and then checks
 * NativeBindings.PendingExceptionState, so an error raised during the call surfaces as a managed
 * exception right after it returns. All classes share one lifecycle: a constructor taking a
 * pointer and an ownership flag, a Dispose that deletes the native object only when owned, and a
 * finalizer that routes to Dispose. Static get methods turn a base proxy into a specific one and
 * return null when the native conversion yields a zero pointer.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
  using TorvaDor.Interfaces.TotalStation;
  using TorvaDor.Interfaces;
  using TorvaDor.Interfaces.Vision;
  using TorvaDor.Interfaces.Scanner;
  using CalibrationBridge;

  /// <summary>
  /// Proxy for the tilt interface. It derives from ISsiInterfaceProxy, so it can go wherever the
  /// base proxy is expected. The base receives the upcast pointer, while this class keeps the
  /// pointer to the tilt object itself.
  /// </summary>
  public class ISsiTiltProxy : global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
    /// <summary>
    /// Pointer used by every tilt call below. Once Dispose has run it is zero, and later forwarding
    /// calls then pass a null pointer to native code.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// cMemoryOwn true makes this wrapper responsible for deleting the native object. The base
    /// constructor gets the pointer converted by ISsiTiltProxy_SWIGSmartPtrUpcast, while the
    /// unconverted cPtr is kept here, so the two levels need not hold the same address.
    /// </summary>
    internal ISsiTiltProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ISsiTiltProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero handle for a null proxy, so native entry points receive a null pointer
    /// instead of the managed side throwing a NullReferenceException.
    /// </summary>
    internal static global::System.Runtime.InteropServices.HandleRef GetHandle(ISsiTiltProxy obj) {
      // Building the HandleRef with this as wrapper keeps the managed proxy reachable for as long
      // as a native call is using the handle.
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer routes to Dispose, so an owned native object that was never disposed
    /// explicitly is still deleted when the garbage collector finalizes the wrapper.
    /// </summary>
    ~ISsiTiltProxy() {
      Dispose();
    }

    /// <summary>
    /// Locking on the instance serializes an explicit Dispose with the finalizer. The delete runs
    /// at most once, because the flag is cleared and the handle zeroed before the lock is released.
    /// A second call finds a zero handle and only reaches SuppressFinalize and base.Dispose.
    /// </summary>
    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          // Only owned objects are deleted. Proxies returned by getSsiTilt are built with
          // ownership false, so disposing them drops the pointer and leaves the native object in
          // place.
          if(swigCMemOwn) {
            // Clearing the inherited flag before the delete leaves it false by the time
            // base.Dispose runs.
            swigCMemOwn = false;
            NativeBindings.delete_ISsiTiltProxy(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // After an explicit Dispose the finalizer has nothing left to do, so it is suppressed.
        // When Dispose is itself running from the finalizer, this call changes nothing.
        global::System.GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    /// <summary>
    /// Two proxies are equal when they wrap the same native address, even if they are separate
    /// managed objects. Any instance whose runtime type derives from ISsiTiltProxy also passes the
    /// type check. Two disposed proxies both hold zero and therefore compare equal.
    /// </summary>
    public override bool Equals(object obj) {
        bool equality = false;
        if (obj is ISsiTiltProxy)
            equality = ((ISsiTiltProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
        return equality;
    }

    /// <summary>
    /// Hashes the native address truncated to 32 bits. For example, a handle of 0x1_0000_0040 in a
    /// 64-bit process yields 0x40, so distinct addresses can collide. Equal proxies still always
    /// get equal hashes, as Equals requires.
    /// </summary>
    public override int GetHashCode() {
        return (int)this.swigCPtr.Handle.ToInt64();
    }
    /// <summary>
    /// Only the listener's native pointer is handed over. This class stores no managed reference to
    /// the listener object.
    /// </summary>
    public virtual void addTiltStateChangedListener(ITiltStateChangedListenerProxy listener) {
      NativeBindings.ISsiTiltProxy_addTiltStateChangedListener(swigCPtr, ITiltStateChangedListenerProxy.getCPtr(listener));
      // Errors raised inside the native call are checked for here and thrown as the exception
      // returned by TakePendingException, so the caller sees the failure before this method
      // returns.
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    public virtual void removeTiltStateChangedListener(ITiltStateChangedListenerProxy listener) {
      NativeBindings.ISsiTiltProxy_removeTiltStateChangedListener(swigCPtr, ITiltStateChangedListenerProxy.getCPtr(listener));
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    public virtual void addTiltChangedListener(ITiltChangedListenerProxy listener) {
      NativeBindings.ISsiTiltProxy_addTiltChangedListener(swigCPtr, ITiltChangedListenerProxy.getCPtr(listener));
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    public virtual void removeTiltChangedListener(ITiltChangedListenerProxy listener) {
      NativeBindings.ISsiTiltProxy_removeTiltChangedListener(swigCPtr, ITiltChangedListenerProxy.getCPtr(listener));
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    public virtual void addStreamingStateChangedListener(global::TorvaDor.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy listener) {
      NativeBindings.ISsiTiltProxy_addStreamingStateChangedListener(swigCPtr, global::TorvaDor.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy.getCPtr(listener));
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    public virtual void removeStreamingStateChangedListener(global::TorvaDor.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy listener) {
      NativeBindings.ISsiTiltProxy_removeStreamingStateChangedListener(swigCPtr, global::TorvaDor.DriverProxy.Common.Wrapper.IStreamingStateChangedListenerProxy.getCPtr(listener));
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    /// <summary>
    /// The native state arrives as an int and is cast without validation. A value with no named
    /// StreamingStateProxy member still becomes an enum value rather than an exception.
    /// </summary>
    public virtual global::TorvaDor.DriverProxy.Common.Wrapper.StreamingStateProxy getStreamingState() {
      int ret = NativeBindings.ISsiTiltProxy_getStreamingState(swigCPtr);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return (global::TorvaDor.DriverProxy.Common.Wrapper.StreamingStateProxy)ret;
    }

    /// <summary>
    /// The vector wrapper is built with ownership true, so disposing or finalizing it frees the
    /// native list. Each call returns a new wrapper.
    /// </summary>
    public virtual TiltStateVector listSupportedTiltStates() {
      TiltStateVector ret = new TiltStateVector(NativeBindings.ISsiTiltProxy_listSupportedTiltStates(swigCPtr), true);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    /// <summary>
    /// The enum is passed as its underlying int. No check against listSupportedTiltStates is made
    /// on this side.
    /// </summary>
    public virtual bool isTiltStateSupported(TiltStateProxy tiltState) {
      bool ret = NativeBindings.ISsiTiltProxy_isTiltStateSupported(swigCPtr, (int)tiltState);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    public virtual LevelTiltProxy getTilt() {
      // Wrapped with ownership false, so disposing the returned LevelTiltProxy never deletes the
      // native value.
      LevelTiltProxy ret = new LevelTiltProxy(NativeBindings.ISsiTiltProxy_getTilt(swigCPtr), false);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    /// <summary>
    /// Start and stop only forward to native code. This class keeps no streaming state of its own,
    /// so getStreamingState is how the current state is read.
    /// </summary>
    public virtual void startStreamingTiltValues() {
      NativeBindings.ISsiTiltProxy_startStreamingTiltValues(swigCPtr);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    public virtual void stopStreamingTiltValues() {
      NativeBindings.ISsiTiltProxy_stopStreamingTiltValues(swigCPtr);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    /// <summary>
    /// Asks native code for the tilt interface of iObj. A zero result gives null, and a non-null
    /// result is wrapped without ownership, so disposing it leaves the native object alone.
    /// </summary>
    public static ISsiTiltProxy getSsiTilt(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
      global::System.IntPtr cPtr = NativeBindings.ISsiTiltProxy_getSsiTilt(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
      ISsiTiltProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ISsiTiltProxy(cPtr, false);
      // The pending-error check runs after the wrapper is built, so on an error the new proxy is
      // dropped instead of returned.
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

  }

}
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
  using TorvaDor.Interfaces.TotalStation;
  using TorvaDor.Interfaces;
  using TorvaDor.Interfaces.Vision;
  using TorvaDor.Interfaces.Scanner;
  using CalibrationBridge;

  /// <summary>
  /// Proxy for the tracking interface, with the same layout as the tilt proxy. The base
  /// ISsiInterfaceProxy holds the upcast pointer and this class holds the tracking pointer.
  /// </summary>
  public class ISsiTrackingProxy : global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// As in the other derived proxies, the base gets the pointer converted by
    /// ISsiTrackingProxy_SWIGSmartPtrUpcast and the raw cPtr is stored here.
    /// </summary>
    internal ISsiTrackingProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ISsiTrackingProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef GetHandle(ISsiTrackingProxy obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~ISsiTrackingProxy() {
      Dispose();
    }

    /// <summary>
    /// The same once-only delete as the other proxies. The handle is zeroed under the lock before
    /// base.Dispose runs, so the finalizer and an explicit call cannot both delete.
    /// </summary>
    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            NativeBindings.delete_ISsiTrackingProxy(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    /// <summary>
    /// Identity is the native tracking pointer, not the managed reference, so two wrappers obtained
    /// from separate getSsiTracking calls on the same object compare equal.
    /// </summary>
    public override bool Equals(object obj) {
        bool equality = false;
        if (obj is ISsiTrackingProxy)
            equality = ((ISsiTrackingProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
        return equality;
    }

    public override int GetHashCode() {
        return (int)this.swigCPtr.Handle.ToInt64();
    }
    /// <summary>
    /// Owned vector, freed when the returned wrapper is disposed. Its entries are the
    /// TrackingModeProxy values that startTracking and isTargetSupported accept.
    /// </summary>
    public virtual TrackingModeVector listSupportedTrackingModes() {
      TrackingModeVector ret = new TrackingModeVector(NativeBindings.ISsiTrackingProxy_listSupportedTrackingModes(swigCPtr), true);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    public virtual bool isTrackingModeSupported(TrackingModeProxy mode) {
      bool ret = NativeBindings.ISsiTrackingProxy_isTrackingModeSupported(swigCPtr, (int)mode);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    /// <summary>
    /// The one-argument overload calls the __SWIG_0 native variant without a mode. The two-argument
    /// overload passes the mode as an int to __SWIG_1, and the mode used by the first is decided in
    /// native code.
    /// </summary>
    public virtual bool isTargetSupported(ITargetProxy target) {
      bool ret = NativeBindings.ISsiTrackingProxy_isTargetSupported__SWIG_0(swigCPtr, ITargetProxy.GetCPtr(target));
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    /// <summary>
    /// The parameter named speed is a TrackingModeProxy, the same enum listSupportedTrackingModes
    /// returns, so a mode from that list can be passed directly.
    /// </summary>
    public virtual bool isTargetSupported(ITargetProxy target, TrackingModeProxy speed) {
      bool ret = NativeBindings.ISsiTrackingProxy_isTargetSupported__SWIG_1(swigCPtr, ITargetProxy.GetCPtr(target), (int)speed);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    /// <summary>
    /// Observation listeners and state-change listeners are registered separately, and each add has
    /// a matching remove taking the same listener type.
    /// </summary>
    public virtual void addTrackingObservationsListener(ITrackingObservationsListenerProxy listener) {
      NativeBindings.ISsiTrackingProxy_addTrackingObservationsListener(swigCPtr, ITrackingObservationsListenerProxy.getCPtr(listener));
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    public virtual void removeTrackingObservationsListener(ITrackingObservationsListenerProxy listener) {
      NativeBindings.ISsiTrackingProxy_removeTrackingObservationsListener(swigCPtr, ITrackingObservationsListenerProxy.getCPtr(listener));
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    public virtual void addTrackingStateChangedListener(ITrackingStateChangedListenerProxy listener) {
      NativeBindings.ISsiTrackingProxy_addTrackingStateChangedListener(swigCPtr, ITrackingStateChangedListenerProxy.GetCPtr(listener));
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    public virtual void removeTrackingStateChangedListener(ITrackingStateChangedListenerProxy listener) {
      NativeBindings.ISsiTrackingProxy_removeTrackingStateChangedListener(swigCPtr, ITrackingStateChangedListenerProxy.GetCPtr(listener));
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    /// <summary>
    /// Cast from int without validation, like the other state getters.
    /// </summary>
    public virtual TrackingStateProxy getTrackingState() {
      int ret = NativeBindings.ISsiTrackingProxy_getTrackingState(swigCPtr);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return (TrackingStateProxy)ret;
    }

    /// <summary>
    /// The parameterless start leaves the mode choice to native code. The overload below passes an
    /// explicit mode through __SWIG_1.
    /// </summary>
    public virtual void startTracking() {
      NativeBindings.ISsiTrackingProxy_startTracking__SWIG_0(swigCPtr);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    public virtual void startTracking(TrackingModeProxy speed) {
      NativeBindings.ISsiTrackingProxy_startTracking__SWIG_1(swigCPtr, (int)speed);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    /// <summary>
    /// Stop takes no mode and ends tracking started by either start overload.
    /// </summary>
    public virtual void stopTracking() {
      NativeBindings.ISsiTrackingProxy_stopTracking(swigCPtr);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    /// <summary>
    /// Asks native code for the tracking interface of iObj. A zero result gives null, and a
    /// non-null result is not owned by the returned wrapper.
    /// </summary>
    public static ISsiTrackingProxy getSsiTracking(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
      global::System.IntPtr cPtr = NativeBindings.ISsiTrackingProxy_getSsiTracking(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
      ISsiTrackingProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ISsiTrackingProxy(cPtr, false);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

  }

}
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
  using TorvaDor.Interfaces.TotalStation;
  using TorvaDor.Interfaces;
  using TorvaDor.Interfaces.Vision;
  using TorvaDor.Interfaces.Scanner;
  using CalibrationBridge;

  /// <summary>
  /// Proxy for the track light. It lists, checks, reads and sets one enum state, and its lifecycle
  /// matches the other derived proxies.
  /// </summary>
  public class ISsiTrackLightProxy : global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    internal ISsiTrackLightProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ISsiTrackLightProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef GetHandle(ISsiTrackLightProxy obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~ISsiTrackLightProxy() {
      Dispose();
    }

    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            NativeBindings.delete_ISsiTrackLightProxy(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public override bool Equals(object obj) {
        bool equality = false;
        if (obj is ISsiTrackLightProxy)
            equality = ((ISsiTrackLightProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
        return equality;
    }

    public override int GetHashCode() {
        return (int)this.swigCPtr.Handle.ToInt64();
    }
    /// <summary>
    /// Owned vector wrapper, so disposing it frees the native list.
    /// </summary>
    public virtual TrackLightStateVector listSupportedTrackLightStates() {
      TrackLightStateVector ret = new TrackLightStateVector(NativeBindings.ISsiTrackLightProxy_listSupportedTrackLightStates(swigCPtr), true);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    /// <summary>
    /// Lets callers test a state before passing it to setTrackLightState, which does no check of
    /// its own on this side.
    /// </summary>
    public virtual bool isTrackLightStateSupported(TrackLightStateProxy state) {
      bool ret = NativeBindings.ISsiTrackLightProxy_isTrackLightStateSupported(swigCPtr, (int)state);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    public virtual TrackLightStateProxy getTrackLightState() {
      int ret = NativeBindings.ISsiTrackLightProxy_getTrackLightState(swigCPtr);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return (TrackLightStateProxy)ret;
    }

    /// <summary>
    /// The state goes across as an int. If native code rejects it, that surfaces through the
    /// pending-exception check that follows.
    /// </summary>
    public virtual void setTrackLightState(TrackLightStateProxy state) {
      NativeBindings.ISsiTrackLightProxy_setTrackLightState(swigCPtr, (int)state);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    /// <summary>
    /// Non-owning conversion from a base proxy, returning null when native code yields a zero
    /// pointer.
    /// </summary>
    public static ISsiTrackLightProxy getSsiTrackLight(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
      global::System.IntPtr cPtr = NativeBindings.ISsiTrackLightProxy_getSsiTrackLight(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
      ISsiTrackLightProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ISsiTrackLightProxy(cPtr, false);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

  }

}
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
  using TorvaDor.Interfaces.TotalStation;
  using TorvaDor.Interfaces;
  using TorvaDor.Interfaces.Vision;
  using TorvaDor.Interfaces.Scanner;
  using CalibrationBridge;

  /// <summary>
  /// Unlike the other classes here, this one has no proxy base. It implements IDisposable directly
  /// and declares its own ownership flag.
  /// </summary>
  public class IStatusLightConfigurationProxy : global::System.IDisposable {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native object. Dispose clears it before deleting.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// With no base proxy there is no upcast, so the pointer is stored as given.
    /// </summary>
    internal IStatusLightConfigurationProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef GetHandle(IStatusLightConfigurationProxy obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~IStatusLightConfigurationProxy() {
      Dispose();
    }

    /// <summary>
    /// Virtual so a subclass can extend cleanup. There is no base.Dispose call because the class
    /// has no base proxy.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            // Deletes through the entry point specific to this type, and only when the wrapper
            // owns the object.
            NativeBindings.delete_IStatusLightConfigurationProxy(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
      }
    }

    public override bool Equals(object obj) {
        bool equality = false;
        if (obj is IStatusLightConfigurationProxy)
            equality = ((IStatusLightConfigurationProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
        return equality;
    }

    public override int GetHashCode() {
        return (int)this.swigCPtr.Handle.ToInt64();
    }
    /// <summary>
    /// The light type comes back as an int and is cast to StatusLightTypeProxy without validation.
    /// </summary>
    public virtual StatusLightTypeProxy getLightType() {
      int ret = NativeBindings.IStatusLightConfigurationProxy_getLightType(swigCPtr);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return (StatusLightTypeProxy)ret;
    }

    public virtual StatusLightStateVector listSupportedStatusLightStates() {
      StatusLightStateVector ret = new StatusLightStateVector(NativeBindings.IStatusLightConfigurationProxy_listSupportedStatusLightStates(swigCPtr), true);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    /// <summary>
    /// Checks one state against the native configuration. setLightState performs no such check
    /// here.
    /// </summary>
    public virtual bool isSupported(StatusLightStateProxy state) {
      bool ret = NativeBindings.IStatusLightConfigurationProxy_isSupported(swigCPtr, (int)state);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    public virtual StatusLightStateProxy getLightState() {
      int ret = NativeBindings.IStatusLightConfigurationProxy_getLightState(swigCPtr);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return (StatusLightStateProxy)ret;
    }

    public virtual void setLightState(StatusLightStateProxy state) {
      NativeBindings.IStatusLightConfigurationProxy_setLightState(swigCPtr, (int)state);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

    /// <summary>
    /// Brightness is a raw int. No range is defined or enforced in this wrapper.
    /// </summary>
    public virtual int getBrightness() {
      int ret = NativeBindings.IStatusLightConfigurationProxy_getBrightness(swigCPtr);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    /// <summary>
    /// The value is passed unchanged. For example, setBrightness(-5) reaches native code as -5, and
    /// any rejection comes back through the pending-exception check.
    /// </summary>
    public virtual void setBrightness(int value) {
      NativeBindings.IStatusLightConfigurationProxy_setBrightness(swigCPtr, value);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

  }

}
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
  using TorvaDor.Interfaces.TotalStation;
  using TorvaDor.Interfaces;
  using TorvaDor.Interfaces.Vision;
  using TorvaDor.Interfaces.Scanner;
  using CalibrationBridge;

  /// <summary>
  /// Diagnostic report proxy derived from ICalibrationContainerProxy rather than
  /// ISsiInterfaceProxy. Besides its lifecycle, its only member is the conversion from a container.
  /// </summary>
  public class ISystemDiagnosticReportProxy : global::TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    internal ISystemDiagnosticReportProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ISystemDiagnosticReportProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef GetHandle(ISystemDiagnosticReportProxy obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~ISystemDiagnosticReportProxy() {
      Dispose();
    }

    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            NativeBindings.delete_ISystemDiagnosticReportProxy(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public override bool Equals(object obj) {
        bool equality = false;
        if (obj is ISystemDiagnosticReportProxy)
            equality = ((ISystemDiagnosticReportProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
        return equality;
    }

    public override int GetHashCode() {
        return (int)this.swigCPtr.Handle.ToInt64();
    }
    /// <summary>
    /// Converts a calibration container proxy. A zero pointer gives null, and a non-null result is
    /// wrapped without ownership.
    /// </summary>
    public static ISystemDiagnosticReportProxy getSystemDiagnosticReport(global::TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy iObj) {
      global::System.IntPtr cPtr = NativeBindings.ISystemDiagnosticReportProxy_getSystemDiagnosticReport(global::TorvaDor.DriverProxy.Common.Wrapper.ICalibrationContainerProxy.getCPtr(iObj));
      ISystemDiagnosticReportProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ISystemDiagnosticReportProxy(cPtr, false);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

  }

}
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
  using TorvaDor.Interfaces.TotalStation;
  using TorvaDor.Interfaces;
  using TorvaDor.Interfaces.Vision;
  using TorvaDor.Interfaces.Scanner;
  using CalibrationBridge;

  /// <summary>
  /// Aiming parameter for knob speed. It overrides getTargetAimingParameterType, so code holding
  /// the base ITargetAimingParameterProxy can tell which parameter it has.
  /// </summary>
  public class ITargetAimingParameterKnobSpeedProxy : ITargetAimingParameterProxy {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    internal ITargetAimingParameterKnobSpeedProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ITargetAimingParameterKnobSpeedProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef GetHandle(ITargetAimingParameterKnobSpeedProxy obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~ITargetAimingParameterKnobSpeedProxy() {
      Dispose();
    }

    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            NativeBindings.delete_ITargetAimingParameterKnobSpeedProxy(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public override bool Equals(object obj) {
        bool equality = false;
        if (obj is ITargetAimingParameterKnobSpeedProxy)
            equality = ((ITargetAimingParameterKnobSpeedProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
        return equality;
    }

    public override int GetHashCode() {
        return (int)this.swigCPtr.Handle.ToInt64();
    }
    /// <summary>
    /// The type comes from the native entry point specific to knob speed, reached through the
    /// virtual override.
    /// </summary>
    public override TargetAimingParameterTypeProxy getTargetAimingParameterType() {
      int ret = NativeBindings.ITargetAimingParameterKnobSpeedProxy_getTargetAimingParameterType(swigCPtr);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return (TargetAimingParameterTypeProxy)ret;
    }

    public virtual KnobSpeedModeProxy getKnobSpeedMode() {
      int ret = NativeBindings.ITargetAimingParameterKnobSpeedProxy_getKnobSpeedMode(swigCPtr);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return (KnobSpeedModeProxy)ret;
    }

    /// <summary>
    /// The mode is sent as its underlying int, with no check against any supported list on this
    /// side.
    /// </summary>
    public virtual void setKnobSpeedMode(KnobSpeedModeProxy mode) {
      NativeBindings.ITargetAimingParameterKnobSpeedProxy_setKnobSpeedMode(swigCPtr, (int)mode);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

  }

}
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
  using TorvaDor.Interfaces.TotalStation;
  using TorvaDor.Interfaces;
  using TorvaDor.Interfaces.Vision;
  using TorvaDor.Interfaces.Scanner;
  using CalibrationBridge;

  /// <summary>
  /// Same shape as the knob-speed parameter, but its value is a double follow time.
  /// </summary>
  public class ITargetAimingParameterLostTargetFollowTimeProxy : ITargetAimingParameterProxy {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    internal ITargetAimingParameterLostTargetFollowTimeProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ITargetAimingParameterLostTargetFollowTimeProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef GetHandle(ITargetAimingParameterLostTargetFollowTimeProxy obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~ITargetAimingParameterLostTargetFollowTimeProxy() {
      Dispose();
    }

    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            NativeBindings.delete_ITargetAimingParameterLostTargetFollowTimeProxy(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public override bool Equals(object obj) {
        bool equality = false;
        if (obj is ITargetAimingParameterLostTargetFollowTimeProxy)
            equality = ((ITargetAimingParameterLostTargetFollowTimeProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
        return equality;
    }

    public override int GetHashCode() {
        return (int)this.swigCPtr.Handle.ToInt64();
    }
    /// <summary>
    /// Reports the parameter kind through this class's own native entry point, overriding the base
    /// method.
    /// </summary>
    public override TargetAimingParameterTypeProxy getTargetAimingParameterType() {
      int ret = NativeBindings.ITargetAimingParameterLostTargetFollowTimeProxy_getTargetAimingParameterType(swigCPtr);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return (TargetAimingParameterTypeProxy)ret;
    }

    /// <summary>
    /// Returned as a plain double with no conversion. This code does not define the unit.
    /// </summary>
    public virtual double getLostTargetFollowTime() {
      double ret = NativeBindings.ITargetAimingParameterLostTargetFollowTimeProxy_getLostTargetFollowTime(swigCPtr);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
      return ret;
    }

    /// <summary>
    /// Passed unchanged with no range check here, so a negative or zero value reaches native code
    /// as is. Any rejection arrives through the pending-exception check.
    /// </summary>
    public virtual void setLostTargetFollowTime(double lostTargetFollowTime) {
      NativeBindings.ITargetAimingParameterLostTargetFollowTimeProxy_setLostTargetFollowTime(swigCPtr, lostTargetFollowTime);
      if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    }

  }

}
