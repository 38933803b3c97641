/*
 * Wraps a native luminance object that holds one byte. The byte constructor creates a new native
 * object and owns it; the pointer constructor adopts an existing one. Each accessor passes the
 * stored handle to a native call and then rethrows any exception that call left pending. Dispose
 * releases this class's pointer before the base class's cleanup runs.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class OneByteLuminanceProxy : IOneByteLuminanceProxy {
  /// <summary>
  /// Hides the base class's handle. This field keeps the pointer as this type, while the base
  /// constructor receives the upcast pointer.
  /// </summary>
  internal new HandleRef swigCPtr;

  public OneByteLuminanceProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.OneByteLuminanceProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(OneByteLuminanceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OneByteLuminanceProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a later Dispose or the finalizer
          // cannot delete the same native object a second time.
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_OneByteLuminanceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is OneByteLuminanceProxy) {
      // Equality means the same native address. Two wrappers around one object compare equal, and
      // two disposed wrappers both hold zero.
      equal = (((OneByteLuminanceProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // The cast truncates the 64-bit address, so 0x100000010 becomes 16. Different handles can
    // therefore share a hash, and Equals still compares the full addresses.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The chained constructor builds the native object first. Only then is the pending-exception
  /// check reached, so a native failure is thrown from this constructor.
  /// </summary>
  public OneByteLuminanceProxy(byte luminance) : this(TorvaDorCommonPINVOKE.new_OneByteLuminanceProxy(luminance), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte getLuminance() {
    byte ret = TorvaDorCommonPINVOKE.OneByteLuminanceProxy_getLuminance(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setLuminance(byte luminance) {
    TorvaDorCommonPINVOKE.OneByteLuminanceProxy_setLuminance(swigCPtr, luminance);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
