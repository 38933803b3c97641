/*
 * Wraps the preset-based resolution mode of a native scanner object. A caller can list the
 * supported preset types and sub-levels, then read or set the current choice. Preset types cross
 * the boundary as int and are cast to and from PresetTypeProxy. The lists come back as owning
 * PresetTypeVector and IntVectorScanner objects. After each native call, any pending exception in
 * ScannerNative.PendingExceptionStore is thrown. Lifetime and equality follow the shared proxy
 * pattern: the base holds the upcast pointer, this class the raw one.
 */
using System;
using System.Runtime.InteropServices;
using ProductInfo;

namespace TorvaDor.DriverProxy.Scanner.Wrapper
{
    public class IResolutionPresetProxy : IScanResolutionProxy
    {
        /// <summary>
        /// Raw native pointer for preset calls; zero once disposed.
        /// </summary>
        private HandleRef hwPreset;

        /// <summary>
        /// cPtr is kept here, and its upcast form goes to IScanResolutionProxy; cMemoryOwn sets
        /// whether Dispose deletes the object.
        /// </summary>
        internal IResolutionPresetProxy(IntPtr cPtr, bool cMemoryOwn) : base(ScannerNative.CSharp_IResolutionPresetProxy_SWIGUpcast(cPtr), cMemoryOwn)
        {
            hwPreset = new HandleRef(this, cPtr);
        }

        
        internal static HandleRef GetCPtr(IResolutionPresetProxy obj)
        {
            if (obj != null)
            {
                return obj.hwPreset;
            }

            else
            {
                return new HandleRef(null, System.IntPtr.Zero);
            }
        }

        ~IResolutionPresetProxy()
        {
            Dispose();
        }

        public override void Dispose()
        {
            lock(this)
            {
                // A zero handle means this proxy was already disposed, so the delete is skipped.
                if (hwPreset.Handle != System.IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        // Dropping ownership before deleting keeps a repeated Dispose from
                        // deleting again.
                        swigCMemOwn = false;
                        ScannerNative.CSharp_delete_IResolutionPresetProxy(hwPreset);
                    }
                    hwPreset = new HandleRef(null, System.IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
                base.Dispose();
            }
        }
        public override bool Equals(System.Object obj) 
        {
            bool equal = false;
            if (obj is IResolutionPresetProxy)
            {
                // Equality is by native address, not by preset values.
                equal = ((IResolutionPresetProxy)obj).hwPreset.Handle.ToInt64() == hwPreset.Handle.ToInt64();
            }
            return equal;
        }
        public override int GetHashCode()
        {
            return (int)(hwPreset.Handle.ToInt64());
        }

        public virtual PresetTypeVector listSupportedPresetTypes() {
    // The returned vector owns its native storage and must be disposed, or finalized, on its own.
    PresetTypeVector ret = new PresetTypeVector(ScannerNative.CSharp_IResolutionPresetProxy_listSupportedPresetTypes(hwPreset), true);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual PresetTypeProxy getPresetType() {
    // The native int is cast straight to the enum; a value with no named PresetTypeProxy member
    // still casts without error.
    PresetTypeProxy ret = (PresetTypeProxy)ScannerNative.CSharp_IResolutionPresetProxy_getPresetType(hwPreset);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setPresetType(PresetTypeProxy presetType) {
    // The enum is sent as its int value; whether the type is supported is checked natively and
    // reported through the pending-exception check.
    ScannerNative.CSharp_IResolutionPresetProxy_setPresetType(hwPreset, (int)presetType);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }

  public virtual IntVectorScanner listSupportedSubLevel() {
    // Sub-levels come back as an owning IntVectorScanner that can be indexed or enumerated.
    IntVectorScanner ret = new IntVectorScanner(ScannerNative.CSharp_IResolutionPresetProxy_listSupportedSubLevel(hwPreset), true);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual int getSubLevel() {
    // The current sub-level; valid values are those in listSupportedSubLevel.
    int ret = ScannerNative.CSharp_IResolutionPresetProxy_getSubLevel(hwPreset);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
    return ret;
  }

  public virtual void setSubLevel(int value) {
    // The value is passed through unchecked here; any range error is raised by the native side.
    ScannerNative.CSharp_IResolutionPresetProxy_setSubLevel(hwPreset, value);
    if (ScannerNative.PendingExceptionStore.HasPendingException) throw ScannerNative.PendingExceptionStore.TakePendingException();
  }
    }
}
