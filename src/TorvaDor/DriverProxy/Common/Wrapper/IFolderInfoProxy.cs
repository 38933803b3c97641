/*
 * Wraps a native folder-info object as a subclass of IFileInfoProxy, adding queries for a project
 * identifier, scan numbering, the project image and the files inside the folder. Each call
 * forwards this proxy's pointer to native code and rethrows any exception native code left
 * pending. Vector results are returned as owning wrappers. getAsFolderInfo converts a file-info
 * proxy into a non-owning folder view, or null when native code returns no folder.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System.Runtime.InteropServices;

public class IFolderInfoProxy : IFileInfoProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast file-info pointer; this class keeps the folder pointer for its
  /// own calls.
  /// </summary>
  public IFolderInfoProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IFolderInfoProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFolderInfoProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
  ~IFolderInfoProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes the folder object only when owned, then lets the base dispose its pointer.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IFolderInfoProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFolderInfoProxy)
      equal = (((IFolderInfoProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual string GetProjectUuid() {
    string ret = TorvaDorCommonPINVOKE.IFolderInfoProxy_GetProjectUuid(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int GetNextProjectScanID() {
    int ret = TorvaDorCommonPINVOKE.IFolderInfoProxy_GetNextProjectScanID(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the image size in bytes as an int, independent of any buffer passed to ProjectImage.
  /// </summary>
  public virtual int ProjectImageSize() {
    int ret = TorvaDorCommonPINVOKE.IFolderInfoProxy_ProjectImageSize(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Copies the project image into data and returns the number of bytes the native side wrote.
  /// </summary>
  public virtual int ProjectImage(byte[] data) {
    // Pinning lets native code write straight into the managed array without it being moved during
    // the call.
    GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
    int ret;
    try {
      TorvaDorCommonPINVOKE.ArrayAndSizeBundle bundle;
      bundle._array = pinned.AddrOfPinnedObject();
      // Native code learns the capacity only from this length; for a 4096-byte array it receives
      // 4096.
      bundle._size = (nuint)data.Length;
      ret = TorvaDorCommonPINVOKE.IFolderInfoProxy_ProjectImage(swigCPtr, bundle);
    } finally {
      // The pin is released even if the native call throws, before any pending native exception is
      // rethrown.
      pinned.Free();
    }
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual VectorString GetFilesInside() {
    // The wrapper is created as owner, so disposing it frees the native vector.
    VectorString ret = new VectorString(TorvaDorCommonPINVOKE.IFolderInfoProxy_GetFilesInside(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual VectorString GetFilesInsideBase64() {
    // Same ownership as GetFilesInside; the returned strings come from a separate native call.
    VectorString ret = new VectorString(TorvaDorCommonPINVOKE.IFolderInfoProxy_GetFilesInsideBase64(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IFolderInfoProxy getAsFolderInfo(IFileInfoProxy iFileInfo) {
    // A null iFileInfo is passed as a zero pointer.
    global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IFolderInfoProxy_getAsFolderInfo(IFileInfoProxy.getCPtr(iFileInfo));
    // The result does not own the native object, so disposing it never deletes it; it refers to
    // the object already behind iFileInfo.
    IFolderInfoProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IFolderInfoProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
