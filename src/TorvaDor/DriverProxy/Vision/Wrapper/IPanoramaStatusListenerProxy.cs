/*
 * Wraps a native panorama-status listener, forwarding managed calls to it and routing native
 * callbacks to a subclass's override. Construction creates an owned native object, then reflection
 * decides whether onPanoramaStatusChange is overridden. Only then is a weak self-handle stored in
 * a static address-keyed map and the static callback passed to native code. On a callback, the map
 * turns the native address back into the managed instance. Owning proxies unregister and delete on
 * Dispose, either when it is called directly or through the finalizer.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IPanoramaStatusListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle swigSelfHandle;
  
  public IPanoramaStatusListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// When obj is null this returns a zero handle rather than throwing.
  /// </summary>
  public static HandleRef getCPtr(IPanoramaStatusListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramaStatusListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// Once the handle is zero, repeat calls do nothing, so the native delete happens at most once.
  /// Proxies that do not own their object skip both unregistering and deleting.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The callback map entry is removed only for owned objects, before the native listener is
          // deleted.
          SwigDirectorDisconnect();
          CaptureParameters.VisionNativeMethods.CSharp_delete_IPanoramaStatusListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two proxies compare equal exactly when they wrap the same native address.
  /// </summary>
  public override bool Equals(System.Object obj) {
    bool equal = false;
    if (obj is IPanoramaStatusListenerProxy)
      equal = (((IPanoramaStatusListenerProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    return equal;
  }
  
  public override int GetHashCode() {
    // The address is truncated to int; for example, in a 64-bit process only the low 32 bits
    // remain.
    return (int)swigCPtr.Handle.ToInt64();
  }

  // ctor
  public IPanoramaStatusListenerProxy() : this(CaptureParameters.VisionNativeMethods.CSharp_new_IPanoramaStatusListenerProxy(), true) {
    // Throws before SwigDirectorConnect, so a failed native creation leaves no map entry.
    if (CaptureParameters.VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw CaptureParameters.VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    SwigDirectorConnect();
  }

  public virtual void onPanoramaStatusChange(PanoramaStatusUpdateEventProxy panoramaStatusUpdate) {
    CaptureParameters.VisionNativeMethods.CSharp_IPanoramaStatusListenerProxy_onPanoramaStatusChange(swigCPtr, PanoramaStatusUpdateEventProxy.getCPtr(panoramaStatusUpdate));
    // Any error recorded while the native call ran is rethrown here after it returns.
    if (CaptureParameters.VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw CaptureParameters.VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  private void SwigDirectorConnect() {
    // The weak handle lets this proxy be collected while still registered; the callback then sees
    // a null target and does nothing.
    swigSelfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Only subclasses that override the handler get a map entry and the callback; others keep the
    // native handling.
    bool overridden = SwigDerivedClassHasMethod("onPanoramaStatusChange", swigMethodTypes0);
    if (overridden) {
      lock(swigDelegates) {
        swigDelegates.Add(swigCPtr.Handle, swigSelfHandle);
      }
    }
    CaptureParameters.VisionNativeMethods.CSharp_IPanoramaStatusListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }

  private void SwigDirectorDisconnect() {
    lock(swigDelegates) {
      swigDelegates.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Returns the first public or non-public instance method on the runtime type whose name and
  /// exact parameter types match, including inherited ones.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    var methods = GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo methodInfo = null;
    foreach (var entry in methods) {
      if (entry.Name == methodName) {
	var parameters = entry.GetParameters();
	if (parameters != null) {
	  if (parameters.Length == methodTypes.Length) {
	    var methodMatches = true;
	    for (int i = 0; i < parameters.Length; ++i) {
	      if (parameters[i].ParameterType != methodTypes[i]) {
		methodMatches = false;
		break;
	      }
	    }
	    if (methodMatches) {
	      methodInfo = entry;
	      break;
	    }
	  }
	}
      }
    }

    // A base-only instance finds the method declared on this class, and a type is not its own
    // subclass, so the result is false.
    return (methodInfo != null) ? methodInfo.DeclaringType.IsSubclassOf(typeof(IPanoramaStatusListenerProxy)) : false;
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIPanoramaStatusListenerProxy_0))]
  private static void SwigDirectoronPanoramaStatusChange(IntPtr jself, IntPtr panoramaStatusUpdate) {
    GCHandle gch = default(GCHandle);
    lock(swigDelegates) {
      // The lookup relies on the entry added during connect; the callback is handed to native code
      // only when that entry exists.
      gch = swigDelegates[jself];
      IPanoramaStatusListenerProxy obj = (IPanoramaStatusListenerProxy)gch.Target;
      if (obj != null)
        obj.onPanoramaStatusChange(new PanoramaStatusUpdateEventProxy(panoramaStatusUpdate, false));
    }
  }

  /// <summary>
  /// Each attribute class just keeps its constructor argument; here they annotate the callback
  /// method and delegate type.
  /// </summary>
  public class ObjCRuntime {
    public ObjCRuntime() {
    }

    public class MonoPInvokeCallbackAttribute : Attribute {
      private Type callbackType;

      public MonoPInvokeCallbackAttribute(Type t) {
        this.callbackType = t;
      }
    }

    public class MonoNativeFunctionWrapperAttribute : Attribute {
      public MonoNativeFunctionWrapperAttribute() {
      }
    }
  }

  [ObjCRuntime.MonoNativeFunctionWrapper]
  public delegate void SwigDelegateIPanoramaStatusListenerProxy_0(IntPtr intPtr, IntPtr panoramaStatusUpdate);

  /// <summary>
  /// Keeping this delegate in a static field keeps it reachable while native code may still call
  /// it.
  /// </summary>
  private static SwigDelegateIPanoramaStatusListenerProxy_0 swigDelegate0 = new SwigDelegateIPanoramaStatusListenerProxy_0(SwigDirectoronPanoramaStatusChange);
  /// <summary>
  /// The exact parameter list that an override must have to be detected.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(PanoramaStatusUpdateEventProxy) };
  /// <summary>
  /// One map shared across instances, from native address to weak self-handle, and always used
  /// under a lock on the map.
  /// </summary>
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDelegates = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
}

}
