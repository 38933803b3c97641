/*
 * Wraps a native file-progress listener in a managed class so that native code can call a C#
 * subclass's OnFileProgress override. The parameterless constructor creates and owns the native
 * object. It then uses reflection to decide whether to put a weak handle in a static table keyed
 * by the native address and give native code a static callback. On a native progress event, the
 * callback looks up that handle and, if the object is still alive, calls OnFileProgress with a
 * non-owning IFileInfoProxy. Dispose, called directly or from the finalizer, removes the entry and
 * deletes the native object only when this wrapper owns it.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace TorvaDor.DriverProxy.Common.Wrapper {
public class IFileProgressListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle gch;
  /// <summary>
  /// Wraps an existing native pointer with no callback registration, so native calls on it never
  /// reach C# overrides. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public IFileProgressListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFileProgressListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFileProgressListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared and the table entry removed before the native delete. The zeroed
          // handle then makes any later Dispose skip straight to SuppressFinalize.
          swigCMemOwn = false;
          SwigExit();
          TorvaDorCommonPINVOKE.delete_IFileProgressListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFileProgressListenerProxy) {
      // Compares native addresses only, so two wrappers of one native object are equal, and so are
      // any two disposed wrappers, since both hold zero.
      equal = (((IFileProgressListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void OnFileProgress(int progress, IFileInfoProxy fileInfo) {
    TorvaDorCommonPINVOKE.IFileProgressListenerProxy_OnFileProgress(swigCPtr, progress, IFileInfoProxy.getCPtr(fileInfo));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The chained constructor must set swigCPtr first, because both the table key and the connect
  /// call use it.
  /// </summary>
  public IFileProgressListenerProxy() : this(TorvaDorCommonPINVOKE.new_IFileProgressListenerProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    SwigConstructIFileProgressListenerProxy();
  }

  private void SwigConstructIFileProgressListenerProxy() {
    // The weak handle lets the listener be collected. Once it is, Target becomes null and the
    // callback is ignored.
    gch = GCHandle.Alloc(this, GCHandleType.Weak);
    // Registers, and gives the native side the callback, only when a matching OnFileProgress is
    // found.
    bool overridden = SwigDerivedClassHasMethod("OnFileProgress", swigMethodTypes0);
    if (overridden) {
      lock(swigDelegateTable) {
        swigDelegateTable.Add(swigCPtr.Handle, gch);
      }
    }
    TorvaDorCommonPINVOKE.IFileProgressListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
    }

  private void SwigExit() {
    lock(swigDelegateTable) {
      swigDelegateTable.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo[] methodInfos = this.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
    MethodInfo methodInfo = null;
    foreach (MethodInfo candidate in methodInfos) {
      if (candidate.Name != methodName) continue;
      ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length) continue;
      bool typesMatch = true;
      // Types must match exactly by position. An override taking (int, IFileInfoProxy) matches
      // swigMethodTypes0, but one taking (long, IFileInfoProxy) does not.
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
    // Only an OnFileProgress declared on a subclass counts; the base class's own does not.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IFileProgressListenerProxy));
    return hasDerivedMethod;
  }

  [ObjCRuntime.MonoNativeFunctionWrapper]
  public delegate void SwigDelegateIFileProgressListenerProxy_0(global::System.IntPtr intPtr, int progress, System.IntPtr fileInfo);
  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIFileProgressListenerProxy_0))]
  private static void SwigDirectorOnFileProgress(System.IntPtr intPtr, int progress, System.IntPtr fileInfo) {
    GCHandle gch;
    lock(swigDelegateTable) {
      gch = swigDelegateTable[intPtr];
      IFileProgressListenerProxy target = (IFileProgressListenerProxy)gch.Target;
      // The file info is wrapped with ownership false, so it never deletes the native object it
      // points to.
      if (target != null) target.OnFileProgress(progress, new IFileInfoProxy(fileInfo, false));
    }
  }

  /// <summary>
  /// A static field keeps this delegate reachable for native code regardless of instance lifetimes.
  /// </summary>
  private static SwigDelegateIFileProgressListenerProxy_0 swigDelegate0 = new SwigDelegateIFileProgressListenerProxy_0(SwigDirectorOnFileProgress);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(int), typeof(IFileInfoProxy) };
  /// <summary>
  /// Shared by all instances and keyed by native address; every access locks the dictionary itself.
  /// </summary>
  private static Dictionary< IntPtr, GCHandle > swigDelegateTable = new Dictionary< IntPtr, GCHandle >();
/// <summary>
/// Defines the two attributes placed on the delegate and callback above; only MonoPInvokeCallback
/// stores anything, its delegate type.
/// </summary>
public class ObjCRuntime
	{
		public class MonoPInvokeCallbackAttribute : System.Attribute
		{
			private Type type;
			public MonoPInvokeCallbackAttribute (Type t) { type = t; }
		}
		public class MonoNativeFunctionWrapperAttribute : System.Attribute
		{
		}	
	}
}

}
