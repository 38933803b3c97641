/*
 * Wraps a native internal-storage management object, the sibling of the external-storage proxy. It
 * forwards get and set calls for the instrument file folder and the next scan name, each in a
 * plain and a Base64 form, to ScannerNative using the stored handle. After each native call it
 * checks ScannerNative.PendingExceptionStore and throws any pending exception, so a failed call
 * never hands back a value. Lifetime follows the same pattern as the other proxies: the base holds
 * the upcast pointer, this class holds the raw one, and Dispose deletes the native object only
 * when ownership was granted at construction.
 */
using System;
using System.Runtime.InteropServices;
using ProductInfo;

namespace TorvaDor.DriverProxy.Scanner.Wrapper
{
    public class IManagementInternalStorageProxy : IScanManagementProxy
    {
        /// <summary>
        /// Raw native pointer for this class's calls, wrapped in HandleRef so the proxy cannot be
        /// collected during a call. It is zero once disposed.
        /// </summary>
        private HandleRef hwInternalStorage;

        /// <summary>
        /// Two views of one native object: the upcast pointer for IScanManagementProxy members and
        /// cPtr for the members here. Only when cMemoryOwn is true does Dispose delete it.
        /// </summary>
        internal IManagementInternalStorageProxy(IntPtr cPtr, bool cMemoryOwn) : base(ScannerNative.CSharp_IManagementInternalStorageProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            hwInternalStorage = new HandleRef(this, cPtr);
        }

        
        /// <summary>
        /// A null proxy maps to a zero handle, so callers can pass null to native code without a
        /// separate check.
        /// </summary>
        internal static HandleRef GetCPtr(IManagementInternalStorageProxy obj)
        {
            if (obj != null)
            {
                return obj.hwInternalStorage;
            }

            else
            {
                return new HandleRef(null, System.IntPtr.Zero);
            }
        }

        /// <summary>
        /// Frees an owned native object if the caller never called Dispose.
        /// </summary>
        ~IManagementInternalStorageProxy()
        {
            Dispose();
        }

        public override void Dispose()
        {
            // Locking serializes concurrent Dispose calls, including one from the finalizer
            // thread, so the ownership test and the delete cannot interleave.
            lock(this)
            {
                if (hwInternalStorage.Handle != System.IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        // Clearing ownership first means the native delete happens at most once,
                        // even across repeated Dispose calls.
                        swigCMemOwn = false;
                        ScannerNative.CSharp_delete_IManagementInternalStorageProxy(hwInternalStorage);
                    }
                    hwInternalStorage = new HandleRef(null, System.IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
                // Runs on every Dispose, so the base also gives up its upcast handle.
                base.Dispose();
            }
        }
        public override bool Equals(System.Object obj) 
        {
            bool equal = false;
            if (obj is IManagementInternalStorageProxy)
            {
                // Equality compares native addresses only, so two proxies over one native object
                // are equal.
                equal = ((IManagementInternalStorageProxy)obj).hwInternalStorage.Handle.ToInt64() == hwInternalStorage.Handle.ToInt64();
            }
            return equal;
        }
        public override int GetHashCode()
        {
            // Truncates the 64-bit address to int; equal addresses still give equal hash codes.
            return (int)(hwInternalStorage.Handle.ToInt64());
        }

        public virtual string getInstrumentFileFolder() {
    string ret = ScannerNative.CSharp_IManagementInternalStorageProxy_getInstrumentFileFolder(hwInternalStorage);
    // Throws whatever error the native getter left pending in PendingExceptionStore before ret is
    // used; each method below repeats this right after its native call.
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setInstrumentFileFolder(string value) {
    ScannerNative.CSharp_IManagementInternalStorageProxy_setInstrumentFileFolder(hwInternalStorage, value);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  /// <summary>
  /// The Base64 accessors are distinct native calls; setting one is not mirrored to the other by
  /// this class.
  /// </summary>
  public virtual string getInstrumentFileFolderBase64() {
    string ret = ScannerNative.CSharp_IManagementInternalStorageProxy_getInstrumentFileFolderBase64(hwInternalStorage);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setInstrumentFileFolderBase64(string value) {
    ScannerNative.CSharp_IManagementInternalStorageProxy_setInstrumentFileFolderBase64(hwInternalStorage, value);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual string getNextScanName() {
    // Returns the next scan name exactly as the native side reports it; this class neither caches
    // nor changes it.
    string ret = ScannerNative.CSharp_IManagementInternalStorageProxy_getNextScanName(hwInternalStorage);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setNextScanName(string value) {
    // The string is passed straight through; any rule on valid names is applied natively and shows
    // up as a pending exception.
    ScannerNative.CSharp_IManagementInternalStorageProxy_setNextScanName(hwInternalStorage, value);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual string getNextScanNameBase64() {
    string ret = ScannerNative.CSharp_IManagementInternalStorageProxy_getNextScanNameBase64(hwInternalStorage);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setNextScanNameBase64(string value) {
    ScannerNative.CSharp_IManagementInternalStorageProxy_setNextScanNameBase64(hwInternalStorage, value);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }
    }

}
