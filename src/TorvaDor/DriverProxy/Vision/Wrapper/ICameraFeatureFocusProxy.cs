/*
 * Wraps a native camera focus feature. It carries three pairs of add/remove calls for focus-state,
 * focus and focus-mode listeners, focus-mode queries and setters, and position-step and distance
 * control. Every method passes swigCPtr to VisionNativeMethods and then rethrows any error left in
 * PendingExceptionHolder. The returned state and mode values are converted from native integers.
 * listSupportedFocusModes hands back a vector the caller owns. The dispose, equality and hashing
 * rules match the other camera feature wrappers.
 */
using System;
using System.Runtime.InteropServices;
using CaptureParameters;
using TorvaDor.DriverProxy.Common.Wrapper;
namespace TorvaDor.DriverProxy.Vision.Wrapper {
/**
 * <summary>
 * The ICameraFeatureFocus Interface provides functionality to control the camera focus.
 * </summary>
 */
 
public class ICameraFeatureFocusProxy : ICameraFeatureProxy {
  /// <summary>
  /// This derived type's native pointer. The base class holds the upcast one.
  /// </summary>
  private HandleRef swigCPtr;

  public ICameraFeatureFocusProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICameraFeatureFocusProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICameraFeatureFocusProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Only deletes when this wrapper owns the native object. Otherwise it just drops the
          // handle.
          VisionNativeMethods.CSharp_delete_ICameraFeatureFocusProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // The base wrapper is disposed while the lock is still held.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICameraFeatureFocusProxy) {
      equal = (((ICameraFeatureFocusProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // The address is truncated to int, so unequal wrappers can collide but equal ones always
    // match.
    return (int) this.swigCPtr.Handle.ToInt64();
  }

  public virtual void addFocusStateChangedListener(IFocusStateChangedListenerProxy listener) {
    // Passes only the listener's native handle. A null listener becomes a zero handle.
    VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_addFocusStateChangedListener(swigCPtr, IFocusStateChangedListenerProxy.GetCPtr(listener));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual void removeFocusStateChangedListener(IFocusStateChangedListenerProxy listener) {
    // Removal uses the same native handle as registration, so the same wrapper instance should be
    // passed to both calls.
    VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_removeFocusStateChangedListener(swigCPtr, IFocusStateChangedListenerProxy.GetCPtr(listener));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual void addFocusChangedListener(IFocusChangedListenerProxy listener) {
    // This listener type exposes getCPtr rather than GetCPtr, but it passes the handle the same
    // way.
    VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_addFocusChangedListener(swigCPtr, IFocusChangedListenerProxy.getCPtr(listener));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual void removeFocusChangedListener(IFocusChangedListenerProxy listener) {
    VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_removeFocusChangedListener(swigCPtr, IFocusChangedListenerProxy.getCPtr(listener));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual void addFocusModeChangedListener(IFocusModeChangedListenerProxy listener) {
    // Registers for focus-mode changes. It pairs with removeFocusModeChangedListener below.
    VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_addFocusModeChangedListener(swigCPtr, IFocusModeChangedListenerProxy.GetCPtr(listener));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual void removeFocusModeChangedListener(IFocusModeChangedListenerProxy listener) {
    VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_removeFocusModeChangedListener(swigCPtr, IFocusModeChangedListenerProxy.GetCPtr(listener));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual FocusStateProxy getCurrentFocusState() {
    // The native result is an int, converted to FocusStateProxy before the error check.
    FocusStateProxy ret = (FocusStateProxy)VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_getCurrentFocusState(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual FocusModeProxy getFocusMode() {
    // Reads the mode as an int and converts it to FocusModeProxy.
    FocusModeProxy ret = (FocusModeProxy)VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_getFocusMode(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual void setFocusMode(FocusModeProxy focusMode) {
    // The mode is sent as its integer value. Rejection of an unsupported mode, if any, arrives as
    // the pending exception.
    VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_setFocusMode(swigCPtr, (int)focusMode);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual FocusModeVectorVision listSupportedFocusModes() {
    // The returned vector is owned by the caller's wrapper and is deleted when that wrapper is
    // disposed. The pointer is not checked for zero before wrapping.
    FocusModeVectorVision ret = new FocusModeVectorVision(VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_listSupportedFocusModes(swigCPtr), true);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual bool isFocusModeSupported(FocusModeProxy focusMode) {
    // Asks the native side about a single mode without building the whole list.
    bool ret = VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_isFocusModeSupported(swigCPtr, (int)focusMode);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual int getMinimumPositionStep() {
    // Lower bound of the step range. Together with getMaximumPositionStep, it frames the values
    // for setPositionStep.
    int ret = VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_getMinimumPositionStep(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual int getMaximumPositionStep() {
    // Upper bound of the step range reported by the native side.
    int ret = VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_getMaximumPositionStep(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual void setPositionStep(int positionStep) {
    // The step is passed through unchanged. Any range check against the minimum and maximum
    // happens natively.
    VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_setPositionStep(swigCPtr, positionStep);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual int getPositionStep() {
    int ret = VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_getPositionStep(swigCPtr);
    // Reads back the current step as an int.
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual void focusToDistance(double distance) {
    // The distance is forwarded as a double with no conversion here.
    VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_focusToDistance(swigCPtr, distance);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  public virtual double getCurrentFocusDistance() {
    double ret = VisionNativeMethods.CSharp_ICameraFeatureFocusProxy_getCurrentFocusDistance(swigCPtr);
    // Returns the distance the native side reports as current.
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}
}
