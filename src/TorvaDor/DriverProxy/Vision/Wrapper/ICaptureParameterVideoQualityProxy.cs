namespace TorvaDor.DriverProxy.Vision.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using CaptureParameters;
    /// <filedescription>
    /// Contains the <see cref="ICaptureParameterVideoQualityProxy" /> class.
    /// </filedescription>
    /// <summary>
    /// Used to control the vision collector's video quality.
    /// </summary>
    public class ICaptureParameterVideoQualityProxy : ICaptureParameterProxy {
      /// <summary>
      /// Derived pointer used by the quality calls. The base holds the upcast one.
      /// </summary>
      private HandleRef swigCPtr;

      /// <summary>
      /// This class derives directly from ICaptureParameterProxy, while the zoom and resolution
      /// proxies go through IVideoCaptureParameterProxy. The base gets the SWIGUpcast pointer.
      /// </summary>
      public ICaptureParameterVideoQualityProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICaptureParameterVideoQualityProxy_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new HandleRef(this, cPtr);
      }

      public static HandleRef getCPtr(ICaptureParameterVideoQualityProxy obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      ~ICaptureParameterVideoQualityProxy() {
        Dispose();
      }

      /// <summary>
      /// Cleanup memory use by the ICaptureParameterVideoQuality. 
      /// </summary>
      public override void Dispose() {
        // Clearing the inherited flag before the delete keeps base.Dispose() from deleting the
        // same object a second time.
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              VisionNativeMethods.CSharp_delete_ICaptureParameterVideoQualityProxy(swigCPtr);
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
        if (obj is ICaptureParameterVideoQualityProxy) {
          // Compares derived pointers. Wrappers over one native object are equal, and so are two
          // disposed ones.
          equals = (((ICaptureParameterVideoQualityProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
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
        // Only the low 32 bits of the handle are kept, so equal hashes do not imply Equals.
        return (int)swigCPtr.Handle.ToInt64();
      }

    /// <summary>
    /// Gets the video quality.
    /// </summary>
    /// <exception cref="Brimeto.GeneralException">Failed to get the video quality.</exception>
    /// <returns>The video quality.</returns>
    public virtual double getVideoQuality() {
      double ret = VisionNativeMethods.CSharp_ICaptureParameterVideoQualityProxy_getVideoQuality(swigCPtr);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }

    /// <summary>
    /// Sets the video quality.
    /// </summary>
    /// <param name="quality">The video quality.</param>
    /// <exception cref="Brimeto.GeneralException">Failed to set the video quality.</exception>
    public virtual void setVideoQuality(double quality) {
      VisionNativeMethods.CSharp_ICaptureParameterVideoQualityProxy_setVideoQuality(swigCPtr, quality);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    }
    }
}
