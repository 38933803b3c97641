/*
 * Wraps a native focus-state listener, following the same path as the focus-mode listener. The
 * public constructor creates and owns the native object. When the runtime type overrides
 * focusStateChanged, the instance is registered through a weak handle in a static address-keyed
 * map, and a static callback delegate goes to native code. Native events arrive at that callback,
 * which looks up the address and forwards the event to the override. Dispose unregisters the
 * instance and deletes the native object only when owned.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IFocusStateChangedListenerProxy : System.IDisposable {
  /// <summary>
  /// Native address, held via HandleRef so this wrapper stays alive during native calls; reset to
  /// zero by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag; it is cleared before the native delete, so repeated Dispose calls delete at
  /// most once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle stored in the map; it does not prevent collection of this wrapper.
  /// </summary>
  private GCHandle swigGCHandle;

  /// <summary>
  /// Builds a wrapper around an existing pointer without registering callbacks.
  /// </summary>
  internal IFocusStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IFocusStateChangedListenerProxy obj) {
    // Returns a zero handle for null so native code sees a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFocusStateChangedListenerProxy() {
    // Disposes a wrapper that was never disposed explicitly.
    Dispose();
  }

  public virtual void Dispose() {
    // Locking on the instance makes concurrent Dispose calls run one at a time.
    lock(this) {
	  if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
	    swigCMemOwn = false;
	    // The map entry is removed before the native delete, keyed by the handle that is still set
	    // at this point.
	    SwigDirectorDisconnect();
	    global::CaptureParameters.VisionNativeMethods.CSharp_delete_IFocusStateChangedListenerProxy(swigCPtr);
	  }
	  swigCPtr = new HandleRef(null, IntPtr.Zero);
	  GC.SuppressFinalize(this);
	}
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Compares native addresses, so distinct wrappers of one object are equal.
    if (obj is IFocusStateChangedListenerProxy)
      equal = (((IFocusStateChangedListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // Only the low 32 bits of the address survive the cast.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void focusStateChanged(FocusStateChangedEventProxy arg0) {
    // A native error recorded during the call is thrown after it returns.
    global::CaptureParameters.VisionNativeMethods.CSharp_IFocusStateChangedListenerProxy_focusStateChanged(swigCPtr, FocusStateChangedEventProxy.GetHandle(arg0));
    if (global::CaptureParameters.VisionNativeMethods.PendingExceptionHolder.HasPendingException) {
      throw global::CaptureParameters.VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    }
  }

  public IFocusStateChangedListenerProxy() : this(global::CaptureParameters.VisionNativeMethods.CSharp_new_IFocusStateChangedListenerProxy(), true) {
    // Throws before connecting when native construction reported an error.
    if (global::CaptureParameters.VisionNativeMethods.PendingExceptionHolder.HasPendingException) {
      throw global::CaptureParameters.VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    }
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Registration and the callback require the runtime type to override
    // focusStateChanged(FocusStateChangedEventProxy); otherwise native code keeps its own handling.
    bool overridden = SwigDerivedClassHasMethod("focusStateChanged", swigMethodTypes0);
    if (overridden) {
      lock(swigDirectorCallbackMap) {
        // Add throws if the address is already a key, so each native address can be registered
        // once at a time.
        swigDirectorCallbackMap.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    // Passes the callback only when an override exists, otherwise null.
    global::CaptureParameters.VisionNativeMethods.CSharp_IFocusStateChangedListenerProxy_director_connect(swigCPtr, overridden ? swigDelegateIFocusStateChangedListenerProxy_0 : null);
  }

  private void SwigDirectorDisconnect() {
    lock(swigDirectorCallbackMap) {
      swigDirectorCallbackMap.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Matches by method name and exact parameter types, then counts the match only if its declaring
  /// type is a subclass. A plain instance therefore returns false.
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
      return methodInfo.DeclaringType.IsSubclassOf(typeof(IFocusStateChangedListenerProxy));
    } else {
      return false;
    }
  }

  public class ObjCRuntime {
    public class MonoPInvokeCallbackAttribute : System.Attribute {
      private Type type;
      public MonoPInvokeCallbackAttribute(Type t) { type = t; }
    }

    public class MonoNativeFunctionWrapperAttribute : System.Attribute {
    }
  }

  [global::TorvaDor.DriverProxy.Vision.Wrapper.IFocusStateChangedListenerProxy.ObjCRuntime.MonoNativeFunctionWrapperAttribute]
  public delegate void SwigDelegateIFocusStateChangedListenerProxy_0(IntPtr intPtr, IntPtr arg0);

  [global::TorvaDor.DriverProxy.Vision.Wrapper.IFocusStateChangedListenerProxy.ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(SwigDelegateIFocusStateChangedListenerProxy_0))]
  private static void SwigDirectorfocusStateChanged(IntPtr intPtr, IntPtr arg0) {
    lock(swigDirectorCallbackMap) {
      // Throws if no entry exists for the address.
      GCHandle gch = swigDirectorCallbackMap[intPtr];
      IFocusStateChangedListenerProxy target = (IFocusStateChangedListenerProxy)gch.Target;
      if (target != null) {
        // Wraps the native event without ownership; the override runs under the map lock.
        target.focusStateChanged(new FocusStateChangedEventProxy(arg0, false));
      }
    }
  }

  /// <summary>
  /// Held statically so the native callback pointer stays valid.
  /// </summary>
  private static SwigDelegateIFocusStateChangedListenerProxy_0 swigDelegateIFocusStateChangedListenerProxy_0 = new SwigDelegateIFocusStateChangedListenerProxy_0(SwigDirectorfocusStateChanged);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(FocusStateChangedEventProxy) };

  /// <summary>
  /// Registry shared by all instances, keyed by native address.
  /// </summary>
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDirectorCallbackMap = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();

}
}
