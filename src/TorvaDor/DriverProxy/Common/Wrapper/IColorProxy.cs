using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// A color.
/// </summary>
public class IColorProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IColorProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IColorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IColorProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IColorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }


  /// <summary>
  /// The RGB view of the color, or null when the color has no RGB model.
  /// </summary>
  public static IRGBColorModelProxy getRGBColorModel(IColorProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IColorProxy_getRGBColorModel(IColorProxy.getCPtr(iObj));
    IRGBColorModelProxy ret = (cPtr == IntPtr.Zero) ? null : new IRGBColorModelProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
