/*
 * Wraps a native panoramic capture-parameter object as an ICaptureParameterProxy. The constructor
 * gives the base the pointer converted to the base native type, while this class keeps its own
 * pointer for its own delete and comparisons.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IPanoramicCaptureParameterProxy : ICaptureParameterProxy {
  private HandleRef swigCPtr;
  
  internal IPanoramicCaptureParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(CaptureParameters.VisionNativeMethods.CSharp_IPanoramicCaptureParameterProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(IPanoramicCaptureParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramicCaptureParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// The inherited ownership flag is cleared before base.Dispose runs, so the base then sees the
  /// flag already false.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CaptureParameters.VisionNativeMethods.CSharp_delete_IPanoramicCaptureParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(System.Object obj) {
    bool equal = false;
    if (obj is IPanoramicCaptureParameterProxy)
      equal = (((IPanoramicCaptureParameterProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    return equal;
  }
  
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
}

}
