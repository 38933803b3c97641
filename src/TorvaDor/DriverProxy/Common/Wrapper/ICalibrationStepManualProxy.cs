/*
 * Wraps a native manual calibration step and adds a query for its manual action to the base step
 * wrapper. The constructor passes the base class an upcast pointer but keeps the derived pointer
 * for its own calls. Dispose releases the derived native object first and then runs the base
 * Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {
public class ICalibrationStepManualProxy : ICalibrationStepProxy {
  private HandleRef swigCPtr;

  public ICalibrationStepManualProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ICalibrationStepManualProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationStepManualProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationStepManualProxy() {
    Dispose();
  }

   /// <summary>
   /// swigCMemOwn is the base class's field, so clearing it here before base.Dispose keeps the base
   /// from deleting the same object again.
   /// </summary>
   public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationStepManualProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is ICalibrationStepManualProxy)
        equal = (((ICalibrationStepManualProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      return equal;
  }
 
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The native int is cast directly to ManualActionProxy with no range check.
  /// </summary>
  public virtual ManualActionProxy getManualAction() {
    int ret = TorvaDorCommonPINVOKE.ICalibrationStepManualProxy_getManualAction(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return (ManualActionProxy)ret;
  }

}

}
