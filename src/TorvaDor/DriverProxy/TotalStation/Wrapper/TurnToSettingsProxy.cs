/*
 * Wraps a native turn-to settings object built from one ITurnToParameterProxy and, optionally, a
 * TurnToFeatureVector. Wrappers created through the public constructors own the native object,
 * delete it once in Dispose, and rethrow any exception the native side leaves pending after a
 * call. Identity is the native pointer: Equals and GetHashCode both use the handle value.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

using CalibrationBridge;

public class TurnToSettingsProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal TurnToSettingsProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(TurnToSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TurnToSettingsProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.CSharp_delete_TurnToSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is TurnToSettingsProxy) {
          // Two wrappers around the same native pointer are equal. After Dispose the handle is
          // zero, so disposed wrappers compare equal to each other.
          equal = ((TurnToSettingsProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
      }
      return equal;
  }

  public override int GetHashCode() {
      // Truncates the 64-bit address to an int; equal handles still give equal hashes.
      return (int)this.swigCPtr.Handle.ToInt64();
  }

  public TurnToSettingsProxy(ITurnToParameterProxy parameter) : this(NativeBindings.CSharp_new_TurnToSettingsProxy__SWIG_0(ITurnToParameterProxy.getCPtr(parameter)), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public TurnToSettingsProxy(ITurnToParameterProxy parameter, TurnToFeatureVector features) : this(NativeBindings.CSharp_new_TurnToSettingsProxy__SWIG_1(ITurnToParameterProxy.getCPtr(parameter), TurnToFeatureVector.GetCPtr(features)), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  public virtual ITurnToParameterProxy getParameter() {
    // The parameter is returned as a non-owning wrapper, so disposing it does not delete the
    // native parameter.
    ITurnToParameterProxy ret = new ITurnToParameterProxy(NativeBindings.CSharp_TurnToSettingsProxy_getParameter(swigCPtr), false);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

  public TurnToFeatureVector getFeatures() {
    // The features are returned in an owning vector, so the caller disposes it or leaves it to the
    // finalizer.
    TurnToFeatureVector ret = new TurnToFeatureVector(NativeBindings.CSharp_TurnToSettingsProxy_getFeatures(swigCPtr), true);
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    return ret;
  }

}

}
