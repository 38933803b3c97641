/*
 * Wraps a native panorama-resolution capture parameter. It keeps a handle to the native object and
 * forwards each query or change to VisionNativeMethods. Every forwarding method calls native code
 * first and then rethrows any exception left in PendingExceptionHolder, so a native failure
 * surfaces as a C# exception. Resolution values cross the boundary as ints cast to and from
 * PanoramaResolutionProxy. Dispose frees the native object only when this wrapper owns it, then
 * passes control to the base class Dispose.
 */
using System;

namespace TorvaDor.DriverProxy.Vision.Wrapper {
using System.Runtime.InteropServices;

using System;
using System.Runtime.InteropServices;
using CaptureParameters;

public class ICaptureParameterPanoramaResolutionProxy : IPanoramicCaptureParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by the upcast call, while this class keeps the
  /// unconverted pointer for its own native calls; both get the same cMemoryOwn flag.
  /// </summary>
  public ICaptureParameterPanoramaResolutionProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICaptureParameterPanoramaResolutionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICaptureParameterPanoramaResolutionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICaptureParameterPanoramaResolutionProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is inherited, so clearing it here before the delete also means that
        // base.Dispose below sees it already false.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_ICaptureParameterPanoramaResolutionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICaptureParameterPanoramaResolutionProxy)
      equal = (((ICaptureParameterPanoramaResolutionProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the pointer to its low 32 bits, so wrappers that compare equal also share a hash.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual PanoramaResolutionVector listSupportedResolutions() {
    // Passing true gives the vector ownership of the returned native memory, so the caller should
    // dispose it.
    PanoramaResolutionVector ret = new PanoramaResolutionVector(VisionNativeMethods.CSharp_ICaptureParameterPanoramaResolutionProxy_listSupportedResolutions(swigCPtr), true);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(PanoramaResolutionProxy resolution) {
    bool ret = VisionNativeMethods.CSharp_ICaptureParameterPanoramaResolutionProxy_isSupported(swigCPtr, (int)resolution);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual PanoramaResolutionProxy getResolution() {
    // The cast does not check that the native int is a defined PanoramaResolutionProxy member.
    PanoramaResolutionProxy ret = (PanoramaResolutionProxy)VisionNativeMethods.CSharp_ICaptureParameterPanoramaResolutionProxy_getResolution(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual void setResolution(PanoramaResolutionProxy resolution) {
    VisionNativeMethods.CSharp_ICaptureParameterPanoramaResolutionProxy_setResolution(swigCPtr, (int)resolution);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

}

}
