/*
 * Wraps the speed-based resolution of a native object. The caller sets a vertical speed and a
 * frequency, and the native side reports the allowed minimum and maximum for each. Every accessor
 * forwards the stored handle to ScannerNative and then throws any exception pending in
 * ScannerNative.PendingExceptionStore. Values are plain doubles copied across the boundary, so
 * nothing returned needs disposal. The proxy's own lifetime follows the shared pattern: upcast
 * pointer in the base, raw pointer here, delete on Dispose only when owned.
 */
using System;
using System.Runtime.InteropServices;
using ProductInfo;

namespace TorvaDor.DriverProxy.Scanner.Wrapper
{
    public class IResolutionSpeedProxy : IScanResolutionProxy
    {
        /// <summary>
        /// Raw pointer for speed calls; zero once disposed.
        /// </summary>
        private HandleRef hwSpeed;

        /// <summary>
        /// Base gets the upcast pointer, and cPtr stays here; cMemoryOwn decides whether Dispose
        /// deletes.
        /// </summary>
        internal IResolutionSpeedProxy(IntPtr cPtr, bool cMemoryOwn) : base(ScannerNative.CSharp_IResolutionSpeedProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            hwSpeed = new HandleRef(this, cPtr);
        }

        
        internal static HandleRef GetCPtr(IResolutionSpeedProxy obj)
        {
            if (obj != null)
            {
                return obj.hwSpeed;
            }

            else
            {
                return new HandleRef(null, System.IntPtr.Zero);
            }
        }

        ~IResolutionSpeedProxy()
        {
            Dispose();
        }

        public override void Dispose()
        {
            lock(this)
            {
                // A zero handle means Dispose already ran, so only base.Dispose runs again.
                if (hwSpeed.Handle != System.IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        // Clearing ownership before deleting prevents a second delete.
                        swigCMemOwn = false;
                        ScannerNative.CSharp_delete_IResolutionSpeedProxy(hwSpeed);
                    }
                    hwSpeed = new HandleRef(null, System.IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
                base.Dispose();
            }
        }
        public override bool Equals(System.Object obj) 
        {
            bool equal = false;
            if (obj is IResolutionSpeedProxy)
            {
                // Address equality: two proxies over one native object are equal.
                equal = ((IResolutionSpeedProxy)obj).hwSpeed.Handle.ToInt64() == hwSpeed.Handle.ToInt64();
            }
            return equal;
        }
        public override int GetHashCode()
        {
            return (int)(hwSpeed.Handle.ToInt64());
        }

        public virtual double getVerticalSpeed() {
    // The current vertical speed as reported natively.
    double ret = ScannerNative.CSharp_IResolutionSpeedProxy_getVerticalSpeed(hwSpeed);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setVerticalSpeed(double speed) {
    // Speed and frequency are set by separate calls; any link between them is kept natively, not
    // here.
    ScannerNative.CSharp_IResolutionSpeedProxy_setVerticalSpeed(hwSpeed, speed);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual double getVerticalSpeedMin() {
    // The minimum and maximum bounds are read-only and come straight from the native object.
    double ret = ScannerNative.CSharp_IResolutionSpeedProxy_getVerticalSpeedMin(hwSpeed);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual double getVerticalSpeedMax() {
    double ret = ScannerNative.CSharp_IResolutionSpeedProxy_getVerticalSpeedMax(hwSpeed);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual double getFrequency() {
    // The current frequency as reported natively.
    double ret = ScannerNative.CSharp_IResolutionSpeedProxy_getFrequency(hwSpeed);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setFrequency(double frequency) {
    // The value is passed through unchecked; range errors surface as pending exceptions.
    ScannerNative.CSharp_IResolutionSpeedProxy_setFrequency(hwSpeed, frequency);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual double getFrequencyMin() {
    double ret = ScannerNative.CSharp_IResolutionSpeedProxy_getFrequencyMin(hwSpeed);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual double getFrequencyMax() {
    double ret = ScannerNative.CSharp_IResolutionSpeedProxy_getFrequencyMax(hwSpeed);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

    }

}
