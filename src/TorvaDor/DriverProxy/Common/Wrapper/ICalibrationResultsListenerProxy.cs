/*
 * Wraps a native calibration-results listener that managed code can call directly or subclass to
 * receive result events. The default constructor creates an owned native object; it then registers
 * the instance in a static address-keyed map and passes a static delegate to native code, both
 * only when a subclass overrides calibrationResults. Incoming native calls go through that
 * delegate, which looks up the weakly held instance and invokes the override. Dispose unregisters
 * the instance and then deletes the native listener.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;

public class ICalibrationResultsListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak, so registration does not keep the listener alive; a collected listener simply receives
  /// no callbacks.
  /// </summary>
  private GCHandle gcHandle;

  public ICalibrationResultsListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationResultsListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationResultsListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// The map entry is removed before the native delete, and the handle is zeroed so repeated calls
  /// do nothing further.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SwigDirectorDisconnect();
          TorvaDorCommonPINVOKE.delete_ICalibrationResultsListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two wrappers are equal when they hold the same native address, including two disposed wrappers
  /// at zero.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICalibrationResultsListenerProxy)
      equal = (((ICalibrationResultsListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  /// <summary>
  /// Only the low 32 bits of the address survive the cast.
  /// </summary>
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void calibrationResults(CalibrationResultsEventProxy arg0) {
    TorvaDorCommonPINVOKE.ICalibrationResultsListenerProxy_calibrationResults(swigCPtr, CalibrationResultsEventProxy.getCPtr(arg0));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Throws before connecting if native construction recorded an exception, leaving no map entry
  /// behind.
  /// </summary>
  public ICalibrationResultsListenerProxy() : this(TorvaDorCommonPINVOKE.new_ICalibrationResultsListenerProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }
  

  private void SwigDirectorConnect() {
    gcHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // True only when the runtime type declares its own calibrationResults taking one
    // CalibrationResultsEventProxy.
    bool overridden = SwigDerivedClassHasMethod("calibrationResults", swigMethodTypes0);
    if (overridden)
      lock(swigDelegateMap) {
        swigDelegateMap.Add(swigCPtr.Handle, gcHandle);
      };
    // Passing null keeps the native side from holding a delegate for an instance that has no map
    // entry.
    TorvaDorCommonPINVOKE.ICalibrationResultsListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }

  private void SwigDirectorDisconnect() {
    lock(swigDelegateMap) {
      swigDelegateMap.Remove(swigCPtr.Handle);
    };
  }

  /// <summary>
  /// Searches public and non-public instance methods of the runtime type, takes the first with
  /// matching name and exact parameter types, and counts it only when declared by a subclass; the
  /// base declaration alone gives false.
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

    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ICalibrationResultsListenerProxy));
  }


  [ICalibrationResultsListenerProxy.ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateICalibrationResultsListenerProxy_0))]
  private static void SwigDirectorCalibrationResults(IntPtr intPtr, IntPtr arg0) {
    lock(swigDelegateMap) {
      // Throws KeyNotFoundException if the address was never registered or has already been
      // removed by Dispose.
      GCHandle gch = swigDelegateMap[intPtr];
      ICalibrationResultsListenerProxy target = (ICalibrationResultsListenerProxy)gch.Target;
      // The event wrapper is created without ownership, so the native event is not deleted when
      // the wrapper is disposed.
      if (target != null) target.calibrationResults(new CalibrationResultsEventProxy(arg0, false));
    }
  }

  
  [ICalibrationResultsListenerProxy.ObjCRuntime.MonoNativeFunctionWrapper]
  public delegate void SwigDelegateICalibrationResultsListenerProxy_0(IntPtr intPtr, IntPtr arg0);
  
  /// <summary>
  /// Attribute types used only as tags on the callback and delegate in this class.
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
  /// Static, so the delegate passed to native code is never collected while the type is loaded.
  /// </summary>
  private static SwigDelegateICalibrationResultsListenerProxy_0 swigDelegate0 = new SwigDelegateICalibrationResultsListenerProxy_0(SwigDirectorCalibrationResults);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(CalibrationResultsEventProxy) };
  /// <summary>
  /// One map for all instances; each access locks the map itself.
  /// </summary>
  private static global::System.Collections.Generic.Dictionary<global::System.IntPtr, GCHandle> swigDelegateMap = new System.Collections.Generic.Dictionary<global::System.IntPtr, GCHandle>();
}

}
