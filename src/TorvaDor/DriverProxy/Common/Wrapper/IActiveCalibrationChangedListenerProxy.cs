/*
 * Lets managed code receive native calibration-change callbacks by subclassing the listener.
 * Construction allocates the native listener, then connects it: if a subclass overrides the
 * handler, the instance goes into a static map from native pointer to weak handle and native code
 * receives a static delegate. That delegate looks up the instance, wraps the event pointer in a
 * non-owning proxy and calls the virtual handler. Dispose removes the map entry before deleting
 * the native listener.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Reflection;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class IActiveCalibrationChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak, so registration does not keep the listener alive; once it is collected, Target is null
  /// and callbacks are skipped.
  /// </summary>
  private GCHandle swigHandle;

  public IActiveCalibrationChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IActiveCalibrationChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IActiveCalibrationChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // After this the native address no longer maps to this instance; for a listener without
          // an override the key was never added and Remove does nothing.
          swigReleaseReference();
          TorvaDorCommonPINVOKE.delete_IActiveCalibrationChangedListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IActiveCalibrationChangedListenerProxy)
      equal = (((IActiveCalibrationChangedListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public IActiveCalibrationChangedListenerProxy() : this(TorvaDorCommonPINVOKE.new_IActiveCalibrationChangedListenerProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    // Runs after the native object exists and any native error has been thrown, since registration
    // is keyed on swigCPtr.Handle.
    swigDirectorConnect();
  }

  public virtual void activeCalibrationTypeChanged(CalibrationTypeEventProxy calibrationTypeEvent) {
    TorvaDorCommonPINVOKE.IActiveCalibrationChangedListenerProxy_activeCalibrationTypeChanged(swigCPtr, CalibrationTypeEventProxy.getCPtr(calibrationTypeEvent));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  private void swigDirectorConnect() {
    swigHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Registers and hands native code the shared static delegate only when a subclass overrides
    // the method; otherwise native code gets no callback.
    bool overridden = swigIsImplemented("activeCalibrationTypeChanged", swigMethodTypes0);
    if (overridden) {
      lock(activeSwigDirectorMethods) {
        activeSwigDirectorMethods.Add(swigCPtr.Handle, swigHandle);
      }
    }
    TorvaDorCommonPINVOKE.IActiveCalibrationChangedListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }

  private void swigReleaseReference() {
    lock(activeSwigDirectorMethods) {
      activeSwigDirectorMethods.Remove(swigCPtr.Handle);
    }
  }

  private bool swigIsImplemented(string name, Type[] types) {
    MethodInfo swigMethodImplementedInChildClass = null;
    // Returns inherited public and protected instance methods, and for an overridden virtual only
    // the most derived version, whose DeclaringType is the subclass.
    MethodInfo[] allSubClassMethods = this.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    for (int i = 0; i < allSubClassMethods.Length && swigMethodImplementedInChildClass == null; i++) {
      // Now check if this method has an override
      ParameterInfo[] methodParameterInfos = allSubClassMethods[i].GetParameters();
      // Example: a subclass method activeCalibrationTypeChanged(CalibrationTypeEventProxy) matches
      // by name, one parameter and exact type; an overload taking object does not.
      if (allSubClassMethods[i].Name == name && methodParameterInfos != null && methodParameterInfos.Length == types.Length) {
        bool parameterMatch = true;
        for (int j = 0; j < methodParameterInfos.Length; j++) {
          if (methodParameterInfos[j].ParameterType != types[j]) {
            parameterMatch = false;
            break;
          }
        }
        if (parameterMatch) {
          swigMethodImplementedInChildClass = allSubClassMethods[i];
        }
      }
    }     
    // Matches the name and exact parameter types, and requires the declaring type to be a strict
    // subclass of this class, so a method found only on the base type fails this check.
    return (swigMethodImplementedInChildClass != null && swigMethodImplementedInChildClass.DeclaringType.IsSubclassOf(typeof(IActiveCalibrationChangedListenerProxy)));
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIActiveCalibrationChangedListenerProxy_0))]
  private static void SwigDirectorActiveCalibrationTypeChanged(IntPtr objectRef, IntPtr calibrationTypeEvent) {
    GCHandle gch;
    lock(activeSwigDirectorMethods) {
      // Indexing throws KeyNotFoundException for an unregistered pointer; entries exist only for
      // overriding listeners, the only ones given this delegate.
      gch = activeSwigDirectorMethods[objectRef];
      IActiveCalibrationChangedListenerProxy target = (IActiveCalibrationChangedListenerProxy)(gch.Target);
      // The handler runs with the registry lock held, so a Dispose on another thread waits until
      // it returns.
      if (target != null) target.activeCalibrationTypeChanged(new CalibrationTypeEventProxy(calibrationTypeEvent, false));
    }
  }

  /// <summary>
  /// A static field keeps the delegate reachable while the type is loaded, so the garbage collector
  /// does not free a function pointer native code still holds.
  /// </summary>
  private static SwigDelegateIActiveCalibrationChangedListenerProxy_0 swigDelegate0 = new SwigDelegateIActiveCalibrationChangedListenerProxy_0(SwigDirectorActiveCalibrationTypeChanged);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(CalibrationTypeEventProxy) };

  private static Dictionary<IntPtr, GCHandle> activeSwigDirectorMethods = new  Dictionary<IntPtr, GCHandle>();

  /// <summary>
  /// Marker attributes used on the callback method and delegate type; in this code they store at
  /// most a type and add no behaviour.
  /// </summary>
  public class ObjCRuntime {
    public ObjCRuntime() {
    }

    public class MonoPInvokeCallbackAttribute : Attribute {
      private Type type;

      public MonoPInvokeCallbackAttribute(Type t) {
        type = t;
      }
    }

    public class MonoNativeFunctionWrapperAttribute : Attribute {
      public MonoNativeFunctionWrapperAttribute() {
      }
    }
  }

  /// <summary>
  /// Native code calls this with the listener's native address first, then the event pointer,
  /// matching SwigDirectorActiveCalibrationTypeChanged.
  /// </summary>
  [ObjCRuntime.MonoNativeFunctionWrapper]
  public delegate void SwigDelegateIActiveCalibrationChangedListenerProxy_0(IntPtr intPtr, IntPtr calibrationTypeEvent);
}

}
