/*
 * Wraps a native automatic calibration step on top of ICalibrationStepProxy. The constructor
 * passes an upcast pointer to the base and keeps the original derived pointer for its own native
 * calls. Dispose deletes through the derived native delete, using the inherited ownership flag,
 * and then runs base.Dispose. getAutomaticAction reads the step's action from native code as an
 * integer.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper
{
public class ICalibrationStepAutomaticProxy : ICalibrationStepProxy {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, which may differ from cPtr, while this class keeps cPtr
  /// for its own calls.
  /// </summary>
  public ICalibrationStepAutomaticProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ICalibrationStepAutomaticProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(ICalibrationStepAutomaticProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationStepAutomaticProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // swigCMemOwn is the inherited flag, and it is cleared here before base.Dispose runs.
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationStepAutomaticProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Equality compares the derived-class pointers, not the upcast ones held by the base.
  /// </summary>
  public override bool Equals(object obj) {
    bool equals = false;
    if (obj is ICalibrationStepAutomaticProxy) {
      equals = (((ICalibrationStepAutomaticProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equals;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual AutomaticActionProxy getAutomaticAction() {
    int ret = TorvaDorCommonPINVOKE.ICalibrationStepAutomaticProxy_getAutomaticAction(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    // The native integer is cast to AutomaticActionProxy without a range check, so an unlisted
    // value is passed through unchanged.
    return (AutomaticActionProxy)ret;
  }

}

}
