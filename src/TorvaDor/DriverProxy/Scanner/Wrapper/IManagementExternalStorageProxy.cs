/*
 * Exposes a native external-storage management object to .NET. Each getter or setter passes the
 * stored handle to a ScannerNative entry point, then rethrows any exception waiting in
 * ScannerNative.PendingExceptionStore before it returns. The object is built from a native pointer
 * and an ownership flag: the base IScanManagementProxy receives the upcast pointer, while this
 * class keeps the original one for its own calls. Dispose runs when called directly or from the
 * finalizer, frees the native object only if this proxy owns it, and then hands over to the base
 * Dispose.
 */
using System;
using System.Runtime.InteropServices;
using ProductInfo;

namespace TorvaDor.DriverProxy.Scanner.Wrapper
{
    public class IManagementExternalStorageProxy : IScanManagementProxy
    {
        /// <summary>
        /// Native pointer used by every call in this class. HandleRef keeps the proxy reachable
        /// while a native call that received it is still running. It is reset to a zero handle on
        /// Dispose.
        /// </summary>
        private HandleRef hwExternalStorage;

        /// <summary>
        /// The base gets the pointer returned by the upcast call, so base members address the
        /// base-class view of the same native object, while cPtr is stored unchanged here.
        /// cMemoryOwn goes to the base and decides whether Dispose deletes the native object.
        /// </summary>
        internal IManagementExternalStorageProxy(IntPtr cPtr, bool cMemoryOwn) : base(ScannerNative.CSharp_IManagementExternalStorageProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            hwExternalStorage = new HandleRef(this, cPtr);
        }

        
        /// <summary>
        /// Lets other proxies pass this object to native calls. A null proxy becomes a zero handle
        /// instead of throwing NullReferenceException.
        /// </summary>
        internal static HandleRef GetCPtr(IManagementExternalStorageProxy obj)
        {
            if (obj != null)
            {
                return obj.hwExternalStorage;
            }

            else
            {
                return new HandleRef(null, System.IntPtr.Zero);
            }
        }

        /// <summary>
        /// Covers callers that never dispose, so an owned native object is still freed; Dispose
        /// then suppresses any second finalization.
        /// </summary>
        ~IManagementExternalStorageProxy()
        {
            Dispose();
        }

        public override void Dispose()
        {
            lock(this)
            {
                if (hwExternalStorage.Handle != System.IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        // The flag is cleared before the delete call, so the native object is
                        // deleted at most once. A repeated Dispose finds a zero handle and only
                        // reaches base.Dispose.
                        swigCMemOwn = false;
                        ScannerNative.CSharp_delete_IManagementExternalStorageProxy(hwExternalStorage);
                    }
                    hwExternalStorage = new HandleRef(null, System.IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
                // The base releases its own copy of the upcast handle; this runs on every call,
                // even when this class's handle was already zero.
                base.Dispose();
            }
        }
        /// <summary>
        /// Equality means wrapping the same native address, even for two distinct .NET objects; an
        /// object of any other type compares unequal.
        /// </summary>
        public override bool Equals(System.Object obj) 
        {
            bool equal = false;
            if (obj is IManagementExternalStorageProxy)
            {
                equal = ((IManagementExternalStorageProxy)obj).hwExternalStorage.Handle.ToInt64() == hwExternalStorage.Handle.ToInt64();
            }
            return equal;
        }
        public override int GetHashCode()
        {
            // Only the low 32 bits of the address are kept; for example, a handle of 0x100000010
            // hashes to 16. Equal handles still give equal hashes, as Equals requires.
            return (int)(hwExternalStorage.Handle.ToInt64());
        }

        public virtual string getScanFileFolder() {
    string ret = ScannerNative.CSharp_IManagementExternalStorageProxy_getScanFileFolder(hwExternalStorage);
    // A pending error recorded for the native call is taken from PendingExceptionStore and thrown
    // here, so ret is returned only when none is pending. Every accessor below repeats this check
    // right after its call.
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setScanFileFolder(string value) {
    ScannerNative.CSharp_IManagementExternalStorageProxy_setScanFileFolder(hwExternalStorage, value);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  /// <summary>
  /// The Base64 form goes through its own native getter and setter; nothing on the managed side
  /// keeps it in step with the plain folder value.
  /// </summary>
  public virtual string getScanFileFolderBase64() {
    string ret = ScannerNative.CSharp_IManagementExternalStorageProxy_getScanFileFolderBase64(hwExternalStorage);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setScanFileFolderBase64(string value) {
    ScannerNative.CSharp_IManagementExternalStorageProxy_setScanFileFolderBase64(hwExternalStorage, value);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual ScanLimitProxy getScanLimit() {
    // The new proxy is created as owner, so disposing or finalizing it deletes the native
    // scan-limit object returned by this call.
    ScanLimitProxy ret = new ScanLimitProxy(ScannerNative.CSharp_IManagementExternalStorageProxy_getScanLimit(hwExternalStorage), true);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setScanLimit(ScanLimitProxy value) {
    // A null value is sent as a zero handle through ScanLimitProxy.GetCPtr; what that means is up
    // to the native setter.
    ScannerNative.CSharp_IManagementExternalStorageProxy_setScanLimit(hwExternalStorage, ScanLimitProxy.GetCPtr(value));
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }
    }

}
