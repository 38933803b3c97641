/*
 * Wraps a native measure-points interface so managed code can register state and data listeners,
 * query and create measurement parameters, and start or cancel a measurement. Each instance method
 * sends its arguments through NativeBindings using the pointer in swigCPtr. It then checks
 * NativeBindings.PendingExceptionState and throws any error the native call left there.
 * getSsiMeasurePoints hands out wrappers that only borrow the native object, while
 * createMeasurementParameter returns parameter wrappers that own theirs.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ISsiMeasurePointsProxy : TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
  /// <summary>
  /// Pointer to the native object as this derived interface; the base class gets the upcast pointer
  /// separately, which can be a different address. HandleRef keeps this wrapper reachable for the
  /// length of each native call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; getSsiMeasurePoints passes
  /// false, so wrappers it returns never free what they view.
  /// </summary>
  internal ISsiMeasurePointsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ISsiMeasurePointsProxy_SWIGUpcast(cPtr), cMemoryOwn) {			
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ISsiMeasurePointsProxy obj) {			
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of this
    // line dereferencing null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiMeasurePointsProxy() {			
    Dispose();
  }

  public override void Dispose() {			
    lock(this) {						
      if (swigCPtr.Handle != IntPtr.Zero) {				
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a second Dispose, such as the one
          // the finalizer runs, cannot delete the same object again.
          swigCMemOwn = false;
          NativeBindings.delete_ISsiMeasurePointsProxy(swigCPtr);
        }
        // With the handle zeroed, later Dispose calls skip this block, and Equals treats this
        // wrapper as equal to any other disposed wrapper of this type.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs after this level's cleanup so the base class can release its own upcast pointer
      // state.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {			
    bool equality = false;
    if (obj is ISsiMeasurePointsProxy)  {				
      // Equality is identity of the native pointer: two wrappers around one native object are
      // equal, and null or any other type gives false.
      equality = (((ISsiMeasurePointsProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    
    return equality;
  }

  public override int GetHashCode() {			
    // Truncates the handle to int; in the default unchecked context a handle of 0x100000010 hashes
    // to 0x10. Equal wrappers share a handle, so their hashes agree.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void addMeasurementStateChangedListener(IMeasurementStateChangedListenerProxy listener) {			
    // The listener goes over as a native handle; this class keeps no list of its own, so
    // registration state exists only natively.
    NativeBindings.ISsiMeasurePointsProxy_addMeasurementStateChangedListener(swigCPtr, IMeasurementStateChangedListenerProxy.ToHandleRef(listener));
    // The native call leaves any error in PendingExceptionState; this check takes it and throws it
    // in managed code once the call has returned.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual void removeMeasurementStateChangedListener(IMeasurementStateChangedListenerProxy listener) {			
    NativeBindings.ISsiMeasurePointsProxy_removeMeasurementStateChangedListener(swigCPtr, IMeasurementStateChangedListenerProxy.ToHandleRef(listener));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual void addDataListener(IDataListenerProxy listener) {			
    NativeBindings.ISsiMeasurePointsProxy_addDataListener(swigCPtr, IDataListenerProxy.GetHandle(listener));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual void removeDataListener(IDataListenerProxy listener) {			
    NativeBindings.ISsiMeasurePointsProxy_removeDataListener(swigCPtr, IDataListenerProxy.GetHandle(listener));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual MeasurementStateProxy getMeasurementState() {			
    // The native state arrives as an int and is cast to the enum without a range check.
    MeasurementStateProxy ret = (MeasurementStateProxy)NativeBindings.ISsiMeasurePointsProxy_getMeasurementState(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual MeasurementParameterTypeVector listSupportedMeasurementParameterTypes() {			
    // Passing true makes the returned vector own the native list, so disposing it frees that list.
    MeasurementParameterTypeVector ret = new MeasurementParameterTypeVector(NativeBindings.ISsiMeasurePointsProxy_listSupportedMeasurementParameterTypes(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual bool isMeasurementParameterSupported(MeasurementParameterTypeProxy measurementParameterType) {			
    bool ret = NativeBindings.ISsiMeasurePointsProxy_isMeasurementParameterSupported(swigCPtr, (int)measurementParameterType);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual IMeasurementParameterProxy createMeasurementParameter(MeasurementParameterTypeProxy parameterType) {			
    IntPtr cPtr = NativeBindings.ISsiMeasurePointsProxy_createMeasurementParameter(swigCPtr, (int)parameterType);
    // A zero pointer yields null rather than an empty wrapper; a non-null result is owned by the
    // caller and freed on its Dispose.
    IMeasurementParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IMeasurementParameterProxy(cPtr, true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public virtual void measure(MeasurementParameterVector parameters) {			
    // The parameter list is passed by handle and nothing is returned; failure shows up only
    // through the pending-exception check.
    NativeBindings.ISsiMeasurePointsProxy_measure(swigCPtr, MeasurementParameterVector.GetHandle(parameters));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual void cancelMeasure() {			
    NativeBindings.ISsiMeasurePointsProxy_cancelMeasure(swigCPtr);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public static ISsiMeasurePointsProxy getSsiMeasurePoints(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {			
    IntPtr cPtr = NativeBindings.ISsiMeasurePointsProxy_getSsiMeasurePoints(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
    // Built with ownership false, so disposing the result leaves the native object alive; a zero
    // pointer from native code becomes null.
    ISsiMeasurePointsProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiMeasurePointsProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
