/*
 * Extends the 2D point wrapper with a z coordinate, which makes a three-level chain of handles
 * over one native object. The constructor upcasts the 3D pointer for the 2D wrapper, which in turn
 * upcasts again for its own base. Dispose runs from the most derived level down: it deletes
 * through the 3D native delete, then calls the 2D Dispose, which then calls its base.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class Cartesian3DPointProxy : Cartesian2DPointProxy {
  /// <summary>
  /// Hides the 2D class's private pointer; getZ, setZ, Equals and getCPtr here use this one.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The upcast call gives the 2D wrapper the pointer it expects.
  /// </summary>
  public Cartesian3DPointProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.Cartesian3DPointProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Cartesian3DPointProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Cartesian3DPointProxy() {
    Dispose();
  }

  /// <summary>
  /// The flag is cleared here, before base.Dispose runs, so the 2D level does not call its native
  /// delete again.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_Cartesian3DPointProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  public override bool Equals(object obj) {
    bool equal = false;
    // Only another 3D point can be equal, which keeps this stricter than the 2D Equals.
    if (obj is Cartesian3DPointProxy)
      equal = (((Cartesian3DPointProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public Cartesian3DPointProxy(double x, double y, double z) : this(TorvaDorCommonPINVOKE.new_Cartesian3DPointProxy__SWIG_0(x, y, z), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies through the native copy constructor, so the new point has its own owned native object.
  /// </summary>
  public Cartesian3DPointProxy(Cartesian3DPointProxy coordinates) : this(TorvaDorCommonPINVOKE.new_Cartesian3DPointProxy__SWIG_1(Cartesian3DPointProxy.getCPtr(coordinates)), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getZ() {
    double ret = TorvaDorCommonPINVOKE.Cartesian3DPointProxy_getZ(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setZ(double z) {
    TorvaDorCommonPINVOKE.Cartesian3DPointProxy_setZ(swigCPtr, z);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
