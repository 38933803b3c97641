/*
 * Wraps a native object that describes failed tracking observations with four flags, a message and
 * an error code. It is a plain IDisposable, not a System.Exception, so it cannot be thrown itself.
 * Both public constructors create a native object that this wrapper owns: one from individual
 * values, one copied from another wrapper. The four getters read the flags back through
 * NativeBindings, each rethrowing a pending native exception.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class InvalidTrackingObservationsExceptionProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Both public constructors set this to true, so objects created from C# are deleted by this
  /// wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  internal InvalidTrackingObservationsExceptionProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(InvalidTrackingObservationsExceptionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InvalidTrackingObservationsExceptionProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_InvalidTrackingObservationsExceptionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality is by native address, not by flag values, so two wrappers with identical flags but
  /// separate native objects are unequal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is InvalidTrackingObservationsExceptionProxy)
      equal = (((InvalidTrackingObservationsExceptionProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// msg and errorCode go only to the native constructor, and no getter here reads them back.
  /// </summary>
  public InvalidTrackingObservationsExceptionProxy(bool isTiltOutOfRange, bool isWrongTargetDistance, bool isTargetLostOnMeasurement, bool multipleReflectiveObjectsDetected, string msg, int errorCode) : this(NativeBindings.new_InvalidTrackingObservationsExceptionProxy(isTiltOutOfRange, isWrongTargetDistance, isTargetLostOnMeasurement, multipleReflectiveObjectsDetected, msg, errorCode), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// Each getter queries the native object on every call, and no values are cached in the wrapper.
  /// </summary>
  public bool isTiltOutOfRange() {
    bool ret = NativeBindings.InvalidTrackingObservationsExceptionProxy_isTiltOutOfRange(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public bool isWrongTargetDistance() {
    bool ret = NativeBindings.InvalidTrackingObservationsExceptionProxy_isWrongTargetDistance(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public bool isTargetLostOnMeasurement() {
    bool ret = NativeBindings.InvalidTrackingObservationsExceptionProxy_isTargetLostOnMeasurement(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public bool multipleReflectiveObjectsDetected() {
    bool ret = NativeBindings.InvalidTrackingObservationsExceptionProxy_multipleReflectiveObjectsDetected(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// GetCPtr turns a null copyMe into a zero handle before the native copy call.
  /// </summary>
  public InvalidTrackingObservationsExceptionProxy(InvalidTrackingObservationsExceptionProxy copyMe) : this(NativeBindings.new_InvalidTrackingObservationsExceptionProxy(InvalidTrackingObservationsExceptionProxy.GetCPtr(copyMe)), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }
}
}
