/*
 * Wraps a native firmware-update-recommended property as a managed IBoolSensorProperty. The base
 * class receives the upcast pointer, while this class keeps the original pointer for its own calls
 * and for deletion. Dispose deletes the native object through this class's delete call when owned,
 * clears the inherited ownership flag, and then runs base.Dispose.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System.Runtime.InteropServices;

public class IFirmwareUpdateRecommendedPropertyProxy : IBoolSensorProperty {
  private HandleRef swigCPtr;

  /// <summary>
  /// The native pointer is converted to the base type's pointer for the base class, which can
  /// differ from cPtr.
  /// </summary>
  public IFirmwareUpdateRecommendedPropertyProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IFirmwareUpdateRecommendedPropertyProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFirmwareUpdateRecommendedPropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
  ~IFirmwareUpdateRecommendedPropertyProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IFirmwareUpdateRecommendedPropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // Runs after the flag is cleared, so the base disposal sees this object as no longer owned.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFirmwareUpdateRecommendedPropertyProxy)
      equal = (((IFirmwareUpdateRecommendedPropertyProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
