/*
 * Lets C# code receive calibration state change notifications from native code. The parameterless
 * constructor creates a native listener and connects it. If the runtime class overrides
 * calibrationStateChanged, its native pointer is stored in a static table next to a weak GCHandle,
 * and native code is handed one shared static callback. When native code calls back, that callback
 * looks up the instance by pointer and runs the override with a non-owning event wrapper. Dispose
 * removes the table entry before deleting the native listener. Wrappers built from an existing
 * pointer skip connection entirely.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper
{
public class ICalibrationStateChangedListenerProxy : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// The handle is weak, so it does not keep the listener alive. Its Target becomes null after
  /// collection, and the callback checks for that.
  /// </summary>
  private global::System.Runtime.InteropServices.GCHandle swigGCHandle;

  public ICalibrationStateChangedListenerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(ICalibrationStateChangedListenerProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationStateChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Removing the entry before the delete matters because Dictionary.Add throws on a
          // duplicate key, which would happen if a later native listener reused this pointer while
          // a stale entry remained.
          swigReleaseGCHandle();
          TorvaDorCommonPINVOKE.delete_ICalibrationStateChangedListenerProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality means wrapping the same native listener, so two wrappers of one pointer compare
  /// equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equals = false;
    if (obj is ICalibrationStateChangedListenerProxy) {
      equals = (((ICalibrationStateChangedListenerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    }
    return equals;
  }

  public override int GetHashCode() {
    // The 64-bit pointer is truncated to int, and equal pointers still give equal hashes, as
    // Equals requires.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The base version calls the native implementation. A null argument is passed as a zero pointer
  /// through getCPtr.
  /// </summary>
  public virtual void calibrationStateChanged(CalibrationStateChangedEventProxy arg0) {
    TorvaDorCommonPINVOKE.ICalibrationStateChangedListenerProxy_calibrationStateChanged(swigCPtr, CalibrationStateChangedEventProxy.getCPtr(arg0));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public ICalibrationStateChangedListenerProxy() : this(TorvaDorCommonPINVOKE.new_ICalibrationStateChangedListenerProxy(), true) {
    // The pending exception is checked before connecting, so a failed native construction is never
    // registered in the lookup table.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    swigDirectorConnect();
  }

  private void swigDirectorConnect() {
    swigGCHandle = global::System.Runtime.InteropServices.GCHandle.Alloc(this, global::System.Runtime.InteropServices.GCHandleType.Weak);
    // Only instances whose class overrides calibrationStateChanged are registered and given the
    // shared static delegate; others keep the native implementation and are never looked up.
    bool overridden = SwigDerivedClassHasMethod("calibrationStateChanged", swigMethodTypes0);
    if (overridden)
      lock (swigDelegateLookup) swigDelegateLookup.Add(swigCPtr.Handle, swigGCHandle);
    // The lookup table, not the delegate, picks the target instance.
    TorvaDorCommonPINVOKE.ICalibrationStateChangedListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }

  private void swigReleaseGCHandle() {
    // Dictionary.Remove on an absent key is a no-op, so instances that never registered can be
    // disposed without error.
    lock (swigDelegateLookup) swigDelegateLookup.Remove(swigCPtr.Handle);
  }

  /// <summary>
  /// Searches the runtime type's public and non-public instance methods for one with this name and
  /// exactly these parameter types. It returns true only when the declaring type is a strict
  /// subclass. An override in a derived class yields true, while a plain instance finds the method
  /// declared on this class itself, and IsSubclassOf returns false for that.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    global::System.Reflection.MethodInfo methodInfo = null;
    global::System.Reflection.MethodInfo[] methodInfos =
      this.GetType().GetMethods(global::System.Reflection.BindingFlags.NonPublic |
      global::System.Reflection.BindingFlags.Public |
      global::System.Reflection.BindingFlags.Instance);
    for (int i = 0; (i < methodInfos.Length) && (methodInfo == null); ++i) {
      if (methodInfos[i].Name == methodName)
      {
        global::System.Reflection.ParameterInfo[] methodParameters = methodInfos[i].GetParameters();
        if ((methodParameters != null) && (methodParameters.Length == methodTypes.Length))
        {
          bool parametersMatch = true;
          for (int j = 0; (j < methodParameters.Length) && parametersMatch; ++j)
          {
            if (methodParameters[j].ParameterType != methodTypes[j])
              parametersMatch = false;
          }
          if (parametersMatch)
            methodInfo = methodInfos[i];
        }
      }
    }
    if (methodInfo != null)
      return methodInfo.DeclaringType.IsSubclassOf(typeof(ICalibrationStateChangedListenerProxy));
    else
      return false;
  }

  [ICalibrationStateChangedListenerProxy.ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateICalibrationStateChangedListenerProxy_0))]
  private static void SwigDirectorcalibrationStateChanged(global::System.IntPtr swigCPtr, global::System.IntPtr jarg0) {
    global::System.Runtime.InteropServices.GCHandle gch;
    lock (swigDelegateLookup) {
      // The dictionary indexer throws KeyNotFoundException if the pointer was never registered or
      // has already been removed.
      gch = swigDelegateLookup[swigCPtr];
      ICalibrationStateChangedListenerProxy swigObj = (ICalibrationStateChangedListenerProxy)gch.Target;
      // The lock is held while the override runs, so any other registration or Dispose waits until
      // the handler returns.
      if (swigObj != null) swigObj.calibrationStateChanged(new global::TorvaDor.DriverProxy.Common.Wrapper.CalibrationStateChangedEventProxy(jarg0, false));
    }
  }

  /// <summary>
  /// Holding the delegate in a static field keeps it reachable for the process lifetime, so the
  /// function pointer passed to native code stays valid.
  /// </summary>
  private static SwigDelegateICalibrationStateChangedListenerProxy_0 swigDelegate0 = new SwigDelegateICalibrationStateChangedListenerProxy_0(SwigDirectorcalibrationStateChanged);
  /// <summary>
  /// These are the parameter types that SwigDerivedClassHasMethod must match exactly to detect an
  /// override.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(CalibrationStateChangedEventProxy) };
#region ObjCRuntime

  public class ObjCRuntime
  {

  public class MonoPInvokeCallbackAttribute : global::System.Attribute {
    private global::System.Type type;
    public MonoPInvokeCallbackAttribute(global::System.Type t) { type = t; }
  }

  public class MonoNativeFunctionWrapperAttribute : global::System.Attribute {
  }

}

  [ICalibrationStateChangedListenerProxy.ObjCRuntime.MonoNativeFunctionWrapperAttribute]
  public delegate void SwigDelegateICalibrationStateChangedListenerProxy_0(global::System.IntPtr intPtr, global::System.IntPtr arg0);
  /// <summary>
  /// Maps native listener pointers to weak handles. Every read and write locks on this dictionary.
  /// </summary>
  private static global::System.Collections.Generic.Dictionary<global::System.IntPtr, global::System.Runtime.InteropServices.GCHandle> swigDelegateLookup = new global::System.Collections.Generic.Dictionary<global::System.IntPtr, global::System.Runtime.InteropServices.GCHandle>();
#endregion
}

}
