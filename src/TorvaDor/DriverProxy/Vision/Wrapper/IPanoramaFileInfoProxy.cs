/*
 * Wraps native panorama file information on top of the general file-info wrapper. The constructor
 * upcasts the native pointer for the base and keeps the original pointer for the panorama-specific
 * calls. Each getter passes that pointer to a native call and then rethrows any pending native
 * exception. GetThumbnailSize and GetThumbnail take the same id, the latter filling a
 * caller-supplied array. getAsPanoramaFileInfo converts a general file-info wrapper into this
 * type, or returns null when the native conversion yields no pointer.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using TorvaDor.DriverProxy.Common.Wrapper;
using System;
using System.Runtime.InteropServices;
using CaptureParameters;

public class IPanoramaFileInfoProxy : IFileInfoProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// Two pointers are kept: the base receives the upcast address and this class keeps cPtr. Both
  /// refer to the same native object, and ownership is recorded once, in the inherited flag.
  /// </summary>
  public IPanoramaFileInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_IPanoramaFileInfoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IPanoramaFileInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramaFileInfoProxy() {
  Dispose();
}

  /// <summary>
  /// Clears the inherited ownership flag before deleting through this class's own native
  /// destructor, so the flag is already false when base.Dispose runs afterwards.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          VisionNativeMethods.CSharp_delete_IPanoramaFileInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPanoramaFileInfoProxy)
      equal = (((IPanoramaFileInfoProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual int GetPanoramaId() {
    int ret = VisionNativeMethods.CSharp_IPanoramaFileInfoProxy_GetPanoramaId(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual int GetCorrespondingScanId() {
    int ret = VisionNativeMethods.CSharp_IPanoramaFileInfoProxy_GetCorrespondingScanId(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual int GetNumberOfCaptures() {
    int ret = VisionNativeMethods.CSharp_IPanoramaFileInfoProxy_GetNumberOfCaptures(swigCPtr);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual int GetThumbnailSize(int id) {
    int ret = VisionNativeMethods.CSharp_IPanoramaFileInfoProxy_GetThumbnailSize(swigCPtr, id);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The array is pinned while the native side copies the thumbnail into it; the result is the
  /// number of bytes copied.
  /// </summary>
  public virtual int GetThumbnail(byte[] buffer, int id) {
    // Pinning stops the garbage collector from moving the array while native code writes through
    // its address; the length passed is the full array length.
    GCHandle pinned = GCHandle.Alloc(buffer, GCHandleType.Pinned);
    int ret;
    try {
      ret = VisionNativeMethods.CSharp_IPanoramaFileInfoProxy_GetThumbnail(swigCPtr, new VisionNativeMethods.DataBuffer(pinned.AddrOfPinnedObject(), (uint)buffer.Length), id);
    } finally {
      // Freed in finally, so the pin is released even if the native call throws, and before the
      // pending-exception check below.
      pinned.Free();
    }
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public virtual ICaptureParameterVector GetPanoramaParameter() {
    // Built with ownership true, so the returned vector owns the native vector it wraps and the
    // caller is responsible for disposing it.
    ICaptureParameterVector ret = new ICaptureParameterVector(VisionNativeMethods.CSharp_IPanoramaFileInfoProxy_GetPanoramaParameter(swigCPtr), true);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

  public static IPanoramaFileInfoProxy getAsPanoramaFileInfo(IFileInfoProxy iFileInfo) {
    IntPtr cPtr = VisionNativeMethods.CSharp_IPanoramaFileInfoProxy_getAsPanoramaFileInfo(IFileInfoProxy.getCPtr(iFileInfo));
    // A zero pointer maps to null. Otherwise the result does not own the native object, so
    // disposing it never deletes that object; ownership stays with whatever owned iFileInfo.
    IPanoramaFileInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new IPanoramaFileInfoProxy(cPtr, false);
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    return ret;
  }

}

}
