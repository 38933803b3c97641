/*
 * Wraps a native planar frame as an IFramePolygonalProxy subclass that adds no calls of its own.
 * It keeps its own native pointer next to the base's upcast pointer, deletes the native object on
 * Dispose only when owned, then disposes the base.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IFramePlanarProxy : IFramePolygonalProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast for the polygonal base, while swigCPtr keeps the planar address used for
  /// deletion and equality.
  /// </summary>
  public IFramePlanarProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IFramePlanarProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFramePlanarProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  ~IFramePlanarProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IFramePlanarProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFramePlanarProxy)
      equal = (((IFramePlanarProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
