/*
 * Wraps one native object and forwards each call through NativeBindings: turn-to state listeners,
 * queries for supported turn-to parameter and feature types, creation of parameter and feature
 * objects, and starting or cancelling a turn. After every native call the shared
 * PendingExceptionState is checked and any pending exception is rethrown, so native errors reach
 * callers as managed exceptions. Instances come from the static getSsiServo, which borrows the
 * native object. Objects from the create and list methods are owned by their wrappers.
 */
using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ISsiServoProxy : global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
  /// <summary>
  /// Native pointer for this type. The HandleRef keeps this wrapper alive for the length of each
  /// native call, and Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer returned by NativeBindings.ISsiServoProxy_SWIGUpcast rather than
  /// cPtr itself, so base and derived class each keep their own handle.
  /// </summary>
  internal ISsiServoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ISsiServoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(ISsiServoProxy obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiServoProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // Runs once per live handle. The ownership flag is cleared before the delete so a repeat
      // call cannot delete twice, and the zeroed handle makes later calls skip straight to
      // base.Dispose.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ISsiServoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISsiServoProxy) {
      // Equality is by native address, so two wrappers around the same native object compare
      // equal, and so do two disposed wrappers, since both handles are zero.
      equal = (((ISsiServoProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    // Keeps the low 32 bits of the address in the default unchecked context; for example,
    // 0x100000010 gives 16. Equal handles always give equal codes, which keeps this consistent
    // with Equals.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void addTurnToStateChangedListener(ITurnToStateChangedListenerProxy listener) {
    // Only the listener's native pointer is passed. This class stores no reference to the
    // listener, so nothing here keeps it reachable after the call.
    NativeBindings.ISsiServoProxy_addTurnToStateChangedListener(swigCPtr, ITurnToStateChangedListenerProxy.GetCPtr(listener));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual void removeTurnToStateChangedListener(ITurnToStateChangedListenerProxy listener) {
    NativeBindings.ISsiServoProxy_removeTurnToStateChangedListener(swigCPtr, ITurnToStateChangedListenerProxy.GetCPtr(listener));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual TurnToStateProxy getTurnToState() {
    // The native integer is cast to TurnToStateProxy without a range check, so any returned value
    // becomes an enum value.
    TurnToStateProxy ret = (TurnToStateProxy)NativeBindings.ISsiServoProxy_getTurnToState(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual TurnToParameterTypeVector listSupportedTurnToParameterTypes() {
    TurnToParameterTypeVector ret = new TurnToParameterTypeVector(NativeBindings.ISsiServoProxy_listSupportedTurnToParameterTypes(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual bool isTurnToParameterSupported(TurnToParameterTypeProxy turnToParameterType) {
    bool ret = NativeBindings.ISsiServoProxy_isTurnToParameterSupported(swigCPtr, (int)turnToParameterType);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual TurnToFeatureTypeVector listSupportedTurnToFeatureTypes(TurnToParameterTypeProxy turnToParameterType) {
    TurnToFeatureTypeVector ret = new TurnToFeatureTypeVector(NativeBindings.ISsiServoProxy_listSupportedTurnToFeatureTypes(swigCPtr, (int)turnToParameterType), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual bool isTurnToFeatureSupported(TurnToParameterTypeProxy turnToParameterType, TurnToFeatureTypeProxy turnToFeatureType) {
    bool ret = NativeBindings.ISsiServoProxy_isTurnToFeatureSupported(swigCPtr, (int)turnToParameterType, (int)turnToFeatureType);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual ITurnToParameterProxy createTurnToParameter(TurnToParameterTypeProxy turnToParameterType) {
    IntPtr cPtr = NativeBindings.ISsiServoProxy_createTurnToParameter(swigCPtr, (int)turnToParameterType);
    // A zero pointer yields null. Otherwise the new wrapper owns the native object and is built
    // before the exception check, so if that check throws, the wrapper's finalizer still frees the
    // object.
    ITurnToParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToParameterProxy(cPtr, true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual ITurnToFeatureProxy createTurnToFeature(TurnToFeatureTypeProxy turnToFeatureType) {
    IntPtr cPtr = NativeBindings.ISsiServoProxy_createTurnToFeature(swigCPtr, (int)turnToFeatureType);
    ITurnToFeatureProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToFeatureProxy(cPtr, true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The two turnTo overloads differ only in reference parameter type, so a bare null argument does
  /// not compile without a cast.
  /// </summary>
  public virtual void turnTo(ITurnToParameterProxy parameter) {
    NativeBindings.ISsiServoProxy_turnTo__SWIG_0(swigCPtr, ITurnToParameterProxy.getCPtr(parameter));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual void turnTo(TurnToSettingsProxy turnToSettings) {
    NativeBindings.ISsiServoProxy_turnTo__SWIG_1(swigCPtr, TurnToSettingsProxy.GetCPtr(turnToSettings));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual void cancelTurnTo() {
    NativeBindings.ISsiServoProxy_cancelTurnTo(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public static ISsiServoProxy getSsiServo(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {
    IntPtr cPtr = NativeBindings.ISsiServoProxy_getSsiServo(global::TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
    // Created with cMemoryOwn false, so disposing this wrapper never deletes the native object.
    ISsiServoProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiServoProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
