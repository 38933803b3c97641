/*
 * Wraps a native calibration-step-changed listener so that a managed subclass can receive its
 * callbacks. The default constructor creates an owned native object and then connects the
 * director. If a subclass declares calibrationStepChanged, the instance goes into a static map
 * from native address to weak handle, and a static delegate is handed to the native side. On a
 * callback, the static dispatcher looks up the address, resolves the weak handle and calls the
 * virtual calibrationStepChanged with a non-owning event wrapper. Dispose removes the map entry
 * for owned instances before deleting the native object, so later callbacks for that address find
 * no entry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {
public class ICalibrationStepChangedListenerProxy : IDisposable {
  /// <summary>
  /// Native address of the listener; HandleRef keeps this wrapper reachable for the length of each
  /// P/Invoke call that uses it, and Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete, so a
  /// repeated Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle to this wrapper, allocated in SwigDirectorConnect; it does not keep the wrapper
  /// alive, so a collected wrapper's Target reads null in the dispatcher.
  /// </summary>
  private GCHandle swigGCHandle;

  /// <summary>
  /// Wraps an existing native pointer without connecting the director, so no callbacks are routed
  /// to this instance; cMemoryOwn decides whether Dispose deletes it.
  /// </summary>
  public ICalibrationStepChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, which is how a missing listener or event is passed to
  /// native calls.
  /// </summary>
  public static HandleRef getCPtr(ICalibrationStepChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer takes the same Dispose path, so an owned wrapper that was never disposed still
  /// deletes its native object when collected.
  /// </summary>
  ~ICalibrationStepChangedListenerProxy() {
    Dispose();
  }

   /// <summary>
   /// Zeroing the handle makes later calls no-ops, while SuppressFinalize runs on every call.
   /// </summary>
   public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The map entry is removed before the native delete, and only for owned instances, so
          // callbacks for a non-owned wrapper are never mapped here.
          swigDirectorDisconnect();
          TorvaDorCommonPINVOKE.delete_ICalibrationStepChangedListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality is by native address, so two wrappers around the same native object are equal.
  /// </summary>
  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is ICalibrationStepChangedListenerProxy)
        equal = (((ICalibrationStepChangedListenerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      return equal;
  }
 
  /// <summary>
  /// Truncates the 64-bit address to int; equal addresses give equal hashes, which matches Equals.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The base version forwards to the native method. A subclass override is what the dispatcher
  /// calls. A pending native exception is rethrown after the call returns.
  /// </summary>
  public virtual void calibrationStepChanged(CalibrationStepChangedEventProxy arg0) {
    TorvaDorCommonPINVOKE.ICalibrationStepChangedListenerProxy_calibrationStepChanged(swigCPtr, CalibrationStepChangedEventProxy.getCPtr(arg0));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates and owns a native listener; a pending native exception stops construction before the
  /// director is connected.
  /// </summary>
  public ICalibrationStepChangedListenerProxy() : this(TorvaDorCommonPINVOKE.new_ICalibrationStepChangedListenerProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // The instance is registered and given the callback only when calibrationStepChanged is
    // declared by a subclass, so other instances are never called back.
    bool overridden = SwigDerivedClassHasMethod("calibrationStepChanged", swigMethodTypes0);
    if (overridden) {
      lock (swigCDataToManagedReferences)
      {
        swigCDataToManagedReferences.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    TorvaDorCommonPINVOKE.ICalibrationStepChangedListenerProxy_director_connect(swigCPtr, overridden ? swigDelegateICalibrationStepChangedListenerProxy_0 : null);
  }

  private void swigDirectorDisconnect() {
    lock (swigCDataToManagedReferences)
    {
      swigCDataToManagedReferences.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Scans every public and non-public instance method of the runtime type and keeps the first
  /// whose name matches and whose parameter types match in order. Example: a subclass overriding
  /// calibrationStepChanged(CalibrationStepChangedEventProxy) returns the override, whose
  /// DeclaringType is the subclass, so the result is true. On the base class itself the result is
  /// false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodArgs) {
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo methodInfo = null;
    foreach (System.Reflection.MethodInfo candidate in methodInfos) {
      if (candidate.Name != methodName) continue;
      System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodArgs.Length) continue;
      bool matches = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodArgs[i]) {
          matches = false;
          break;
        }
      }
      if (matches) {
        methodInfo = candidate;
        break;
      }
    }
    // Only a match declared on a subclass counts.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ICalibrationStepChangedListenerProxy));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Static map shared by all instances; every access locks on the dictionary itself.
  /// </summary>
  private static Dictionary< IntPtr, GCHandle> swigCDataToManagedReferences = new Dictionary< IntPtr, GCHandle>();

  /// <summary>
  /// Nested attribute types used only to mark the delegate and the callback below; they hold no
  /// behavior that this code reads.
  /// </summary>
  public class ObjCRuntime { public class MonoPInvokeCallbackAttribute : System.Attribute { private Type type; public MonoPInvokeCallbackAttribute (Type t) { type = t; }}public class MonoNativeFunctionWrapperAttribute : System.Attribute { public MonoNativeFunctionWrapperAttribute () {}}}

  /// <summary>
  /// Callback signature: the native listener address first, then the event address.
  /// </summary>
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute ()]
  public  delegate void SwigDelegateICalibrationStepChangedListenerProxy_0(IntPtr intPtr, IntPtr arg0);

  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateICalibrationStepChangedListenerProxy_0))]
  private static void SwigDirectorcalibrationStepChanged(IntPtr arg0, IntPtr arg1) {
    GCHandle gch;
    lock (swigCDataToManagedReferences)
    {
      // An unregistered address throws KeyNotFoundException, and a collected target is skipped;
      // the listener call runs while the lock is held.
      gch = swigCDataToManagedReferences[arg0];
      ICalibrationStepChangedListenerProxy target = (ICalibrationStepChangedListenerProxy) gch.Target;
      if (target != null) target.calibrationStepChanged(new CalibrationStepChangedEventProxy(arg1, false));
    }
  }

  /// <summary>
  /// Held in a static field so the delegate handed to native code stays reachable as long as the
  /// type is loaded.
  /// </summary>
  private static SwigDelegateICalibrationStepChangedListenerProxy_0 swigDelegateICalibrationStepChangedListenerProxy_0 = new SwigDelegateICalibrationStepChangedListenerProxy_0(SwigDirectorcalibrationStepChanged);
  /// <summary>
  /// Parameter signature used to detect a subclass override of calibrationStepChanged.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(CalibrationStepChangedEventProxy) };
}

}
