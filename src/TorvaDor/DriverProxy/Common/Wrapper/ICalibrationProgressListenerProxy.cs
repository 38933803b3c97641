/*
 * Wraps a native calibration-progress listener so managed code can either call it or subclass it
 * and receive progress updates from native code. The default constructor creates an owned native
 * object and then connects callbacks. If a subclass overrides onCalibrationProgressUpdate, the
 * instance goes into a static map keyed by its native address, and a static delegate is handed to
 * native code. When native code fires, the static callback finds the weakly held instance and
 * calls its override.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;

public class ICalibrationProgressListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; wrappers around borrowed pointers are built with
  /// false.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle, so the map entry does not keep this object alive; once it is collected, the
  /// callback sees a null Target.
  /// </summary>
  private GCHandle gcHandle;

  public ICalibrationProgressListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native code receives a null pointer.
  /// </summary>
  public static HandleRef getCPtr(ICalibrationProgressListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationProgressListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// A second call finds the handle already zeroed and only suppresses finalization again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Removes the map entry before the native object is deleted, so its address no longer
          // resolves to this instance.
          SwigDirectorDisconnect();
          TorvaDorCommonPINVOKE.delete_ICalibrationProgressListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality compares native addresses: two wrappers of one pointer are equal, and so are two
  /// disposed wrappers.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICalibrationProgressListenerProxy)
      equal = (((ICalibrationProgressListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  /// <summary>
  /// The cast keeps only the low 32 bits of the address, so distinct pointers can share a hash;
  /// Equals then separates them.
  /// </summary>
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void onCalibrationProgressUpdate(CalibrationProgressProxy calibrationProgress) {
    TorvaDorCommonPINVOKE.ICalibrationProgressListenerProxy_onCalibrationProgressUpdate(swigCPtr, CalibrationProgressProxy.getCPtr(calibrationProgress));
    // An exception recorded on the native side during the call is rethrown here as a managed
    // exception.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public ICalibrationProgressListenerProxy() : this(TorvaDorCommonPINVOKE.new_ICalibrationProgressListenerProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    // Runs only after the pending-exception check passes, so callbacks are wired to a native
    // object that was actually created.
    SwigDirectorConnect();
  }
  

  private void SwigDirectorConnect() {
    gcHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Matches by name and exact parameter types, here a single CalibrationProgressProxy.
    bool overridden = SwigDerivedClassHasMethod("onCalibrationProgressUpdate", swigMethodTypes0);
    if (overridden)
      lock(swigDelegateMap) {
        swigDelegateMap.Add(swigCPtr.Handle, gcHandle);
      };
    // Native code gets the delegate only when the instance was also added to the map, so every
    // callback address has a key.
    TorvaDorCommonPINVOKE.ICalibrationProgressListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }

  private void SwigDirectorDisconnect() {
    lock(swigDelegateMap) {
      swigDelegateMap.Remove(swigCPtr.Handle);
    };
  }

  /// <summary>
  /// Example: for a class deriving from this type that overrides the method, the found method is
  /// declared by that class, which IsSubclassOf this type, so the result is true; on a plain
  /// instance the declaring type is this class and the result is false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = null;
    System.Reflection.MethodInfo[]  methodInfos = GetType().GetMethods(System.Reflection.BindingFlags.Public |
			 System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

    for (int i = 0; i < methodInfos.Length; i++) {
      if (methodInfos[i].Name.Equals(methodName)) {
        System.Reflection.ParameterInfo[] parameters = methodInfos[i].GetParameters();
        if (parameters != null) {
          if (parameters.Length == methodTypes.Length) {
            bool matched = true;
            for (int j = 0; j < parameters.Length; j++) {
              if (parameters[j].ParameterType != methodTypes[j]) {
                matched = false;
                break;
              }
            }

            if (matched) {
              methodInfo = methodInfos[i];
              break;
            }
          }
        }
      }
    }

    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ICalibrationProgressListenerProxy));
  }


  [ICalibrationProgressListenerProxy.ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateICalibrationProgressListenerProxy_0))]
  private static void SwigDirectorOnCalibrationProgressUpdate(IntPtr intPtr, IntPtr calibrationProgress) {
    lock(swigDelegateMap) {
      // The indexer throws if the address is not registered, for instance after Dispose removed
      // it.
      GCHandle gch = swigDelegateMap[intPtr];
      ICalibrationProgressListenerProxy target = (ICalibrationProgressListenerProxy)gch.Target;
      // The progress wrapper is built without ownership, so disposing it never deletes the native
      // object.
      if (target != null) target.onCalibrationProgressUpdate(new CalibrationProgressProxy(calibrationProgress, false));
    }
  }

  
  [ICalibrationProgressListenerProxy.ObjCRuntime.MonoNativeFunctionWrapper]
  public delegate void SwigDelegateICalibrationProgressListenerProxy_0(IntPtr intPtr, IntPtr calibrationProgress);
  
  /// <summary>
  /// Nested attributes that tag the callback and delegate; the type stored by
  /// MonoPInvokeCallbackAttribute is not read anywhere here.
  /// </summary>
  public class ObjCRuntime {
    public class MonoPInvokeCallbackAttribute : System.Attribute {
      public MonoPInvokeCallbackAttribute (System.Type t) { type = t; }
      private Type type;
    }
    public class MonoNativeFunctionWrapperAttribute : System.Attribute {
    }
  }

  /// <summary>
  /// Kept in a static field so the delegate given to native code stays reachable for as long as the
  /// type is loaded.
  /// </summary>
  private static SwigDelegateICalibrationProgressListenerProxy_0 swigDelegate0 = new SwigDelegateICalibrationProgressListenerProxy_0(SwigDirectorOnCalibrationProgressUpdate);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(CalibrationProgressProxy) };
  /// <summary>
  /// Shared by all instances and guarded by locking on the map itself.
  /// </summary>
  private static global::System.Collections.Generic.Dictionary<global::System.IntPtr, GCHandle> swigDelegateMap = new System.Collections.Generic.Dictionary<global::System.IntPtr, GCHandle>();
}

}
