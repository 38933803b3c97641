/*
 * Wraps a native measurement interface that reports which measurement types and parameter types it
 * supports, creates parameters, runs a measurement and returns its observations. Every call passes
 * swigCPtr and enum values as ints to NativeBindings, then rethrows any error held in
 * NativeBindings.PendingExceptionState. Parameter support is queried per measurement type, so
 * callers pick a type first and then check or list its parameters. measure and
 * getLastMeasurementData both return observation containers the caller owns. Instances come from
 * getSsiMeasurement, which never takes ownership of the native object.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ISsiMeasurementProxy : TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
  /// <summary>
  /// Native pointer typed as this interface, kept apart from the upcast pointer handed to the base
  /// constructor; HandleRef stops the wrapper being collected during a native call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// When cMemoryOwn is false, Dispose drops the pointer without deleting the native object.
  /// </summary>
  internal ISsiMeasurementProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ISsiMeasurementProxy_SWIGUpcast(cPtr), cMemoryOwn) {			
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ISsiMeasurementProxy obj) {			
    // Maps null to a zero handle so it can be passed to native code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiMeasurementProxy() {			
    Dispose();
  }

  public override void Dispose() {			
    lock(this) {						
      if (swigCPtr.Handle != IntPtr.Zero) {				
        if (swigCMemOwn) {
          // Resetting ownership before deleting guards against a double delete if Dispose runs
          // again from the finalizer.
          swigCMemOwn = false;
          NativeBindings.delete_ISsiMeasurementProxy(swigCPtr);
        }
        // A zeroed handle makes repeat calls a no-op at this level and makes all disposed wrappers
        // of this type compare equal.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Base cleanup always runs, even when this level had nothing left to free.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {			
    bool equality = false;
    if (obj is ISsiMeasurementProxy)  {				
      // Compares native pointers, not managed references, so separately created wrappers around
      // one object are equal; null and other types give false.
      equality = (((ISsiMeasurementProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    
    return equality;
  }

  public override int GetHashCode() {			
    // Keeps only the low 32 bits of the handle in the default unchecked context, e.g. 0x200000008
    // hashes to 8; wrappers that are equal have equal hashes.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void addMeasurementStateChangedListener(IMeasurementStateChangedListenerProxy listener) {			
    NativeBindings.ISsiMeasurementProxy_addMeasurementStateChangedListener(swigCPtr, IMeasurementStateChangedListenerProxy.ToHandleRef(listener));
    // Native errors are parked in PendingExceptionState during the call and thrown here afterwards
    // as managed exceptions.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual void removeMeasurementStateChangedListener(IMeasurementStateChangedListenerProxy listener) {			
    NativeBindings.ISsiMeasurementProxy_removeMeasurementStateChangedListener(swigCPtr, IMeasurementStateChangedListenerProxy.ToHandleRef(listener));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual MeasurementStateProxy getMeasurementState() {			
    // The int from native code is cast straight to the enum with no range check.
    MeasurementStateProxy ret = (MeasurementStateProxy)NativeBindings.ISsiMeasurementProxy_getMeasurementState(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual MeasurementTypeVector listSupportedMeasurementTypes() {			
    // The returned vector owns its native list and frees it when disposed.
    MeasurementTypeVector ret = new MeasurementTypeVector(NativeBindings.ISsiMeasurementProxy_listSupportedMeasurementTypes(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual bool isMeasurementTypeSupported(MeasurementTypeProxy measurementType) {			
    bool ret = NativeBindings.ISsiMeasurementProxy_isMeasurementTypeSupported(swigCPtr, (int)measurementType);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual MeasurementParameterTypeVector listSupportedMeasurementParameterTypes(MeasurementTypeProxy measurementType) {			
    // Parameter types are listed for one measurement type, passed as its int value; different
    // types can give different lists.
    MeasurementParameterTypeVector ret = new MeasurementParameterTypeVector(NativeBindings.ISsiMeasurementProxy_listSupportedMeasurementParameterTypes(swigCPtr, (int)measurementType), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual bool isMeasurementParameterSupported(MeasurementTypeProxy measurementType, MeasurementParameterTypeProxy measurementParameterType) {			
    // Both enums travel as ints; the answer is for the given pair, not for the parameter type
    // alone.
    bool ret = NativeBindings.ISsiMeasurementProxy_isMeasurementParameterSupported(swigCPtr, (int)measurementType, (int)measurementParameterType);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual IMeasurementParameterProxy createMeasurementParameter(MeasurementParameterTypeProxy parameterType) {			
    IntPtr cPtr = NativeBindings.ISsiMeasurementProxy_createMeasurementParameter(swigCPtr, (int)parameterType);
    // Null comes back only when native code returns a zero pointer; otherwise the caller owns the
    // new parameter and must dispose it.
    IMeasurementParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IMeasurementParameterProxy(cPtr, true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual TSObservationContainerProxy measure(MeasurementSettingsProxy settings) {			
    // Unlike createMeasurementParameter, the result is wrapped without a zero check, and the
    // container owns the native result.
    TSObservationContainerProxy ret = new TSObservationContainerProxy(NativeBindings.ISsiMeasurementProxy_measure(swigCPtr, MeasurementSettingsProxy.GetHandle(settings)), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual TSObservationContainerProxy getLastMeasurementData() {			
    // Also wrapped as an owning container, so each call gives the caller a separate object to
    // dispose.
    TSObservationContainerProxy ret = new TSObservationContainerProxy(NativeBindings.ISsiMeasurementProxy_getLastMeasurementData(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void cancelMeasure() {			
    NativeBindings.ISsiMeasurementProxy_cancelMeasure(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public static ISsiMeasurementProxy getSsiMeasurement(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {			
    IntPtr cPtr = NativeBindings.ISsiMeasurementProxy_getSsiMeasurement(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
    // Returns a borrowing wrapper, or null when native code returns a zero pointer; the source
    // interface keeps ownership.
    ISsiMeasurementProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiMeasurementProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
