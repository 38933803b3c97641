/*
 * Wraps a native focus-mode listener so managed code can call it or subclass it to receive the
 * event. The public constructor creates and owns the native object, then connects callbacks. If
 * the runtime type overrides focusModeChanged, a weak handle to the instance goes into a static
 * map keyed by the native address, and a static delegate is handed to native code. When native
 * code raises the event it calls that delegate with the address, which the map resolves back to
 * the managed override. Dispose removes the map entry before deleting the native object, and
 * deletes only when this wrapper owns it.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IFocusModeChangedListenerProxy : System.IDisposable {
  /// <summary>
  /// Native address of the wrapped object; HandleRef keeps this wrapper reachable for the length of
  /// any native call that receives it. It is zeroed by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; it is cleared before the delete, so a second
  /// Dispose skips deletion and only resets the handle.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak, so the callback map does not keep the wrapper alive; once it is collected, Target reads
  /// null.
  /// </summary>
  private GCHandle swigGCHandle;

  /// <summary>
  /// Wraps an existing pointer without connecting callbacks, so native events never reach an
  /// override on a wrapper built this way.
  /// </summary>
  internal IFocusModeChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IFocusModeChangedListenerProxy obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFocusModeChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
	  if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
	    swigCMemOwn = false;
	    // The callback map entry is removed before the native delete, so a new object at the freed
	    // address cannot collide with it.
	    SwigDirectorDisconnect();
	    global::CaptureParameters.VisionNativeMethods.CSharp_delete_IFocusModeChangedListenerProxy(swigCPtr);
	  }
	  // The handle is zeroed whether or not this wrapper owned the object, so later calls on it
	  // pass a null pointer.
	  swigCPtr = new HandleRef(null, IntPtr.Zero);
	  GC.SuppressFinalize(this);
	}
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Equality is by native address: two wrappers around one native object are equal, and any two
    // disposed wrappers (both zero) are equal too.
    if (obj is IFocusModeChangedListenerProxy)
      equal = (((IFocusModeChangedListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // The cast keeps the low 32 bits of the address, so addresses that differ only above bit 31
    // share a hash code.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void focusModeChanged(FocusModeChangedEventProxy arg0) {
    // Calls the native implementation, so an override that calls base reaches native behaviour; a
    // native error stored in the pending holder is rethrown here.
    global::CaptureParameters.VisionNativeMethods.CSharp_IFocusModeChangedListenerProxy_focusModeChanged(swigCPtr, FocusModeChangedEventProxy.GetHandle(arg0));
    if (global::CaptureParameters.VisionNativeMethods.PendingExceptionHolder.HasPendingException) {
      throw global::CaptureParameters.VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    }
  }

  public IFocusModeChangedListenerProxy() : this(global::CaptureParameters.VisionNativeMethods.CSharp_new_IFocusModeChangedListenerProxy(), true) {
    // A failed native constructor is reported before any callback registration takes place.
    if (global::CaptureParameters.VisionNativeMethods.PendingExceptionHolder.HasPendingException) {
      throw global::CaptureParameters.VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    }
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Allocated for every instance, even when nothing is registered in the map.
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Only instances whose type overrides focusModeChanged are registered and given the callback;
    // otherwise native code keeps its own handling.
    bool overridden = SwigDerivedClassHasMethod("focusModeChanged", swigMethodTypes0);
    if (overridden) {
      lock(swigDirectorCallbackMap) {
        swigDirectorCallbackMap.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    // A null delegate tells native code that no managed override exists.
    global::CaptureParameters.VisionNativeMethods.CSharp_IFocusModeChangedListenerProxy_director_connect(swigCPtr, overridden ? swigDelegateIFocusModeChangedListenerProxy_0 : null);
  }

  private void SwigDirectorDisconnect() {
    lock(swigDirectorCallbackMap) {
      swigDirectorCallbackMap.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Scans the runtime type's instance methods for the first one whose name and exact parameter
  /// types match. For example, a subclass overriding focusModeChanged(FocusModeChangedEventProxy)
  /// yields a method declared in that subclass, so the result is true, while a plain instance of
  /// this class finds the declaration here and gets false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = null;
    System.Reflection.MethodInfo[] methodInfos = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    for (int i = 0; i < methodInfos.Length; ++i) {
      if (methodInfos[i].Name.Equals(methodName)) {
	System.Reflection.ParameterInfo[] parameterInfos = methodInfos[i].GetParameters();
	if ((parameterInfos != null) && (parameterInfos.Length == methodTypes.Length)) {
	  bool parametersEqual = true;
	  for (int j = 0; j < parameterInfos.Length; j++) {
	    if (parameterInfos[j].ParameterType != methodTypes[j]) {
              parametersEqual = false;
              break;
	    }
	  }
	  if (parametersEqual) {
	    methodInfo = methodInfos[i];
	    break;
	  }
	}
      }
    }
    if (methodInfo != null) {
      // The match must come from a subclass for the override to count.
      return methodInfo.DeclaringType.IsSubclassOf(typeof(IFocusModeChangedListenerProxy));
    } else {
      return false;
    }
  }

  public class ObjCRuntime {
    /// <summary>
    /// The type is stored but nothing here reads it; the attribute serves only as a marker on the
    /// callback.
    /// </summary>
    public class MonoPInvokeCallbackAttribute : System.Attribute {
      private Type type;
      public MonoPInvokeCallbackAttribute(Type t) { type = t; }
    }

    public class MonoNativeFunctionWrapperAttribute : System.Attribute {
    }
  }

  [global::TorvaDor.DriverProxy.Vision.Wrapper.IFocusModeChangedListenerProxy.ObjCRuntime.MonoNativeFunctionWrapperAttribute]
  public delegate void SwigDelegateIFocusModeChangedListenerProxy_0(IntPtr intPtr, IntPtr arg0);

  [global::TorvaDor.DriverProxy.Vision.Wrapper.IFocusModeChangedListenerProxy.ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(SwigDelegateIFocusModeChangedListenerProxy_0))]
  private static void SwigDirectorfocusModeChanged(IntPtr intPtr, IntPtr arg0) {
    lock(swigDirectorCallbackMap) {
      // The indexer throws if the address was never registered or has already been removed by
      // Dispose.
      GCHandle gch = swigDirectorCallbackMap[intPtr];
      IFocusModeChangedListenerProxy target = (IFocusModeChangedListenerProxy)gch.Target;
      if (target != null) {
        // The event wrapper does not take ownership, so native code still frees the event. The map
        // lock stays held while the override runs.
        target.focusModeChanged(new FocusModeChangedEventProxy(arg0, false));
      }
    }
  }

  /// <summary>
  /// Static, so the delegate given to native code stays alive for the life of the process rather
  /// than being collected.
  /// </summary>
  private static SwigDelegateIFocusModeChangedListenerProxy_0 swigDelegateIFocusModeChangedListenerProxy_0 = new SwigDelegateIFocusModeChangedListenerProxy_0(SwigDirectorfocusModeChanged);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(FocusModeChangedEventProxy) };

  /// <summary>
  /// Shared by all instances and guarded by locking on itself; keys are native addresses.
  /// </summary>
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDirectorCallbackMap = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();

}
}
