/*
 * Wraps a native firmware-update progress listener so managed code can call it and also receive
 * its progress callbacks. Each proxy holds a native pointer and an ownership flag, and Dispose
 * deletes the native object only when the proxy owns it. The parameterless constructor creates an
 * owned native object and then connects a director. If a subclass overrides
 * onFirmwareUpdateProgress, the native pointer is mapped to a weak handle of the proxy in a static
 * dictionary, and a static delegate is given to native code, which routes each callback back
 * through that map. Dispose removes the map entry before deleting the native object.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System.Runtime.InteropServices;

public class IFirmwareUpdateProgressListenerProxy : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
/// <summary>
/// Weak handle to this proxy, allocated in SwigDirectorConnect; being weak, the callback map does
/// not by itself keep the proxy from being collected.
/// </summary>
private System.Runtime.InteropServices.GCHandle swigDirectorReference;



  /// <summary>
  /// Wraps an existing native pointer without connecting a director; cMemoryOwn decides whether
  /// Dispose later deletes the native object.
  /// </summary>
  public IFirmwareUpdateProgressListenerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) { swigCMemOwn = cMemoryOwn; swigCPtr = new HandleRef(this, cPtr); }

  public static HandleRef getCPtr(IFirmwareUpdateProgressListenerProxy obj) {
    // A null proxy maps to a zero handle, so native calls receive a null pointer rather than
    // failing here.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
  ~IFirmwareUpdateProgressListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// Repeated calls do nothing further, because the first call zeroes the handle; a non-owning
  /// proxy only drops its pointer and never deletes the native object.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Runs before the native delete so no callback can find this pointer in the cache once
          // the object is gone.
          SwigDirectorDisconnect();
          TorvaDorCommonPINVOKE.delete_IFirmwareUpdateProgressListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFirmwareUpdateProgressListenerProxy)
      equal = (((IFirmwareUpdateProgressListenerProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // Hash is the native address truncated to 32 bits, e.g. address 0x100000010 gives 16, so
    // proxies equal by address also hash equally.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Subclasses override this to receive callbacks; the base version forwards to the native
  /// implementation and rethrows any exception native code left pending.
  /// </summary>
  public virtual void onFirmwareUpdateProgress(int progress) {
    TorvaDorCommonPINVOKE.IFirmwareUpdateProgressListenerProxy_onFirmwareUpdateProgress(swigCPtr, progress);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native object must exist before SwigDirectorConnect, because the callback map is keyed by
  /// its pointer.
  /// </summary>
  public IFirmwareUpdateProgressListenerProxy() : this(TorvaDorCommonPINVOKE.new_IFirmwareUpdateProgressListenerProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    swigDirectorReference = GCHandle.Alloc(this, GCHandleType.Weak);
    // Checks by reflection whether a subclass supplied its own onFirmwareUpdateProgress(int).
    bool overridden = SwigDerivedClassHasMethod("onFirmwareUpdateProgress", swigMethodTypes0);
    if (overridden) {
      lock (swigDerivedClassHasMethodCache) {
        swigDerivedClassHasMethodCache.Add(swigCPtr.Handle, swigDirectorReference);
      }
    }

    // Passing null when there is no override leaves native code without a managed callback for
    // this object.
    TorvaDorCommonPINVOKE.IFirmwareUpdateProgressListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }

  private void SwigDirectorDisconnect() {
    lock (swigDerivedClassHasMethodCache) {
      swigDerivedClassHasMethodCache.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Takes the first method whose name and exact parameter types match; for a subclass override of
  /// onFirmwareUpdateProgress(int), the returned method's DeclaringType is the subclass, so the
  /// check below succeeds.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    global::System.Reflection.MethodInfo[] methods = GetType().GetMethods(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance);
    global::System.Reflection.MethodInfo methodInfo = null;
    for (int i = 0; i < methods.Length; i++) {
      global::System.Reflection.MethodInfo candidate = methods[i];
      if (candidate.Name != methodName)
        continue;
      global::System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int j = 0; j < parameters.Length; j++) {
        if (parameters[j].ParameterType != methodTypes[j]) {
          parametersMatch = false;
          break;
        }
      }
      if (parametersMatch) {
        methodInfo = candidate;
        break;
      }
    }
    // Requires the override to come from a subclass of this class, not from this class itself or
    // an unrelated type.
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IFirmwareUpdateProgressListenerProxy));
  }

  [ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(SwigDelegateIFirmwareUpdateProgressListenerProxy_0))]
  private static void SwigDirectoronFirmwareUpdateProgress(global::System.IntPtr jself, int progress) {
    lock (swigDerivedClassHasMethodCache) {
      global::System.Runtime.InteropServices.GCHandle handle = swigDerivedClassHasMethodCache[jself];
      IFirmwareUpdateProgressListenerProxy target = (IFirmwareUpdateProgressListenerProxy)handle.Target;
      if (target != null) target.onFirmwareUpdateProgress(progress);
    }
  }

  /// <summary>
  /// Declares the attribute types applied to the callback and the delegate below; here they only
  /// store the given type and add no behavior.
  /// </summary>
  public class ObjCRuntime {
    public class MonoPInvokeCallbackAttribute : global::System.Attribute
    {
      private global::System.Type type;
      public MonoPInvokeCallbackAttribute(global::System.Type t) { type = t; }
    }

    public class MonoNativeFunctionWrapperAttribute : global::System.Attribute
    {
      public MonoNativeFunctionWrapperAttribute() {}
    }
  }

  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate void SwigDelegateIFirmwareUpdateProgressListenerProxy_0(global::System.IntPtr intPtr, int progress);

  /// <summary>
  /// Held in a static field so the delegate handed to native code stays reachable for the process
  /// lifetime and its function pointer stays valid.
  /// </summary>
  private static SwigDelegateIFirmwareUpdateProgressListenerProxy_0 swigDelegate0 = new SwigDelegateIFirmwareUpdateProgressListenerProxy_0(SwigDirectoronFirmwareUpdateProgress);
  /// <summary>
  /// Parameter types an override must have to count as overriding onFirmwareUpdateProgress.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(int) };
  /// <summary>
  /// Shared by all instances and locked on itself for every access; maps a native pointer to the
  /// weak handle of its proxy.
  /// </summary>
  private static global::System.Collections.Generic.Dictionary<global::System.IntPtr, global::System.Runtime.InteropServices.GCHandle> swigDerivedClassHasMethodCache = new global::System.Collections.Generic.Dictionary<global::System.IntPtr, global::System.Runtime.InteropServices.GCHandle>();
}

}
