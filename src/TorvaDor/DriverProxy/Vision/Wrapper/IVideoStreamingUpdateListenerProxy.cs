/*
 * Wraps a native video-streaming update listener so that managed subclasses can receive its
 * callbacks. The parameterless constructor creates the native object, and SwigDirectorInit then
 * uses reflection to check whether the runtime type overrides videoStreamingUpdate. If it does, a
 * weak handle is stored in the static gch table under the native address, and the static delegate
 * is handed to native code. Native callbacks enter SwigDirectorvideoStreamingUpdate, which looks
 * up that address under a lock and forwards the event to the managed override. Dispose removes the
 * table entry and, when this wrapper owns the native object, deletes it; the finalizer also calls
 * Dispose.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CaptureParameters;

public class IVideoStreamingUpdateListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IVideoStreamingUpdateListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IVideoStreamingUpdateListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IVideoStreamingUpdateListenerProxy() {
    Dispose();
  }

  public class ObjCRuntime {
    public class MonoPInvokeCallbackAttribute : Attribute {
      private Type type;
      public MonoPInvokeCallbackAttribute(Type t) {
        type = t;
      }
    }

    public class MonoNativeFunctionWrapperAttribute : Attribute {
    }
  }

  [ObjCRuntime.MonoNativeFunctionWrapper]
  public delegate void SwigDelegateIVideoStreamingUpdateListenerProxy_0(IntPtr intPtr, IntPtr arg0);

  /// <summary>
  /// The handle is weak, so the table entry does not keep this wrapper alive; once the wrapper is
  /// collected, Target becomes null and callbacks are dropped.
  /// </summary>
  private GCHandle swigGCHandle;

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The entry is removed before the native delete, so a new object at the freed address
          // cannot collide with it.
          swigDirectorDisconnect();
          VisionNativeMethods.CSharp_delete_IVideoStreamingUpdateListenerProxy(swigCPtr);
        }
        // The handle is cleared even for non-owned wrappers, so a repeated Dispose or the later
        // finalizer finds a zero handle and does nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is IVideoStreamingUpdateListenerProxy)
          equal = (((IVideoStreamingUpdateListenerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      return equal;
  }

  public override int GetHashCode() {
    // The cast truncates the 64-bit address to int; for example, 0x100000010 hashes to 0x10.
    // Wrappers that are equal share an address and so share a hash.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void videoStreamingUpdate(VideoStreamingUpdateEventProxy arg0) {
    VisionNativeMethods.CSharp_IVideoStreamingUpdateListenerProxy_videoStreamingUpdate(swigCPtr, VideoStreamingUpdateEventProxy.getCPtr(arg0));
    if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIVideoStreamingUpdateListenerProxy_0))]
  private static void SwigDirectorvideoStreamingUpdate(System.IntPtr jarg1, System.IntPtr jarg2) {
    lock(gch)
    {
      // jarg1 is the native object's address, the same key SwigDirectorInit stored, and the lookup
      // holds the gch lock so it cannot interleave with a disconnect.
      IVideoStreamingUpdateListenerProxy obj = (IVideoStreamingUpdateListenerProxy)gch[jarg1].Target;
      if (obj == null)
        return;
      // The event wrapper is built with ownership false, so its finalizer will not delete the
      // native event that was passed in.
      obj.videoStreamingUpdate(new VideoStreamingUpdateEventProxy(jarg2, false));
    }
  }

  private void SwigDirectorInit() {
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // The wrapper is registered and given the callback only when a subclass overrides the method.
    // Otherwise there is nothing managed to call back into.
    bool overridden = SwigDerivedClassHasMethod("videoStreamingUpdate", swigMethodTypes0);
    if (overridden)
    {
      lock(gch)
      {
          gch.Add(swigCPtr.Handle, swigGCHandle);
      }
    }

    VisionNativeMethods.CSharp_IVideoStreamingUpdateListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }

  private void swigDirectorDisconnect() {
    lock(gch)
    {
        gch.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = null;
    // For a subclass L that overrides videoStreamingUpdate(VideoStreamingUpdateEventProxy), the
    // matching method found here has DeclaringType L, so the check below returns true.
    foreach (System.Reflection.MethodInfo candidate in this.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)) {
      if (candidate.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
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
    // A match must be declared on a type derived from this one, so the base declaration and methods
    // from unrelated base types are ignored.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IVideoStreamingUpdateListenerProxy));
    return hasDerivedMethod;
  }

  public IVideoStreamingUpdateListenerProxy() : this(VisionNativeMethods.CSharp_new_IVideoStreamingUpdateListenerProxy(), true) {
  if (VisionNativeMethods.PendingExceptionHolder.HasPendingException) throw VisionNativeMethods.PendingExceptionHolder.TakePendingException();
    // This runs after the chained constructor has set swigCPtr, because the table key is that
    // handle; wrappers built from an existing pointer skip this step and are never registered.
    SwigDirectorInit();
  }
  private static SwigDelegateIVideoStreamingUpdateListenerProxy_0 swigDelegate0 = new SwigDelegateIVideoStreamingUpdateListenerProxy_0(SwigDirectorvideoStreamingUpdate);
  private static Type[] swigMethodTypes0 = new Type[] { typeof(VideoStreamingUpdateEventProxy) };
  private static Dictionary<IntPtr, GCHandle> gch = new Dictionary<IntPtr, GCHandle>();
}

}
