using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

/**
 * \class IRGBColorModel
 * \ingroup ssi
 *
 * \par Purpose:
 *     This class defines an interface to an RGB Color object with a Color Model
 * 
 */

public class IRGBColorModelProxy : IColorProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base colour class gets the address upcast to its own type; this class keeps the original
  /// address for the colour calls below.
  /// </summary>
  public IRGBColorModelProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IRGBColorModelProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IRGBColorModelProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRGBColorModelProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Deleted through the derived type; the base Dispose that follows finds its ownership
          // flag already cleared.
          TorvaDorCommonPINVOKE.delete_IRGBColorModelProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Called inside the lock after this level's handle is zeroed, so the object is not deleted
      // twice.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IRGBColorModelProxy) {
      // Equal only to another IRGBColorModelProxy with the same native address; an IColorProxy
      // wrapping the same object is not equal.
      equal = (((IRGBColorModelProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // On a 64-bit process the low 32 bits of the address serve as the hash.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /**
   * \fn byte getRed()
   * \ingroup ssi_rgbcolormodel
   *
   * \par Overview:
   *     This function returns the red value of the Color object
   * 
   * \par Exceptions:
   *     Does not throw exceptions
   */
  public virtual byte getRed() {
    // Each channel is a byte, so values run 0 to 255 with no scaling.
    byte ret = TorvaDorCommonPINVOKE.IRGBColorModelProxy_getRed(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * \fn void setRed(byte red)
   * \ingroup ssi_rgbcolormodel
   *
   * \par Overview:
   *     This function changes the red value of the Color object
   * 
   * \par Exceptions:
   *     Does not throw exceptions
   */
  public virtual void setRed(byte red) {
    // The byte type bounds red to 0 to 255, so no range check is needed here.
    TorvaDorCommonPINVOKE.IRGBColorModelProxy_setRed(swigCPtr, red);
    // Despite the header saying it does not throw, any native error pending after the call is
    // rethrown here.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * \fn byte getGreen();
   * \ingroup ssi_rgbcolormodel
   *
   * \par Overview:
   *     This function returns the green value of the Color object
   * 
   * \par Exceptions:
   *     Does not throw exceptions
   */
  public virtual byte getGreen() {
    byte ret = TorvaDorCommonPINVOKE.IRGBColorModelProxy_getGreen(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * \fn void setGreen(byte green);
   * \ingroup ssi_rgbcolormodel
   *
   * \par Overview:
   *     This function changes the green value of the Color object
   * 
   * \par Exceptions:
   *     Does not throw exceptions
   */
  public virtual void setGreen(byte green) {
    // Green is bounded to 0 to 255 by its byte type.
    TorvaDorCommonPINVOKE.IRGBColorModelProxy_setGreen(swigCPtr, green);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * \fn byte getBlue();
   * \ingroup ssi_rgbcolormodel
   *
   * \par Overview:
   *     This function returns the blue value of the Color object
   * 
   * \par Exceptions:
   *     Does not throw exceptions
   */
  public virtual byte getBlue() {
    byte ret = TorvaDorCommonPINVOKE.IRGBColorModelProxy_getBlue(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * \fn void setBlue(byte blue);
   * \ingroup ssi_rgbcolormodel
   *
   * \par Overview:
   *     This function changes the blue value of the Color object
   * 
   * \par Exceptions:
   *     Does not throw exceptions
   */
  public virtual void setBlue(byte blue) {
    // Blue is bounded to 0 to 255 by its byte type.
    TorvaDorCommonPINVOKE.IRGBColorModelProxy_setBlue(swigCPtr, blue);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}
}
