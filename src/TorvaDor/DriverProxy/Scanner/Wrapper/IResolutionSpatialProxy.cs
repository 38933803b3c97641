/*
 * Wraps the spatial scan resolution of a native object: a point interval in meters, with
 * native-supplied minimum and maximum bounds. Each call passes the stored handle to ScannerNative,
 * then throws any exception pending in ScannerNative.PendingExceptionStore, so no value is
 * returned after a failed call. The base IScanResolutionProxy keeps the upcast pointer, and
 * Dispose deletes the native object only when this proxy owns it.
 */
using System;
using System.Runtime.InteropServices;
using ProductInfo;

namespace TorvaDor.DriverProxy.Scanner.Wrapper
{
    public class IResolutionSpatialProxy : IScanResolutionProxy
    {
        /// <summary>
        /// Raw pointer for spatial calls; zero after Dispose.
        /// </summary>
        private HandleRef hwSpatial;

        /// <summary>
        /// Base gets the upcast pointer; cPtr is kept for this class's calls.
        /// </summary>
        internal IResolutionSpatialProxy(IntPtr cPtr, bool cMemoryOwn) : base(ScannerNative.CSharp_IResolutionSpatialProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            hwSpatial = new HandleRef(this, cPtr);
        }

        
        internal static HandleRef GetCPtr(IResolutionSpatialProxy obj)
        {
            if (obj != null)
            {
                return obj.hwSpatial;
            }

            else
            {
                return new HandleRef(null, System.IntPtr.Zero);
            }
        }

        ~IResolutionSpatialProxy()
        {
            Dispose();
        }

        public override void Dispose()
        {
            lock(this)
            {
                // Skips the delete when the proxy has already been disposed.
                if (hwSpatial.Handle != System.IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        // Ownership is cleared before the delete call, so the native object is
                        // freed at most once.
                        swigCMemOwn = false;
                        ScannerNative.CSharp_delete_IResolutionSpatialProxy(hwSpatial);
                    }
                    hwSpatial = new HandleRef(null, System.IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
                base.Dispose();
            }
        }
        public override bool Equals(System.Object obj) 
        {
            bool equal = false;
            if (obj is IResolutionSpatialProxy)
            {
                // Equal only when both wrap the same native address.
                equal = ((IResolutionSpatialProxy)obj).hwSpatial.Handle.ToInt64() == hwSpatial.Handle.ToInt64();
            }
            return equal;
        }
        public override int GetHashCode()
        {
            return (int)(hwSpatial.Handle.ToInt64());
        }

        public virtual double getIntervalInMeter() {
    // Reads the interval in meters as a plain double.
    double ret = ScannerNative.CSharp_IResolutionSpatialProxy_getIntervalInMeter(hwSpatial);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setIntervalInMeter(double intervalInMeter) {
    // No range check here; a value outside the native min and max bounds is handled natively and
    // reported through the pending-exception check.
    ScannerNative.CSharp_IResolutionSpatialProxy_setIntervalInMeter(hwSpatial, intervalInMeter);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual double getResolutionMin() {
    // Read-only bound; this class offers no setter for either limit.
    double ret = ScannerNative.CSharp_IResolutionSpatialProxy_getResolutionMin(hwSpatial);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual double getResolutionMax() {
    double ret = ScannerNative.CSharp_IResolutionSpatialProxy_getResolutionMax(hwSpatial);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }
    }

}
