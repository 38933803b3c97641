/*
 * Wraps a native panorama-state listener so that managed code can call it and, by subclassing,
 * receive its callbacks. The default constructor creates and owns the native object, then uses
 * reflection to check whether the runtime type overrides onPanoramaStateChange. If it does, the
 * constructor stores a weak handle in a static map keyed by the native address and gives native
 * code a static callback, which looks the instance up and invokes the override. Dispose removes
 * that map entry and deletes the native object, but only when this proxy owns it.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;

public class IPanoramaStateListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle swigSelfHandle;
  
  public IPanoramaStateListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null proxy yields a zero handle, so native code receives a null pointer instead of this call
  /// failing.
  /// </summary>
  public static HandleRef getCPtr(IPanoramaStateListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramaStateListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// Zeroing the handle makes any later call, including the finalizer's, skip all work. A
  /// non-owning proxy only drops its handle; it never deletes or unregisters anything.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Runs before the native delete, so the callback map entry is gone before native code can
          // reuse this address.
          SwigDirectorDisconnect();
          CaptureParameters.VisionNativeMethods.CSharp_delete_IPanoramaStateListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality is by native address, so two proxies that wrap the same object are equal, and so are
  /// any two disposed ones, since both handles are zero.
  /// </summary>
  public override bool Equals(System.Object obj) {
    bool equal = false;
    if (obj is IPanoramaStateListenerProxy)
      equal = (((IPanoramaStateListenerProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    return equal;
  }
  
  public override int GetHashCode() {
    // In a 64-bit process the cast keeps only the low 32 bits of the address.
    return (int)swigCPtr.Handle.ToInt64();
  }

  // ctor
  public IPanoramaStateListenerProxy() : this(CaptureParameters.VisionNativeMethods.CSharp_new_IPanoramaStateListenerProxy(), true) {
    // This check runs before connecting, so a failed native creation throws without registering
    // anything in the map.
    if (CaptureParameters.VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw CaptureParameters.VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    SwigDirectorConnect();
  }

  public virtual void onPanoramaStateChange(PanoramaStateUpdateEventProxy panoramaStateUpdate) {
    CaptureParameters.VisionNativeMethods.CSharp_IPanoramaStateListenerProxy_onPanoramaStateChange(swigCPtr, PanoramaStateUpdateEventProxy.getCPtr(panoramaStateUpdate));
    // Errors raised during the native call are held and then rethrown here once it returns.
    if (CaptureParameters.VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw CaptureParameters.VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  private void SwigDirectorConnect() {
    // The handle is weak, so the map entry does not keep this proxy alive; the callback checks for
    // a collected target.
    swigSelfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Registered and given the callback only when a subclass declares the override; plain
    // instances keep the native handling.
    bool overridden = SwigDerivedClassHasMethod("onPanoramaStateChange", swigMethodTypes0);
    if (overridden) {
      lock(swigDelegates) {
        swigDelegates.Add(swigCPtr.Handle, swigSelfHandle);
      }
    }
    CaptureParameters.VisionNativeMethods.CSharp_IPanoramaStateListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }

  private void SwigDirectorDisconnect() {
    lock(swigDelegates) {
      swigDelegates.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Searches the runtime type's public and non-public instance methods for the first one with this
  /// name and exactly these parameter types. For a plain instance the match is declared on this
  /// class itself, and IsSubclassOf is false for the same type, so the result is false.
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

    // The matching method must be declared on a subclass to count.
    return (methodInfo != null) ? methodInfo.DeclaringType.IsSubclassOf(typeof(IPanoramaStateListenerProxy)) : false;
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIPanoramaStateListenerProxy_0))]
  private static void SwigDirectoronPanoramaStateChange(IntPtr jself, IntPtr panoramaStateUpdate) {
    GCHandle gch = default(GCHandle);
    lock(swigDelegates) {
      // The indexer needs jself to be in the map; SwigDirectorConnect adds it under the same
      // address whenever it passes this callback to native code.
      gch = swigDelegates[jself];
      IPanoramaStateListenerProxy obj = (IPanoramaStateListenerProxy)gch.Target;
      if (obj != null)
        obj.onPanoramaStateChange(new PanoramaStateUpdateEventProxy(panoramaStateUpdate, false));
    }
  }

  /// <summary>
  /// These attribute types only store their arguments; here they mark the static callback and its
  /// delegate type.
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
  public delegate void SwigDelegateIPanoramaStateListenerProxy_0(IntPtr intPtr, IntPtr panoramaStateUpdate);

  /// <summary>
  /// The delegate lives in a static field so it stays reachable for as long as native code may hold
  /// it.
  /// </summary>
  private static SwigDelegateIPanoramaStateListenerProxy_0 swigDelegate0 = new SwigDelegateIPanoramaStateListenerProxy_0(SwigDirectoronPanoramaStateChange);
  /// <summary>
  /// The parameter signature that the reflection check must match exactly.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(PanoramaStateUpdateEventProxy) };
  /// <summary>
  /// Shared by every instance, keyed by native address, and touched only under a lock on itself.
  /// </summary>
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDelegates = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
}

}
