namespace TorvaDor.DriverProxy.Vision.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using CaptureParameters;
    /// <filedescription>
    /// Contains the <see cref="ICaptureParameterVideoResolutionProxy" /> class.
    /// </filedescription>
    /// <summary>
    /// Used to control the vision collector's video resolution.
    /// </summary>
    public class ICaptureParameterVideoResolutionProxy : IVideoCaptureParameterProxy {
      /// <summary>
      /// Derived pointer for the resolution calls. The base keeps the upcast pointer.
      /// </summary>
      private HandleRef swigCPtr;

      /// <summary>
      /// The base receives the SWIGUpcast result, which can differ from cPtr. Ownership is recorded
      /// in the inherited flag.
      /// </summary>
      public ICaptureParameterVideoResolutionProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICaptureParameterVideoResolutionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new HandleRef(this, cPtr);
      }

      public static HandleRef getCPtr(ICaptureParameterVideoResolutionProxy obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      ~ICaptureParameterVideoResolutionProxy() {
        Dispose();
      }

      /// <summary>
      /// Cleanup memory use by the ICaptureParameterVideoResolution. 
      /// </summary>
      public override void Dispose() {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            // The inherited flag is cleared before the delete, so base.Dispose() below finds it
            // false and does not delete again.
            if (swigCMemOwn) {
              swigCMemOwn = false;
              VisionNativeMethods.CSharp_delete_ICaptureParameterVideoResolutionProxy(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          GC.SuppressFinalize(this);
          base.Dispose();
        }
      }

      /// <summary>
      /// Determines whether the specified object is equal to the current CaptureParameter object.
      /// </summary>
      /// <param name="obj">The object to compare with the current CaptureParameter object.</param>
      /// <returns>true is the specified object is equal to the current CaptureParameter object; otherwise false.</returns>
      public override bool Equals(object obj) {
        bool equals = false;
        if (obj is ICaptureParameterVideoResolutionProxy) {
          // Pointer equality: wrappers over one native object compare equal, and so do disposed
          // instances, whose handles are zero.
          equals = (((ICaptureParameterVideoResolutionProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
        }
        return equals;
      }

      /// <summary>
      /// Returns the hashcode for this CaptureParameter, this function suitable for inserting the CaptureParameter into the C# 
      /// Hashing containers defined in the System.Collections namespace.
      /// </summary>
      /// <returns>integer hashcode for this CaptureParameter</returns>
      /// <seealso cref="System.Collections.Hashtable"/>
      /// <seealso cref="System.Collections.Generic.List{T}"/>
      /// <seealso cref="System.Collections.Generic.Dictionary{T, S}"/>
      public override int GetHashCode() {
        return (int)swigCPtr.Handle.ToInt64();
      }

    /// <summary>
    /// Gets the supported resolutions. These are resolutions that the CaptureParameter allows as an option.
    /// </summary>
    /// <exception cref="Brimeto.GeneralException">Failed to get the supported resolutions.</exception>
    /// <returns>Describes the supported resolutions.</returns>
    public virtual ResolutionVector listSupportedResolutions() {
      // The returned vector owns its native memory, so the caller should Dispose it.
      ResolutionVector ret = new ResolutionVector(VisionNativeMethods.CSharp_ICaptureParameterVideoResolutionProxy_listSupportedResolutions(swigCPtr), true);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }

    /// <summary>
    /// Checks to see if the provided resolution is supported.
    /// </summary>
    /// <param name="videoResolution">The resolution to check against the list of supported resolutions.</param>
    /// <exception cref="Brimeto.GeneralException">Failed to query the resolution for support.</exception>
    /// <returns>True if the provided resolution is supported; otherwise false.</returns>
    public virtual bool isSupported(ResolutionProxy videoResolution) {
      // The enum crosses as its integer value, so ResolutionProxy numbering has to agree with the
      // native side.
      bool ret = VisionNativeMethods.CSharp_ICaptureParameterVideoResolutionProxy_isSupported(swigCPtr, (int)videoResolution);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }

    /// <summary>
    /// Gets the resolution at which the vision collector is set.
    /// </summary>
    /// <exception cref="Brimeto.GeneralException">Failed to get the resolution.</exception>
    /// <returns>The resolution at which the vision collector is set.</returns>
    /// <see cref="setResolution"/>
    public virtual ResolutionProxy getResolution() {
      // Casting an int to an enum never fails in C#, so a native value with no named member comes
      // back unchanged.
      ResolutionProxy ret = (ResolutionProxy)VisionNativeMethods.CSharp_ICaptureParameterVideoResolutionProxy_getResolution(swigCPtr);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }

    /// <summary>
    /// Sets the resolution at which the vision collector will capture images.
    /// </summary>
    /// <param name="resolution">The resolution at which the vision collector will capture images.</param>
    /// <exception cref="Brimeto.GeneralException">Failed to set the resolution.</exception>
    /// <exception cref="Brimeto.IllegalArgumentException">Raised if resolution is not supported</exception>
    /// <see cref="getResolution"/>
    public virtual void setResolution(ResolutionProxy resolution) {
      // Rejection of an unsupported resolution arrives through the pending-exception check.
      // Calling isSupported first avoids the exception.
      VisionNativeMethods.CSharp_ICaptureParameterVideoResolutionProxy_setResolution(swigCPtr, (int)resolution);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    }
    }
}
