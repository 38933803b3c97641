/*
 * Wraps a native interface that reports one pressure value as a double, read through
 * NativeBindings and followed by a check of NativeBindings.PendingExceptionState that throws any
 * native error. getSsiPressure returns a non-owning wrapper, so disposing it never deletes the
 * native object.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ISsiPressureProxy : TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy {
  /// <summary>
  /// Pointer to the native pressure interface, separate from the upcast pointer given to the base
  /// class.
  /// </summary>
  private HandleRef swigCPtr;

  internal ISsiPressureProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.ISsiPressureProxy_SWIGUpcast(cPtr), cMemoryOwn) {			
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ISsiPressureProxy obj) {			
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiPressureProxy() {			
    Dispose();
  }

  public override void Dispose() {			
    lock(this) {						
      if (swigCPtr.Handle != IntPtr.Zero) {				
        // Deletes only when this wrapper owns the object, clearing the flag first so a second
        // Dispose skips the delete.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_ISsiPressureProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {			
    bool equality = false;
    if (obj is ISsiPressureProxy)  {				
      // Compares native pointers, so wrappers around one object are equal; null and other types
      // give false.
      equality = (((ISsiPressureProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    
    return equality;
  }

  public override int GetHashCode() {			
    // Truncates the handle to its low 32 bits in the default unchecked context, matching Equals
    // for equal handles.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getPressure() {			
    double ret = NativeBindings.ISsiPressureProxy_getPressure(swigCPtr);
    // A native error stored during the read is thrown here, and the value is not returned.
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public static ISsiPressureProxy getSsiPressure(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy iObj) {			
    IntPtr cPtr = NativeBindings.ISsiPressureProxy_getSsiPressure(TorvaDor.DriverProxy.Common.Wrapper.ISsiInterfaceProxy.getCPtr(iObj));
    // Borrowing wrapper, or null when native code returns a zero pointer.
    ISsiPressureProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiPressureProxy(cPtr, false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
