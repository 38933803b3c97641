/*
 * Wraps one native file-system information object behind a handle and exposes its permission, free
 * space and total size through P/Invoke getters and setters. The parameterless constructor
 * allocates the native object and owns it, while the pointer constructor can wrap an object owned
 * elsewhere. Every native call is followed by a check of the pending-exception slot, so native
 * errors surface as managed exceptions.
 */
using System;

namespace TorvaDor.DriverProxy.Common.Wrapper {
  
  /// <summary>
  /// <para>@Proxy implementation for @SWIG_LANGUAGE "C#"</para>
  /// </summary>
  public class FileSystemInformationProxy : IDisposable {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// When true, Dispose deletes the native object; when false, another owner frees it and this
    /// wrapper only forgets the pointer.
    /// </summary>
    protected bool swigCMemOwn;

    public FileSystemInformationProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static System.Runtime.InteropServices.HandleRef getCPtr(FileSystemInformationProxy obj) {
      // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
      // throwing here.
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~FileSystemInformationProxy() {
      Dispose();
    }

    public virtual void Dispose() {
      // The lock serialises explicit and finalizer-driven Dispose; the ownership flag is cleared
      // before delete, so the native object is freed at most once.
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            TorvaDorCommonPINVOKE.delete_FileSystemInformationProxy(swigCPtr);
          }
          // A zero handle makes any later Dispose skip the whole block.
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
      }
    }

    /// <exclude/>
    public override bool Equals(object obj) {
      // Two wrappers are equal when they point at the same native object, whoever owns it.
      bool equal = false;
      if (obj is FileSystemInformationProxy)
        equal = (((FileSystemInformationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      return equal;
    }

    /// <exclude/>
    public override int GetHashCode() {
      // The 64-bit handle is truncated to int, so equal handles always give equal hashes.
      return (int)this.swigCPtr.Handle.ToInt64();
    }

/// <summary>
  /// <para>@INHERITDOC</para>
  /// </summary>
    public FileSystemInformationProxy() : this(TorvaDorCommonPINVOKE.new_FileSystemInformationProxy(), true) {
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    }

/// <summary>
  /// <para>Properties.</para>
  /// </summary>
    public FileSystemPermissionProxy getPermission() {
      // The native int is cast to the enum without a range check.
      int ret = TorvaDorCommonPINVOKE.FileSystemInformationProxy_getPermission(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return (FileSystemPermissionProxy)ret;
    }

    public void setPermission(FileSystemPermissionProxy value) {
      TorvaDorCommonPINVOKE.FileSystemInformationProxy_setPermission(swigCPtr, (int)value);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    }

    public ulong getAvailableFreeSpace() {
      // Byte counts pass through unchanged as unsigned 64-bit values.
      ulong ret = TorvaDorCommonPINVOKE.FileSystemInformationProxy_getAvailableFreeSpace(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setAvailableFreeSpace(ulong value) {
      TorvaDorCommonPINVOKE.FileSystemInformationProxy_setAvailableFreeSpace(swigCPtr, value);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    }

    public ulong getTotalSize() {
      ulong ret = TorvaDorCommonPINVOKE.FileSystemInformationProxy_getTotalSize(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setTotalSize(ulong value) {
      TorvaDorCommonPINVOKE.FileSystemInformationProxy_setTotalSize(swigCPtr, value);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
