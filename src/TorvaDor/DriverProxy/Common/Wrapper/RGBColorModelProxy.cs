/*
 * Wraps a native colour with red, green and blue byte channels and overrides the accessors
 * declared on IRGBColorModelProxy. Each getter or setter forwards the handle and value to its own
 * native call, then checks for a pending native exception. The byte-triple constructor creates and
 * owns a new native object. The pointer constructor adopts an existing one and passes the upcast
 * pointer to the base, so both levels address the same object.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class RGBColorModelProxy : IRGBColorModelProxy {
  internal new HandleRef swigCPtr;

  /// <summary>
  /// The raw pointer is kept here for this type's own native calls, while the base constructor gets
  /// the result of the upcast function.
  /// </summary>
  public RGBColorModelProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.RGBColorModelProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(RGBColorModelProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RGBColorModelProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_RGBColorModelProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs after this class's handle has been zeroed, so the base cleanup comes last and still
      // happens under the same lock.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is RGBColorModelProxy) {
      // Any object that is not an RGBColorModelProxy, including null, gives false.
      equal = (((RGBColorModelProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The native object exists before the pending-exception check runs, so a native failure surfaces
  /// as a managed exception from this constructor.
  /// </summary>
  public RGBColorModelProxy(byte red, byte green, byte blue) : this(TorvaDorCommonPINVOKE.new_RGBColorModelProxy(red, green, blue), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte getRed() {
    byte ret = TorvaDorCommonPINVOKE.RGBColorModelProxy_getRed(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Channel values are bytes, so the parameter type limits them to 0 through 255 before the native
  /// call.
  /// </summary>
  public override void setRed(byte red) {
    TorvaDorCommonPINVOKE.RGBColorModelProxy_setRed(swigCPtr, red);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte getGreen() {
    byte ret = TorvaDorCommonPINVOKE.RGBColorModelProxy_getGreen(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void setGreen(byte green) {
    TorvaDorCommonPINVOKE.RGBColorModelProxy_setGreen(swigCPtr, green);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public override byte getBlue() {
    byte ret = TorvaDorCommonPINVOKE.RGBColorModelProxy_getBlue(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setters change the native colour in place, so every wrapper that shares this handle sees the
  /// new value.
  /// </summary>
  public override void setBlue(byte blue) {
    TorvaDorCommonPINVOKE.RGBColorModelProxy_setBlue(swigCPtr, blue);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
