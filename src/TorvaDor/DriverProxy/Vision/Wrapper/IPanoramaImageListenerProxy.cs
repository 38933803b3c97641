/*
 * Lets managed subclasses receive native panorama update callbacks. The parameterless constructor
 * creates an owned native listener and then connects it. If the runtime type overrides
 * onPanoramaUpdate, the instance is stored in a static map keyed by its native address, and a
 * static delegate is handed to native code. Native calls then arrive at
 * SwigDirectorOnPanoramaUpdate, which finds the instance in the map and dispatches to the
 * override. Dispose removes the map entry before deleting the native listener.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using CaptureParameters;

public class IPanoramaImageListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// This is a weak handle to this instance, so the static map that stores it does not by itself
  /// keep a listener alive.
  /// </summary>
  private GCHandle gch;

  public IPanoramaImageListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IPanoramaImageListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramaImageListenerProxy() {
  Dispose();
}

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The entry is removed before the native listener is deleted. Dictionary.Remove on an
          // absent key is a no-op, which covers listeners that never registered.
          UnregisterDirector();
          VisionNativeMethods.CSharp_delete_IPanoramaImageListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPanoramaImageListenerProxy)
      equal = (((IPanoramaImageListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Connection happens only after the pending-exception check, so a failed native construction
  /// throws before anything is registered.
  /// </summary>
  public IPanoramaImageListenerProxy() : this(VisionNativeMethods.CSharp_new_IPanoramaImageListenerProxy(), true) {
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    SwigDirectorInit();
  }

  public virtual void onPanoramaUpdate(PanoramaUpdateEventProxy panoramaUpdate) {
    VisionNativeMethods.CSharp_IPanoramaImageListenerProxy_onPanoramaUpdate(swigCPtr, PanoramaUpdateEventProxy.getCPtr(panoramaUpdate));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  private void SwigDirectorInit() {
    gch = GCHandle.Alloc(this, GCHandleType.Weak);
    // Registration and the callback happen only when a subclass overrides the method; otherwise
    // native code keeps its own handling.
    bool overridden = SwigDerivedClassHasMethod("onPanoramaUpdate", swigMethodTypes0);
    if (overridden) {
      lock(swigDerivedClassReferenceMap) {
        swigDerivedClassReferenceMap.Add(swigCPtr.Handle, gch);
      }
    }
    // Native code gets the delegate only when a managed override exists, and null otherwise. This
    // matches the map, which holds entries only for overriding instances.
    VisionNativeMethods.CSharp_IPanoramaImageListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }

  private void UnregisterDirector() {
    lock(swigDerivedClassReferenceMap) {
      swigDerivedClassReferenceMap.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = null;
    // Scans the runtime type's public and non-public instance methods and takes the first one with
    // the given name whose parameter types match exactly, in order.
    foreach (MethodInfo candidate in this.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)) {
      if (candidate.Name != methodName)
        continue;
      ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length)
        continue;
      bool typesMatch = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          typesMatch = false;
          break;
        }
      }
      if (typesMatch) {
        methodInfo = candidate;
        break;
      }
    }
    // True only when a type derived from IPanoramaImageListenerProxy declares the matching
    // method; the base class itself does not pass this check.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IPanoramaImageListenerProxy));
    return hasDerivedMethod;
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIPanoramaImageListenerProxy_0))]
  private static void SwigDirectorOnPanoramaUpdate(IntPtr cPtr, IntPtr panoramaUpdate) {
    lock(swigDerivedClassReferenceMap) {
      // Looks up the instance by the native address passed back. The map lock is held through the
      // call to the override.
      GCHandle gch = swigDerivedClassReferenceMap[cPtr];
      IPanoramaImageListenerProxy target = (IPanoramaImageListenerProxy)gch.Target;
      // A collected target yields null and the update is dropped. The event wrapper is built with
      // ownership false, so the native event is not deleted through it.
      if (target != null)
        target.onPanoramaUpdate(new PanoramaUpdateEventProxy(panoramaUpdate, false));
    }
  }
  /// <summary>
  /// Held in a static field so the delegate stays reachable for as long as native code may call
  /// through it.
  /// </summary>
  private static SwigDelegateIPanoramaImageListenerProxy_0 swigDelegate0 = new SwigDelegateIPanoramaImageListenerProxy_0(SwigDirectorOnPanoramaUpdate);
  private static Type[] swigMethodTypes0 = new Type[] { typeof(PanoramaUpdateEventProxy) };
  /// <summary>
  /// Shared by all instances and guarded by locking on itself; keys are native listener addresses.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> swigDerivedClassReferenceMap = new Dictionary<IntPtr, GCHandle>();

  /// <summary>
  /// Local attribute types carrying the Mono callback attribute names. In this code they only mark
  /// the callback and the delegate type, and the callback attribute records the delegate type.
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

  // Type-safe delegate declarations
  [ObjCRuntime.MonoNativeFunctionWrapper]
  public delegate void SwigDelegateIPanoramaImageListenerProxy_0(IntPtr intPtr, IntPtr panoramaUpdate);
}

}
