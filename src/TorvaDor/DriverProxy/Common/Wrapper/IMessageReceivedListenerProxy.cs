/*
 * Holds a handle to a native message listener and forwards received bytes to it through
 * TorvaDorCommonPINVOKE. Ownership decides whether Dispose, or the finalizer that calls it,
 * deletes the native listener. Either way the handle is zeroed, so later Dispose calls do no
 * native work.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IMessageReceivedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IMessageReceivedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IMessageReceivedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IMessageReceivedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IMessageReceivedListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IMessageReceivedListenerProxy) {
      // Two wrappers are equal when they hold the same native address, even if only one of them
      // owns it.
      equal = (((IMessageReceivedListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int) this.swigCPtr.Handle.ToInt64();
  }


  /// <summary>
  /// Hands a received message to the native listener; only the first length bytes are read.
  /// </summary>
  public virtual void onMessageReceived(byte[] message, uint length) {
    TorvaDorCommonPINVOKE.IMessageReceivedListenerProxy_onMessageReceived(swigCPtr, message, length);
    // Native errors are stored as a pending exception during the call and rethrown here, after the
    // call returns.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
