using System;
using System.Collections.Generic;

namespace TorvaDor.DriverProxy.Common.Wrapper {
  
  /// <summary>
  /// <para>@Proxy implementation for @SWIG_LANGUAGE "C#"</para>
  /// </summary>
  public class FileListContainerProxy : IDisposable {
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;

    /// <summary>
    /// When cMemoryOwn is true this wrapper deletes the native list on Dispose; pass false for a
    /// list another object still owns.
    /// </summary>
    public FileListContainerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public static System.Runtime.InteropServices.HandleRef getCPtr(FileListContainerProxy obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~FileListContainerProxy() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          // The flag is cleared before the delete so a second Dispose, or the finalizer after
          // Dispose, never frees the same list twice.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            TorvaDorCommonPINVOKE.delete_FileListContainerProxy(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
      }
    }

    /// <exclude/>
    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is FileListContainerProxy)
        equal = (((FileListContainerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      return equal;
    }

    /// <exclude/>
    public override int GetHashCode() {
      // On a 64-bit process the pointer is truncated to its low 32 bits; equal handles still give
      // equal hash codes.
      return (int)this.swigCPtr.Handle.ToInt64();
    }

/// <summary>
  /// <para>@INHERITDOC</para>
  /// </summary>
    public FileListContainerProxy() : this(TorvaDorCommonPINVOKE.new_FileListContainerProxy__SWIG_0(), true) {
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    }

/// <summary>
  /// <para>@INHERITDOC @PARAM(other) List to copy from</para>
  /// </summary>
    public FileListContainerProxy(FileListContainerProxy other) : this(TorvaDorCommonPINVOKE.new_FileListContainerProxy__SWIG_1(FileListContainerProxy.getCPtr(other)), true) {
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    }

/// <summary>
  /// <para>@INHERITDOC @PARAM(value) the wrapper object containing the list element. This shared pointer gets storeed in the
  /// list</para>
  /// </summary>
    public void add(IFileInfoProxy value) {
      TorvaDorCommonPINVOKE.FileListContainerProxy_add(swigCPtr, IFileInfoProxy.getCPtr(value));
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    }

/// <summary>
  /// <para>@INHERITDOC @PARAM(index) index in list. Only index values between 0 and size-1 are valid</para>
  /// </summary>
    public IFileInfoProxy at(uint index) {
      // The returned wrapper does not own the element, so it must not outlive this list or a
      // clear() that removes the element.
      IFileInfoProxy ret = new IFileInfoProxy(TorvaDorCommonPINVOKE.FileListContainerProxy_at(swigCPtr, index), false);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

/// <summary>
  /// <para>@INHERITDOC</para>
  /// </summary>
    public uint size() {
      uint ret = TorvaDorCommonPINVOKE.FileListContainerProxy_size(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

/// <summary>
  /// <para>@INHERITDOC @PARAM(filePath) File</para>
  /// <para>@RETURN true if a file the path was found</para>
  /// </summary>
    public bool hasFolder(string filePath) {
      bool ret = TorvaDorCommonPINVOKE.FileListContainerProxy_hasFolder(swigCPtr, filePath);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

/// <summary>
  /// <para>@INHERITDOC @PARAM(filePath) File name with directories and extension</para>
  /// <para>@RETURN pointer to a IFolderInfoProxy object. nullptr if the file does not exist.</para>
  /// </summary>
    public IFolderInfoProxy getFolder(string filePath) {
      // The wrapper is created only when the native side finds a folder; otherwise the result is
      // null.
      global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.FileListContainerProxy_getFolder(swigCPtr, filePath);
      IFolderInfoProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IFolderInfoProxy(cPtr, false);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

/// <summary>
  /// <para>@INHERITDOC</para>
  /// </summary>
    public void clear() {
      // Element wrappers obtained earlier from at() or getFolder() do not own their objects and
      // may refer to removed elements after this.
      TorvaDorCommonPINVOKE.FileListContainerProxy_clear(swigCPtr);
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
