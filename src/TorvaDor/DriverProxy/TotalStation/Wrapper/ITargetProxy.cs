/*
 * Wraps a native target object behind a managed handle and offers static getters that view it as
 * one of many specific target kinds. Each getter passes the given wrapper's handle to its own
 * NativeBindings entry. It wraps a non-zero result in a non-owning proxy, returns null for zero,
 * and throws any exception the native call left pending. getTargetType reports the kind as an enum
 * value. Only an owning wrapper deletes its native object, and only once, through Dispose or the
 * finalizer.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ITargetProxy : IDisposable {
  /// <summary>
  /// Holds the native address with this wrapper as its managed owner; it is reset to a zero handle
  /// by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; every static getter in this
  /// class passes false.
  /// </summary>
  internal ITargetProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the static getters accept null and pass zero on to
  /// native code.
  /// </summary>
  internal static HandleRef GetCPtr(ITargetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~ITargetProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking the instance serializes concurrent Dispose calls; the first one clears the handle,
    // and later ones skip straight to SuppressFinalize.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete so this wrapper can never delete the same native object
          // twice.
          swigCMemOwn = false;
          NativeBindings.delete_ITargetProxy(swigCPtr);
        }
        // After this, native calls through this wrapper pass a zero pointer, and Equals and
        // GetHashCode treat it like any other disposed wrapper.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called on every Dispose, even when the handle was already zero, so a wrapper that never
      // owned memory also skips its finalizer.
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Equality is by native address only, for any object that is an ITargetProxy, and ownership is
    // ignored. For example, an owning and a non-owning wrapper of the same address are equal, and
    // two disposed wrappers are equal because both hold zero.
    if (obj is ITargetProxy)
      equal = (((ITargetProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // On 64-bit, an address such as 0x100000010 truncates to 16 in the default unchecked context;
    // distinct addresses may collide, but equal ones always hash the same.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual TargetTypeProxy getTargetType() {
    int ret = NativeBindings.ITargetProxy_getTargetType(swigCPtr);
    // Checked after each native call: an exception left pending during the call is taken and
    // thrown here on the managed side.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    // The integer is cast without validation, so a value with no named member comes through as a
    // bare number.
    return (TargetTypeProxy)ret;
  }

  /// <summary>
  /// The result wraps the pointer returned by the binding but does not own it, so disposing the
  /// result never deletes native memory.
  /// </summary>
  public static IDirectReflexTargetProxy getDirectReflexTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getDirectReflexTarget(ITargetProxy.GetCPtr(iObj));
    // For a null iObj, GetCPtr supplies a zero handle; whatever the binding then returns decides
    // whether the result is null.
    IDirectReflexTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IDirectReflexTargetProxy(cPtr, false);
    // The wrapper is built before this check; if the check throws, that non-owning wrapper is
    // dropped, and its finalizer deletes nothing.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IPrismTargetProxy getPrismTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getPrismTarget(ITargetProxy.GetCPtr(iObj));
    // A zero from the binding is the only case that yields null. Any non-zero address gets a fresh
    // wrapper, so two calls return distinct objects that still compare equal by address.
    IPrismTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IPrismTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IPrismAdvancedTargetProxy getPrismAdvancedTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getPrismAdvancedTarget(ITargetProxy.GetCPtr(iObj));
    IPrismAdvancedTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IPrismAdvancedTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IBrimeto360PassiveTargetProxy getBrimeto360PassiveTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getBrimeto360PassiveTarget(ITargetProxy.GetCPtr(iObj));
    IBrimeto360PassiveTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrimeto360PassiveTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IBrimetoMultiTrackPassiveTargetProxy getBrimetoMultiTrackPassiveTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getBrimetoMultiTrackPassiveTarget(ITargetProxy.GetCPtr(iObj));
    IBrimetoMultiTrackPassiveTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrimetoMultiTrackPassiveTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IDirectReflexAdvancedTargetProxy getDirectReflexAdvancedTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getDirectReflexAdvancedTarget(ITargetProxy.GetCPtr(iObj));
    IDirectReflexAdvancedTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IDirectReflexAdvancedTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IDirectReflexHighPowerLaserTargetProxy getDirectReflexHighPowerLaserTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getDirectReflexHighPowerLaserTarget(ITargetProxy.GetCPtr(iObj));
    IDirectReflexHighPowerLaserTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IDirectReflexHighPowerLaserTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IPrismFinelockTargetProxy getPrismFinelockTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getPrismFinelockTarget(ITargetProxy.GetCPtr(iObj));
    IPrismFinelockTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IPrismFinelockTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IPrismFinelockLongRangeTargetProxy getPrismFinelockLongRangeTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getPrismFinelockLongRangeTarget(ITargetProxy.GetCPtr(iObj));
    IPrismFinelockLongRangeTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IPrismFinelockLongRangeTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IPrismLongRangeTargetProxy getPrismLongRangeTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getPrismLongRangeTarget(ITargetProxy.GetCPtr(iObj));
    IPrismLongRangeTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IPrismLongRangeTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IPrismIdTargetProxy getPrismIdTarget(ITargetProxy iObj) {
    // The pending-exception check runs even when the result is null, so a zero pointer together
    // with a pending exception surfaces as the exception rather than as null.
    IntPtr cPtr = NativeBindings.getPrismIdTarget(ITargetProxy.GetCPtr(iObj));
    IPrismIdTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IPrismIdTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IBrimeto360TargetProxy getBrimeto360Target(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getBrimeto360Target(ITargetProxy.GetCPtr(iObj));
    IBrimeto360TargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrimeto360TargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IBrimetoActiveTrack360TargetProxy getBrimetoActiveTrack360Target(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getBrimetoActiveTrack360Target(ITargetProxy.GetCPtr(iObj));
    IBrimetoActiveTrack360TargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrimetoActiveTrack360TargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IBrimetoMultiTrackTargetProxy getBrimetoMultiTrackTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getBrimetoMultiTrackTarget(ITargetProxy.GetCPtr(iObj));
    IBrimetoMultiTrackTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrimetoMultiTrackTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IBrimetoMultiTrackMachineControlTargetProxy getBrimetoMultiTrackMachineControlTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getBrimetoMultiTrackMachineControlTarget(ITargetProxy.GetCPtr(iObj));
    IBrimetoMultiTrackMachineControlTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrimetoMultiTrackMachineControlTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IBrimetoMultiTrackMachineControlSwitchToTargetProxy getBrimetoMultiTrackMachineControlSwitchToTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getBrimetoMultiTrackMachineControlSwitchToTarget(ITargetProxy.GetCPtr(iObj));
    IBrimetoMultiTrackMachineControlSwitchToTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrimetoMultiTrackMachineControlSwitchToTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ICateye360DegreeTargetProxy getCateye360DegreeTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getCateye360DegreeTarget(ITargetProxy.GetCPtr(iObj));
    ICateye360DegreeTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new ICateye360DegreeTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ICateyeStickerTargetProxy getCateyeStickerTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getCateyeStickerTarget(ITargetProxy.GetCPtr(iObj));
    ICateyeStickerTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new ICateyeStickerTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IPrism360DegreeTargetProxy getPrism360DegreeTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getPrism360DegreeTarget(ITargetProxy.GetCPtr(iObj));
    IPrism360DegreeTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IPrism360DegreeTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IReflectiveFoilStickerTargetProxy getReflectiveFoilStickerTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getReflectiveFoilStickerTarget(ITargetProxy.GetCPtr(iObj));
    IReflectiveFoilStickerTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IReflectiveFoilStickerTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IGreenHighPowerLaserTargetProxy getGreenHighPowerLaserTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getGreenHighPowerLaserTarget(ITargetProxy.GetCPtr(iObj));
    IGreenHighPowerLaserTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IGreenHighPowerLaserTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ILaserPointerAdvancedTargetProxy getLaserPointerAdvancedTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getLaserPointerAdvancedTarget(ITargetProxy.GetCPtr(iObj));
    ILaserPointerAdvancedTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new ILaserPointerAdvancedTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IImitationTargetProxy getImitationTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getImitationTarget(ITargetProxy.GetCPtr(iObj));
    IImitationTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IImitationTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The getters differ only in the binding they call and the proxy type they build. Adding a new
  /// target kind needs a matching NativeBindings entry and a proxy class with an (IntPtr, bool)
  /// constructor.
  /// </summary>
  public static IInstrumentTargetProxy getInstrumentTarget(ITargetProxy iObj) {
    IntPtr cPtr = NativeBindings.getInstrumentTarget(ITargetProxy.GetCPtr(iObj));
    IInstrumentTargetProxy ret = (cPtr == IntPtr.Zero) ? null : new IInstrumentTargetProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
