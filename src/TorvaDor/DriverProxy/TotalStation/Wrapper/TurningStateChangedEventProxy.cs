/*
 * Wraps a native turning-state-changed event that carries one TurningStateProxy value across the
 * native boundary as an int. Construction and the getter each call NativeBindings and then throw
 * any exception that a native callback left pending. Disposal deletes the native object once, only
 * if owned, and then zeroes the handle.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{



public class TurningStateChangedEventProxy : System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native event. It is cleared before the delete, so a
  /// repeated Dispose or the finalizer deletes nothing further.
  /// </summary>
  protected bool swigCMemOwn;

  internal TurningStateChangedEventProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(TurningStateChangedEventProxy obj) {
    // A null wrapper maps to a zero handle, so native code sees a null pointer.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }


  ~TurningStateChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::CalibrationBridge.NativeBindings.delete_TurningStateChangedEventProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    // Wrappers are equal when they point at the same native address, regardless of which one owns
    // it.
    bool equal = false;
    if (obj is TurningStateChangedEventProxy) 
      equal = (((TurningStateChangedEventProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The enum crosses the boundary as its underlying int and is converted back in getTurningState.
  /// </summary>
  public TurningStateChangedEventProxy(TurningStateProxy turningState) : this(global::CalibrationBridge.NativeBindings.new_TurningStateChangedEventProxy((int)turningState), true) {
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
  }

  public TurningStateProxy getTurningState() {
    // The returned int is cast back to TurningStateProxy without a check that it is a defined
    // member.
    int ret = global::CalibrationBridge.NativeBindings.TurningStateChangedEventProxy_getTurningState(swigCPtr);
    if (global::CalibrationBridge.NativeBindings.PendingExceptionState.HasPendingException) throw global::CalibrationBridge.NativeBindings.PendingExceptionState.TakePendingException();
    return (TurningStateProxy)ret;
  }

}

}
