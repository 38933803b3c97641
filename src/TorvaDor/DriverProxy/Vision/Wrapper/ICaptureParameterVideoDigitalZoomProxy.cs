namespace TorvaDor.DriverProxy.Vision.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using CaptureParameters;
    /// <filedescription>
    /// Contains the <see cref="ICaptureParameterVideoDigitalZoomProxy" /> class.
    /// </filedescription>
    /// <summary>
    /// Used to control the vision collector's video digital zoom.
    /// </summary>
    public class ICaptureParameterVideoDigitalZoomProxy : IVideoCaptureParameterProxy {
      /// <summary>
      /// Derived pointer, kept apart from the upcast pointer held by the base. The zoom calls below
      /// use this one.
      /// </summary>
      private HandleRef swigCPtr;

      /// <summary>
      /// The base gets the pointer converted by SWIGUpcast, which can differ from cPtr. Both refer
      /// to one native object, and ownership is recorded once, in the inherited flag.
      /// </summary>
      public ICaptureParameterVideoDigitalZoomProxy(IntPtr cPtr, bool cMemoryOwn) : base(VisionNativeMethods.CSharp_ICaptureParameterVideoDigitalZoomProxy_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new HandleRef(this, cPtr);
      }

      public static HandleRef getCPtr(ICaptureParameterVideoDigitalZoomProxy obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      ~ICaptureParameterVideoDigitalZoomProxy() {
        Dispose();
      }

      /// <summary>
      /// Cleanup memory use by the ICaptureParameterVideoDigitalZoom. 
      /// </summary>
      public override void Dispose() {
        // swigCMemOwn is the inherited field. Clearing it before the delete means base.Dispose()
        // finds it false and does not delete again through the upcast pointer.
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              VisionNativeMethods.CSharp_delete_ICaptureParameterVideoDigitalZoomProxy(swigCPtr);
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
        if (obj is ICaptureParameterVideoDigitalZoomProxy) {
          // Equality is by derived native pointer, so two wrappers over one native object are
          // equal. Disposed instances both hold zero and also compare equal.
          equals = (((ICaptureParameterVideoDigitalZoomProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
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
        // The cast keeps the low 32 bits of a 64-bit handle, so distinct objects can share a hash
        // code. Equals still tells them apart.
        return (int)swigCPtr.Handle.ToInt64();
      }

    /// <summary>
    /// Gets the total number of zoom steps supported.
    /// </summary>
    /// <exception cref="Brimeto.GeneralException">Failed to get the total number of zoom steps supported.</exception>
    /// <returns>The total number of zoom steps supported.</returns>
    public virtual int getNumberOfSteps() {
      int ret = VisionNativeMethods.CSharp_ICaptureParameterVideoDigitalZoomProxy_getNumberOfSteps(swigCPtr);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }

    /// <summary>
    /// Gets the zoom step value.
    /// </summary>
    /// <exception cref="Brimeto.GeneralException">Failed to get the zoom step value.</exception>
    /// <returns>Returns the zoom step value.</returns>
    public virtual int getZoomStep() {
      int ret = VisionNativeMethods.CSharp_ICaptureParameterVideoDigitalZoomProxy_getZoomStep(swigCPtr);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }

    /// <summary>
    /// Sets the zoom step value.
    /// </summary>
    /// <param name="step">The zoom step value.</param>
    /// <exception cref="Brimeto.GeneralException">Failed to set the zoom step value.</exception>
    public virtual void setZoomStep(int step) {
      VisionNativeMethods.CSharp_ICaptureParameterVideoDigitalZoomProxy_setZoomStep(swigCPtr, step);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    }

    /// <summary>
    /// Gets the magnification used in the captured image.
    /// </summary>
    /// <param name="zoomStep">The zoom step value.</param>
    /// <exception cref="Brimeto.GeneralException">Failed to get the magnification used in the captured image.</exception>
    /// <returns>The magnification used in the captured image.</returns>
    public virtual double getMagnification(int zoomStep) {
      // Returns the magnification for the step passed in, not for the current one. Pass
      // getZoomStep() to get the current value.
      double ret = VisionNativeMethods.CSharp_ICaptureParameterVideoDigitalZoomProxy_getMagnification(swigCPtr, zoomStep);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }
    }
}
