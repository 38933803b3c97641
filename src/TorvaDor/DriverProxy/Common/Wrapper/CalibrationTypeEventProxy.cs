/*
 * Wraps a native event that carries one calibration type, crossing the boundary as a plain int.
 * The constructor converts the enum to an int for the native side, and getCalibrationType converts
 * the stored int back. Ownership and disposal work as in the other handle wrappers: the flag
 * decides whether the native object is deleted, and the handle is zeroed afterwards.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class CalibrationTypeEventProxy : IDisposable {
  /// <summary>
  /// Native address of the event, zeroed by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set only by the public constructor, which makes this wrapper responsible for deleting the
  /// native event.
  /// </summary>
  protected bool swigCMemOwn;

  public CalibrationTypeEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CalibrationTypeEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CalibrationTypeEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete, so a later finalizer call cannot free the object
        // twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_CalibrationTypeEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is CalibrationTypeEventProxy)
      equal = (((CalibrationTypeEventProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }
  public override int GetHashCode() {
    // Equal handles give equal hashes, which matches Equals.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The enum goes to the native side as its int value.
  /// </summary>
  public CalibrationTypeEventProxy(CalibrationTypeProxy calibrationType) : this(TorvaDorCommonPINVOKE.new_CalibrationTypeEventProxy((int)calibrationType), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public CalibrationTypeProxy getCalibrationType() {
    // A plain enum cast, so an int that matches no defined member still comes back without error.
    CalibrationTypeProxy ret = (CalibrationTypeProxy)TorvaDorCommonPINVOKE.CalibrationTypeEventProxy_getCalibrationType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
