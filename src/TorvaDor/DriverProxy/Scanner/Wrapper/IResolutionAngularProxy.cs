/*
 * Exposes the angular scan-resolution settings of a native object. The interval and its minimum
 * and maximum bounds travel as SphericalAnglesProxy values. Each getter wraps the returned native
 * pointer in a new, owning SphericalAnglesProxy, so the caller holds an independent object that
 * frees itself. The setter passes the argument's handle. Errors come back through
 * ScannerNative.PendingExceptionStore and are thrown after each call. Construction, equality and
 * disposal follow the same handle-and-ownership pattern as the other IScanResolutionProxy
 * subclasses.
 */
using System;
using System.Runtime.InteropServices;
using ProductInfo;
using TorvaDor.DriverProxy.Common.Wrapper;

namespace TorvaDor.DriverProxy.Scanner.Wrapper
{
    public class IResolutionAngularProxy : IScanResolutionProxy
    {
        /// <summary>
        /// Raw pointer for angular calls; becomes a zero handle after Dispose.
        /// </summary>
        private HandleRef hwAngular;

        /// <summary>
        /// The base IScanResolutionProxy gets the upcast pointer, and this class keeps cPtr for its
        /// own native calls.
        /// </summary>
        internal IResolutionAngularProxy(IntPtr cPtr, bool cMemoryOwn) : base(ScannerNative.CSharp_IResolutionAngularProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            hwAngular = new HandleRef(this, cPtr);
        }

        
        /// <summary>
        /// Null maps to a zero handle, matching the other proxies' GetCPtr.
        /// </summary>
        internal static HandleRef GetCPtr(IResolutionAngularProxy obj)
        {
            if (obj != null)
            {
                return obj.hwAngular;
            }

            else
            {
                return new HandleRef(null, System.IntPtr.Zero);
            }
        }

        /// <summary>
        /// Frees an owned native object if the caller never disposed the proxy.
        /// </summary>
        ~IResolutionAngularProxy()
        {
            Dispose();
        }

        public override void Dispose()
        {
            lock(this)
            {
                if (hwAngular.Handle != System.IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        // Ownership is dropped before the delete, so the object is deleted at most
                        // once.
                        swigCMemOwn = false;
                        ScannerNative.CSharp_delete_IResolutionAngularProxy(hwAngular);
                    }
                    hwAngular = new HandleRef(null, System.IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
                // Lets the base release the upcast handle on every Dispose call.
                base.Dispose();
            }
        }
        public override bool Equals(System.Object obj) 
        {
            bool equal = false;
            if (obj is IResolutionAngularProxy)
            {
                // Equal when both proxies point at the same native address.
                equal = ((IResolutionAngularProxy)obj).hwAngular.Handle.ToInt64() == hwAngular.Handle.ToInt64();
            }
            return equal;
        }
        public override int GetHashCode()
        {
            // Low 32 bits of the address; consistent with Equals.
            return (int)(hwAngular.Handle.ToInt64());
        }

        public virtual SphericalAnglesProxy getIntervalInRadian() {
    // The returned SphericalAnglesProxy owns its native object and frees it on its own Dispose;
    // changing it does not touch this resolution unless it is passed back to setIntervalInRadian.
    SphericalAnglesProxy ret = new SphericalAnglesProxy(ScannerNative.CSharp_IResolutionAngularProxy_getIntervalInRadian(hwAngular), true);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setIntervalInRadian(SphericalAnglesProxy intervalInRadian) {
    // SphericalAnglesProxy exposes its handle through getCPtr, with a lowercase g, unlike GetCPtr
    // on the classes in this namespace.
    ScannerNative.CSharp_IResolutionAngularProxy_setIntervalInRadian(hwAngular, SphericalAnglesProxy.getCPtr(intervalInRadian));
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  /// <summary>
  /// Min and max are read-only here; there is no setter for either bound.
  /// </summary>
  public virtual SphericalAnglesProxy getResolutionMin() {
    SphericalAnglesProxy ret = new SphericalAnglesProxy(ScannerNative.CSharp_IResolutionAngularProxy_getResolutionMin(hwAngular), true);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual SphericalAnglesProxy getResolutionMax() {
    SphericalAnglesProxy ret = new SphericalAnglesProxy(ScannerNative.CSharp_IResolutionAngularProxy_getResolutionMax(hwAngular), true);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }
    }

}
