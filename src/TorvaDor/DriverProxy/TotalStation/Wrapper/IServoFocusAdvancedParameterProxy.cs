/*
 * Base wrapper for native servo-focus parameters. It reports which kind of parameter the native
 * object is and converts it to one of the typed subclasses. Ownership uses a handle plus a flag,
 * and the flag is protected so subclasses can clear it before deleting through their own binding.
 * The static converters return non-owning wrappers or null, so a converted view never frees the
 * native object.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IServoFocusAdvancedParameterProxy : System.IDisposable {
  /// <summary>
  /// Holds the pointer as seen by this base type. Subclasses pass a converted pointer in and keep
  /// their own copy.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so subclass Dispose methods can clear it. Once it is cleared, this class's Dispose
  /// only zeroes its handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal IServoFocusAdvancedParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IServoFocusAdvancedParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IServoFocusAdvancedParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// When called from a subclass's Dispose this runs last, and the flag is already false for an
  /// object the subclass has deleted.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::CalibrationBridge.NativeBindings.delete_IServoFocusAdvancedParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool b= false;
    if (obj is IServoFocusAdvancedParameterProxy) {
       b = (((IServoFocusAdvancedParameterProxy)obj).swigCPtr.Handle.ToInt64()==this.swigCPtr.Handle.ToInt64());
    }
    return b;
  }
  
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual ServoFocusParameterTypeProxy getServoFocusParameterType() {
    int ret = global::CalibrationBridge.NativeBindings.IServoFocusAdvancedParameterProxy_getServoFocusParameterType(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    // The int from native code is cast without checking that it names a
    // ServoFocusParameterTypeProxy member.
    return (ServoFocusParameterTypeProxy)ret;
  }

  public static IServoFocusAdvancedParameterDistanceMetersProxy getServoFocusAdvancedParameterDistanceMeters(IServoFocusAdvancedParameterProxy iObj) {
    // A null iObj reaches native code as a zero handle. Native code decides whether a given object
    // yields this view, and a zero result becomes null.
    IntPtr cPtr = global::CalibrationBridge.NativeBindings.IServoFocusAdvancedParameterProxy_getServoFocusAdvancedParameterDistanceMeters(IServoFocusAdvancedParameterProxy.getCPtr(iObj));
    // Non-owning: disposing the returned wrapper zeroes its handles and leaves the native object
    // alive.
    IServoFocusAdvancedParameterDistanceMetersProxy ret = (cPtr == IntPtr.Zero) ? null : new IServoFocusAdvancedParameterDistanceMetersProxy(cPtr, false);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IServoFocusAdvancedParameterFocusModeProxy getServoFocusAdvancedParameterFocusMode(IServoFocusAdvancedParameterProxy iObj) {
    IntPtr cPtr = global::CalibrationBridge.NativeBindings.IServoFocusAdvancedParameterProxy_getServoFocusAdvancedParameterFocusMode(IServoFocusAdvancedParameterProxy.getCPtr(iObj));
    // Converts to the focus-mode view in the same way; callers must check for null before use.
    IServoFocusAdvancedParameterFocusModeProxy ret = (cPtr == IntPtr.Zero) ? null : new IServoFocusAdvancedParameterFocusModeProxy(cPtr, false);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static IServoFocusAdvancedParameterPositionStepProxy getServoFocusAdvancedParameterPositionStep(IServoFocusAdvancedParameterProxy iObj) {
    IntPtr cPtr = global::CalibrationBridge.NativeBindings.IServoFocusAdvancedParameterProxy_getServoFocusAdvancedParameterPositionStep(IServoFocusAdvancedParameterProxy.getCPtr(iObj));
    // IServoFocusAdvancedParameterPositionStepProxy is also built with cMemoryOwn false, so
    // disposing it never deletes the shared native object.
    IServoFocusAdvancedParameterPositionStepProxy ret = (cPtr == IntPtr.Zero) ? null : new IServoFocusAdvancedParameterPositionStepProxy(cPtr, false);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
