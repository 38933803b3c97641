/*
 * Wraps a native calibration-step-changed event behind a managed handle, so C# code can build one
 * from a step wrapper and read that step back. Every native call goes through
 * TorvaDorCommonPINVOKE, and any error the native side records is rethrown right after the call.
 * The ownership flag decides whether Dispose, whether called directly or from the finalizer,
 * deletes the native object. After Dispose the handle is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class CalibrationStepChangedEventProxy : IDisposable {
  /// <summary>
  /// Native address of the event; getCPtr hands it to the interop layer, and Dispose zeroes it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; the public constructor sets it.
  /// </summary>
  protected bool swigCMemOwn;

  public CalibrationStepChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CalibrationStepChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CalibrationStepChangedEventProxy() {
    Dispose();
  }

  /// <summary>
  /// Clearing the flag before the delete and zeroing the handle make a second call, such as the
  /// finalizer after an explicit Dispose, a no-op.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_CalibrationStepChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is CalibrationStepChangedEventProxy)
      equal = (((CalibrationStepChangedEventProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }
  public override int GetHashCode() {
    // Truncates the address, so on 64-bit 0x100000010 hashes to 0x10.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public CalibrationStepChangedEventProxy(ICalibrationStepProxy step) : this(TorvaDorCommonPINVOKE.new_CalibrationStepChangedEventProxy(ICalibrationStepProxy.getCPtr(step)), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public ICalibrationStepProxy getStep() {
    // The wrapper is built with ownership false, so disposing the returned step never deletes it.
    ICalibrationStepProxy ret = new ICalibrationStepProxy(TorvaDorCommonPINVOKE.CalibrationStepChangedEventProxy_getStep(swigCPtr), false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
