/*
 * Lets managed classes receive NMEA output callbacks from native code. The public constructor
 * creates an owned native listener and then connects it. If the runtime type overrides
 * onNmeaOutput, a weak handle to the instance is stored in a static table keyed by its native
 * address, and a static delegate is given to native code. Native calls arrive through that
 * delegate, which looks up the instance and invokes its onNmeaOutput. Dispose removes the table
 * entry before deleting the native listener.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

namespace TorvaDor.DriverProxy.Gnss.Wrapper {

public class INmeaOutputListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal INmeaOutputListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(INmeaOutputListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INmeaOutputListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Must run before swigCPtr is reset, because the table key is the current native
          // address.
          SwigDirectorDisconnect();
          NativeBridge.delete_INmeaOutputListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    if (obj is INmeaOutputListenerProxy) {
      IntPtr p0 = ((INmeaOutputListenerProxy)obj).swigCPtr.Handle;
      return p0.ToInt64() == swigCPtr.Handle.ToInt64();
    }

    return false;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void onNmeaOutput(NmeaOutputProxy nmeaOuput) {
    // A derived listener replaces this method; the base version forwards the output to the native
    // listener.
    NativeBridge.INmeaOutputListenerProxy_onNmeaOutput(swigCPtr, NmeaOutputProxy.getCPtr(nmeaOuput));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }


  public INmeaOutputListenerProxy() : this(NativeBridge.new_INmeaOutputListenerProxy(), true) {
    // A native error raised while creating the listener is thrown here, before any connection is
    // made.
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  #region Director connect management
  private GCHandle swigDirectorListenerHandler;
  private void SwigDirectorConnect() {
    // The handle is weak, so the table does not keep the listener alive. Callers must hold their
    // own reference, or a later callback finds a null target and does nothing.
    swigDirectorListenerHandler = GCHandle.Alloc(this, GCHandleType.Weak);
    // Only listeners whose type has onNmeaOutput(NmeaOutputProxy) are registered and called back;
    // the base class itself does not match, since only a method declared on a derived class passes
    // the check.
    bool overridden = SwigDerivedClassHasMethod("onNmeaOutput", swigMethodTypes0);
    if (overridden) {
      lock (swigDirectorInstances_SSIListeners) {
        swigDirectorInstances_SSIListeners.Add(swigCPtr.Handle, swigDirectorListenerHandler); 
      }
    }
    // Passing null instead of the delegate when there is no override leaves native code without a
    // managed callback for this instance.
    NativeBridge.INmeaOutputListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }

  private void SwigDirectorDisconnect() {
    lock (swigDirectorInstances_SSIListeners) { swigDirectorInstances_SSIListeners.Remove(swigCPtr.Handle); }
  }

  /// <summary>
  /// Looks for an instance method with the exact name and parameter types, then checks that it is
  /// declared on a class derived from this one.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methods = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo methodInfo = null;
    for (int i = 0; i < methods.Length; i++) {
      if (methods[i].Name == methodName) {
        System.Reflection.ParameterInfo[] parameters = methods[i].GetParameters();
        if (parameters != null && parameters.Length == methodTypes.Length) {
          bool parametersEqual = true;
          for (int j = 0; j < parameters.Length; j++) {
            if (parameters[j].ParameterType != methodTypes[j]) {
              parametersEqual = false;
              break;
            }
          }
          if (parametersEqual) {
            methodInfo = methods[i];
            break;
          }
        }
      }
    }
    // For example, a class Listener derived from this type that overrides
    // onNmeaOutput(NmeaOutputProxy) yields a method declared on Listener, so the result is true.
    // An overload taking another parameter type fails the exact type comparison and is never
    // picked.
    if (methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(INmeaOutputListenerProxy)))
      return true;
    else
      return false;
  }

  #endregion

  public delegate void NmeaOutputCallback(IntPtr intPtr, IntPtr nmeaOuput);
  /// <summary>
  /// Holding the delegate in a static field keeps it reachable while native code may still call it
  /// through the pointer it was given.
  /// </summary>
  private static NmeaOutputCallback swigDelegate0 = new NmeaOutputCallback(SwigDirectorinDelOnNmeaOutputINmeaOutputListenerProxy);
  private static Type[] swigMethodTypes0 = new Type[] { typeof(NmeaOutputProxy) };
  private static Dictionary<IntPtr, GCHandle> swigDirectorInstances_SSIListeners = new Dictionary<IntPtr, GCHandle>();

  private static void SwigDirectorinDelOnNmeaOutputINmeaOutputListenerProxy(IntPtr intPtr, IntPtr nmeaOuput) {
    GCHandle gch = new GCHandle();
    lock (swigDirectorInstances_SSIListeners) {
      // The indexer throws KeyNotFoundException when no entry exists for the address, for example
      // after Dispose has removed it.
      gch = swigDirectorInstances_SSIListeners[intPtr];
      INmeaOutputListenerProxy target = gch.Target as INmeaOutputListenerProxy;
      // The handler runs while the static lock is held, so connecting or disposing listeners on
      // other threads waits until it returns. The output wrapper passed to it does not own the
      // native output.
      if (target != null)
        target.onNmeaOutput(new NmeaOutputProxy(nmeaOuput, false));
    }
  }

}

}
