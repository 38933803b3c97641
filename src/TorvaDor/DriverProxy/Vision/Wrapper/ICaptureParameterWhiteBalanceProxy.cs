namespace TorvaDor.DriverProxy.Vision.Wrapper
{
    using System;
    using System.Runtime.InteropServices;
    using CaptureParameters;
    /// <filedescription>
    /// Contains the <see cref="ICaptureParameterWhiteBalanceProxy" /> class.
    /// </filedescription>
    /// <summary>
    /// Used to control the vision collector's white balance.
    /// </summary>
    public class ICaptureParameterWhiteBalanceProxy : IDisposable {
      /// <summary>
      /// This class stands alone: it implements IDisposable itself and does not derive from
      /// ICaptureParameterProxy, so ICaptureParameterVector cannot hold it.
      /// </summary>
      private HandleRef swigCPtr;
      /// <summary>
      /// True if this instance owns the underlying unmanaged memory resources; otherwise, false.
      /// </summary>
      protected bool swigCMemOwn;

      /// <summary>
      /// There is no upcast and no base, so this single pointer serves every call and the delete.
      /// </summary>
      public ICaptureParameterWhiteBalanceProxy(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
      }

      public static HandleRef getCPtr(ICaptureParameterWhiteBalanceProxy obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      ~ICaptureParameterWhiteBalanceProxy() {
        Dispose();
      }

      /// <summary>
      /// Cleanup memory use by the ICaptureParameter. 
      /// </summary>
      public virtual void Dispose() {
        // Ownership is cleared before the delete and the handle zeroed after, so repeat calls and
        // the finalizer do nothing more. No base Dispose exists to chain to.
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              VisionNativeMethods.CSharp_delete_ICaptureParameterWhiteBalanceProxy(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          GC.SuppressFinalize(this);
        }
      }

      /// <summary>
      /// Determines whether the specified object is equal to the current CaptureParameter object.
      /// </summary>
      /// <param name="obj">The object to compare with the current CaptureParameter object.</param>
      /// <returns>true is the specified object is equal to the current CaptureParameter object; otherwise false.</returns>
      public override bool Equals(object obj) {
        bool equals = false;
        if (obj is ICaptureParameterWhiteBalanceProxy) {
          // Equality is by native pointer. Disposed instances both hold zero and compare equal.
          equals = (((ICaptureParameterWhiteBalanceProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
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
        // Keeps only the low 32 bits of the handle, so unrelated objects can collide.
        return (int)swigCPtr.Handle.ToInt64();
      }

    /// <summary>
    /// Gets the supported white balance configurations that can be used by the vision collector.
    /// </summary>
    /// <exception cref="Brimeto.GeneralException">Failed to get the supported white balance configurations.</exception>
    /// <returns>The supported white balance configurations that can be used by the vision collector.</returns>
    public virtual WhiteBalanceTypeVector listSupportedWhiteBalanceTypes() {
      // The returned vector owns its native memory, so the caller should Dispose it.
      WhiteBalanceTypeVector ret = new WhiteBalanceTypeVector(VisionNativeMethods.CSharp_ICaptureParameterWhiteBalanceProxy_listSupportedWhiteBalanceTypes(swigCPtr), true);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }

    /// <summary>
    /// Checks to see if the provided WhiteBalanceType is supported.
    /// </summary>
    /// <param name="whiteBalanceType">The WhiteBalanceType to check against the list of supported WhiteBalanceTypes.</param>
    /// <exception cref="Brimeto.GeneralException">Failed to query the WhiteBalanceType for support.</exception>
    /// <returns>True if the provided WhiteBalanceType is supported; otherwise false.</returns>
    public virtual bool isSupported(WhiteBalanceTypeProxy whiteBalanceType) {
      // The enum is passed as its integer value, so WhiteBalanceTypeProxy numbering has to match
      // the native side.
      bool ret = VisionNativeMethods.CSharp_ICaptureParameterWhiteBalanceProxy_isSupported(swigCPtr, (int)whiteBalanceType);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }

    /// <summary>
    /// Gets the white balance that the vision collector is currently using.
    /// </summary>
    /// <exception cref="Brimeto.GeneralException">Failed to get the WhiteBalanceType.</exception>
    /// <returns>The whiteBalance that the vision collector is currently using.</returns>
    public virtual WhiteBalanceTypeProxy getWhiteBalanceType() {
      // Any int the native side returns casts to the enum without error, even one with no named
      // member.
      WhiteBalanceTypeProxy ret = (WhiteBalanceTypeProxy)VisionNativeMethods.CSharp_ICaptureParameterWhiteBalanceProxy_getWhiteBalanceType(swigCPtr);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
      return ret;
    }

    /// <summary>
    /// Sets the white balance that will be used by the vision collector when capturing images.
    /// </summary>
    /// <param name="whiteBalanceType">The white balance that will be used by the vision collector when capturing images.</param>
    /// <exception cref="Brimeto.GeneralException">Failed to set the WhiteBalanceType.</exception>
    /// <exception cref="Brimeto.IllegalArgumentException">Raised if the supplied whiteBalance is not supported by this driver.</exception>
    public virtual void setWhiteBalanceType(WhiteBalanceTypeProxy whiteBalanceType) {
      // An unsupported type is rejected through the pending-exception check. isSupported lets
      // callers test first.
      VisionNativeMethods.CSharp_ICaptureParameterWhiteBalanceProxy_setWhiteBalanceType(swigCPtr, (int)whiteBalanceType);
      if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    }
    }
}
