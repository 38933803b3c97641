/*
 * Wraps a native diagnostics interface that exchanges raw messages identified by a numeric code.
 * Listeners can be registered for raw messages, set commands send a code with a data buffer, and
 * get commands also fill a reply buffer supplied by the caller. Each method forwards the stored
 * pointer to TorvaDorCommonPINVOKE and rethrows any exception the native call left pending.
 * getSsiDiagnostics yields a non-owning wrapper from a generic ISsiInterfaceProxy, or null for a
 * zero pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class ISsiDiagnosticsProxy : ISsiInterfaceProxy {
  private HandleRef swigCPtr;

  public ISsiDiagnosticsProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISsiDiagnosticsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ISsiDiagnosticsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISsiDiagnosticsProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Locking on the wrapper serializes concurrent Dispose calls on the same instance.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISsiDiagnosticsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISsiDiagnosticsProxy) {
      equal = (((ISsiDiagnosticsProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void addRawMessageListener(IRawMessageListenerProxy listener) {
    // Only the listener's native pointer is passed on. This class keeps no managed reference to
    // the listener, so the caller decides how long it stays alive.
    TorvaDorCommonPINVOKE.ISsiDiagnosticsProxy_addRawMessageListener(swigCPtr, IRawMessageListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeRawMessageListener(IRawMessageListenerProxy listener) {
    TorvaDorCommonPINVOKE.ISsiDiagnosticsProxy_removeRawMessageListener(swigCPtr, IRawMessageListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void sendSetCommand(uint msgCode, byte[] data, uint dataLength) {
    // dataLength travels separately from the array and is not compared with data.Length here, so
    // the caller keeps the two consistent.
    TorvaDorCommonPINVOKE.ISsiDiagnosticsProxy_sendSetCommand(swigCPtr, msgCode, data, dataLength);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native side writes the reply into readBuffer and returns its length.
  /// </summary>
  public virtual uint sendGetCommand(uint msgCode, byte[] data, uint dataLength, byte[] readBuffer) {
    // readBuffer is passed without its own size argument, so its capacity is set by the caller
    // when allocating it.
    uint ret = TorvaDorCommonPINVOKE.ISsiDiagnosticsProxy_sendGetCommand(swigCPtr, msgCode, data, dataLength, readBuffer);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static ISsiDiagnosticsProxy getSsiDiagnostics(ISsiInterfaceProxy iObj) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ISsiDiagnosticsProxy_getSsiDiagnostics(ISsiInterfaceProxy.getCPtr(iObj));
    ISsiDiagnosticsProxy ret = (cPtr == IntPtr.Zero) ? null : new ISsiDiagnosticsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
