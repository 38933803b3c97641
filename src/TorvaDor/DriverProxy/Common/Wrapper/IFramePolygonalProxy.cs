/*
 * Wraps a native polygonal frame so managed code can read and replace its vertex list, while the
 * base frame wrapper holds an upcast pointer to the same native object. After each native call, a
 * SWIGPendingException check rethrows any native error as a managed exception.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IFramePolygonalProxy : IFrameProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer upcast to the frame type, while this class keeps the original
  /// pointer. Both refer to one native object, which is deleted at most once.
  /// </summary>
  public IFramePolygonalProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IFramePolygonalProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFramePolygonalProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFramePolygonalProxy() {
    Dispose();
  }

  /// <summary>
  /// Deleting here clears swigCMemOwn first, so base.Dispose then only zeroes its own handle and
  /// does not delete the object a second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IFramePolygonalProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFramePolygonalProxy) {
      equal = ((IFramePolygonalProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual HaVaAnglesVector getVertexList() {
    // The vector wrapper is created with ownership true, so it frees its native vector when
    // disposed or finalized.
    HaVaAnglesVector ret = new HaVaAnglesVector(TorvaDorCommonPINVOKE.IFramePolygonalProxy_getVertexList(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setVertexList(HaVaAnglesVector vertexList) {
    TorvaDorCommonPINVOKE.IFramePolygonalProxy_setVertexList(swigCPtr, HaVaAnglesVector.getCPtr(vertexList));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
