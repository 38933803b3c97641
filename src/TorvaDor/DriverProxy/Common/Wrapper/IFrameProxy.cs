/*
 * Wraps a native frame object behind a handle and offers static lookups that turn a general frame
 * into a wrapper of one specific kind. A wrapper created with ownership deletes the native object
 * on Dispose or finalization. The lookup helpers return non-owning wrappers over the same object.
 * After every native call, a SWIGPendingException check rethrows native errors in managed code.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IFrameProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. Derived wrappers clear it before calling
  /// base.Dispose, so the object is deleted only once.
  /// </summary>
  protected bool swigCMemOwn;

  public IFrameProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so the native function receives a null pointer instead of
  /// a NullReferenceException being thrown here.
  /// </summary>
  public static HandleRef getCPtr(IFrameProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFrameProxy() {
    Dispose();
  }

  /// <summary>
  /// Runs under a lock so that concurrent calls and the finalizer cannot both delete. After the
  /// first call the handle is zero, and later calls only suppress finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IFrameProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality here is identity of the native address, not of content, and two disposed wrappers
  /// both hold zero and compare equal. The lowercase equals asks the native side instead.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFrameProxy) {
      equal = ((IFrameProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  /// <summary>
  /// The 64-bit address is cast to int, which keeps its low 32 bits in the default unchecked
  /// context. Wrappers that are Equal therefore always hash alike.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual bool equals(IFrameProxy frame) {
    bool ret = TorvaDorCommonPINVOKE.IFrameProxy_equals(swigCPtr, IFrameProxy.getCPtr(frame));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual FrameTypeProxy getFrameType() {
    int ret = TorvaDorCommonPINVOKE.IFrameProxy_getFrameType(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    // The native int is cast without a range check, so a value with no named FrameTypeProxy member
    // still comes back as that number.
    return (FrameTypeProxy)ret;
  }

  public virtual IFrameProxy clone() {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameProxy_clone(swigCPtr);
    // The clone is owned by the new wrapper but typed as the base frame. To reach its specific
    // kind, pass it to one of the static lookups.
    IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameProxy(cPtr, true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each lookup follows one pattern: a zero native result gives null, and otherwise it returns a
  /// wrapper with ownership false. Disposing that wrapper never deletes the object that iObj wraps.
  /// </summary>
  public static IFrameBoundsProxy getFrameBounds(IFrameProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameProxy_getFrameBounds(IFrameProxy.getCPtr(iObj));
    IFrameBoundsProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameBoundsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IFrameVerticalLimitsProxy getFrameVerticalLimits(IFrameProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameProxy_getFrameVerticalLimits(IFrameProxy.getCPtr(iObj));
    IFrameVerticalLimitsProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameVerticalLimitsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IFrameRectangularProxy getFrameRectangular(IFrameProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameProxy_getFrameRectangular(IFrameProxy.getCPtr(iObj));
    IFrameRectangularProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameRectangularProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IFramePolygonalProxy getFramePolygonal(IFrameProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameProxy_getFramePolygonal(IFrameProxy.getCPtr(iObj));
    IFramePolygonalProxy ret = (cPtr == IntPtr.Zero) ? null : new IFramePolygonalProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IFramePlanarProxy getFramePlanar(IFrameProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameProxy_getFramePlanar(IFrameProxy.getCPtr(iObj));
    IFramePlanarProxy ret = (cPtr == IntPtr.Zero) ? null : new IFramePlanarProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IFrameRingProxy getFrameRing(IFrameProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameProxy_getFrameRing(IFrameProxy.getCPtr(iObj));
    IFrameRingProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameRingProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IFrameFullProxy getFrameFull(IFrameProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameProxy_getFrameFull(IFrameProxy.getCPtr(iObj));
    IFrameFullProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameFullProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IFrameDomeProxy getFrameDome(IFrameProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IFrameProxy_getFrameDome(IFrameProxy.getCPtr(iObj));
    IFrameDomeProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameDomeProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
