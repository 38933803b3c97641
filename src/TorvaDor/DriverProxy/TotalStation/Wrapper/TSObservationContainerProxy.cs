/*
 * Wraps a native observation container in a managed object that holds the native pointer and a
 * flag saying whether this wrapper owns it. Each constructor and method calls into NativeBindings
 * and then throws any exception that a native callback left pending for the thread. Dispose,
 * called directly or from the finalizer, deletes the native object once, only if this wrapper owns
 * it, and then clears the handle.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{



public class TSObservationContainerProxy : global::System.IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while the pointer is inside a native call, so the
  /// finalizer cannot delete the object during that call.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before the delete, so a
  /// repeated Dispose cannot delete the object twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal TSObservationContainerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(TSObservationContainerProxy obj) {
    // Null maps to a zero handle, so native code receives a null pointer instead of the call
    // raising a managed exception.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }


  ~TSObservationContainerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // After the first run the handle is zero, so later calls, including the one from the
    // finalizer, only suppress finalization.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::CalibrationBridge.NativeBindings.delete_TSObservationContainerProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    // Equality compares native addresses: two wrappers of one native object are equal, and
    // disposed wrappers all compare equal because their handles are zero.
    bool equal = false;
    if (obj is TSObservationContainerProxy) 
      equal = (((TSObservationContainerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the 64-bit address to an int. Equal addresses still give equal hashes, so this
    // stays consistent with Equals.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public TSObservationContainerProxy(IObservationVector observations) : this(global::CalibrationBridge.NativeBindings.new_TSObservationContainerProxy__SWIG_0(IObservationVector.GetCPtr(observations)), true) {
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public TSObservationContainerProxy() : this(global::CalibrationBridge.NativeBindings.new_TSObservationContainerProxy__SWIG_1(), true) {
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public IObservationVector getObservations() {
    // The returned vector is created as owning, so disposing or finalizing it deletes the native
    // vector it wraps.
    IObservationVector ret = new IObservationVector(global::CalibrationBridge.NativeBindings.TSObservationContainerProxy_getObservations(swigCPtr), true);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Copy constructor: a null copyMe sends a zero pointer to the native copy.
  /// </summary>
  public TSObservationContainerProxy(TSObservationContainerProxy copyMe) : this(global::CalibrationBridge.NativeBindings.new_TSObservationContainerProxy__SWIG_2(TSObservationContainerProxy.getCPtr(copyMe)), true) {
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

}

}
