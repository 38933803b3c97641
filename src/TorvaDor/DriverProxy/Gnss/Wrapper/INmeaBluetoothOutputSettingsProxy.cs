/*
 * Wraps a native Bluetooth NMEA output settings object. It keeps the native address here and hands
 * an upcast address to the base settings wrapper, so inherited accessors reach the same native
 * object. Dispose deletes the native object only when owned, then lets the base finish.
 */
using System;
using System.Runtime.InteropServices;
using CorrectionSources;

namespace TorvaDor.DriverProxy.Gnss.Wrapper {

public class INmeaBluetoothOutputSettingsProxy : INmeaOutputSettingsProxy {
  private HandleRef swigCPtr;

  internal INmeaBluetoothOutputSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBridge.INmeaBluetoothOutputSettingsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(INmeaBluetoothOutputSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INmeaBluetoothOutputSettingsProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the shared ownership flag first stops base.Dispose from deleting the same
        // native object a second time through its upcast handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBridge.delete_INmeaBluetoothOutputSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (obj is INmeaBluetoothOutputSettingsProxy) {
      IntPtr p0 = ((INmeaBluetoothOutputSettingsProxy)obj).swigCPtr.Handle;
      return p0.ToInt64() == swigCPtr.Handle.ToInt64();
    }

    return false;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
  public static INmeaBluetoothOutputSettingsProxy getNmeaSerialOutputSettings(INmeaOutputSettingsProxy iObj) {
    IntPtr cPtr = NativeBridge.INmeaBluetoothOutputSettingsProxy_getNmeaSerialOutputSettings(INmeaOutputSettingsProxy.GetCPtr(iObj));
    // A zero pointer yields null. Otherwise the wrapper is built with ownership false, so
    // disposing it never deletes the native object.
    INmeaBluetoothOutputSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new INmeaBluetoothOutputSettingsProxy(cPtr, false);
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    return ret;
  }

}

}
