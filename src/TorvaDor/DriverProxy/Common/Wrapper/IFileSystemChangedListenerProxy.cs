/*
 * Wraps a native file-system-changed listener so that a C# subclass overriding the parameterless
 * OnFileSystemChanged receives native notifications. The parameterless constructor creates and
 * owns the native object. If reflection finds an override, it stores a weak handle in a static
 * table keyed by the native address and passes native code a static callback; otherwise it passes
 * null. The callback resolves the address to the live managed object and calls its override.
 * Dispose, run directly or by the finalizer, drops the table entry and deletes the native object
 * only when this wrapper owns it.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace TorvaDor.DriverProxy.Common.Wrapper {
public class IFileSystemChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle gch;
  /// <summary>
  /// Used for existing native pointers; no callback registration is made here. cMemoryOwn decides
  /// whether Dispose deletes the native object.
  /// </summary>
  public IFileSystemChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IFileSystemChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IFileSystemChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper registered itself, so only it removes the table entry and deletes
        // the native object. Every path still zeroes the handle, which makes later calls do
        // nothing but suppress finalization.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SwigExit();
          TorvaDorCommonPINVOKE.delete_IFileSystemChangedListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IFileSystemChangedListenerProxy) {
      equal = (((IFileSystemChangedListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    // Keeps only the low 32 bits of the address; equal addresses still hash equally, as Equals
    // requires.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void OnFileSystemChanged() {
    TorvaDorCommonPINVOKE.IFileSystemChangedListenerProxy_OnFileSystemChanged(swigCPtr);
    // Calls the native implementation, then rethrows any exception the native side left pending.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public IFileSystemChangedListenerProxy() : this(TorvaDorCommonPINVOKE.new_IFileSystemChangedListenerProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    SwigConstructIFileSystemChangedListenerProxy();
  }

  private void SwigConstructIFileSystemChangedListenerProxy() {
    gch = GCHandle.Alloc(this, GCHandleType.Weak);
    // Decides whether native events are routed to C#. A subclass that does not override the method
    // gets no table entry.
    bool overridden = SwigDerivedClassHasMethod("OnFileSystemChanged", swigMethodTypes0);
    if (overridden) {
      lock(swigDelegateTable) {
        swigDelegateTable.Add(swigCPtr.Handle, gch);
      }
    }
    TorvaDorCommonPINVOKE.IFileSystemChangedListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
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
    // True only when a subclass declares OnFileSystemChanged; the base class's own does not count.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IFileSystemChangedListenerProxy));
    return hasDerivedMethod;
  }

  [ObjCRuntime.MonoNativeFunctionWrapper]
  public delegate void SwigDelegateIFileSystemChangedListenerProxy_0(global::System.IntPtr intPtr);
  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIFileSystemChangedListenerProxy_0))]
  private static void SwigDirectorOnFileSystemChanged(System.IntPtr intPtr) {
    GCHandle gch;
    lock(swigDelegateTable) {
      // The lock is held through the call into OnFileSystemChanged, so registrations and removals
      // by other instances wait until it returns.
      gch = swigDelegateTable[intPtr];
      IFileSystemChangedListenerProxy target = (IFileSystemChangedListenerProxy)gch.Target;
      // A null Target means the listener was already collected, and the notification is dropped.
      if (target != null) target.OnFileSystemChanged();
    }
  }

  private static SwigDelegateIFileSystemChangedListenerProxy_0 swigDelegate0 = new SwigDelegateIFileSystemChangedListenerProxy_0(SwigDirectorOnFileSystemChanged);

  /// <summary>
  /// Empty because the method takes no parameters, so only a zero-parameter OnFileSystemChanged
  /// matches.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  /// <summary>
  /// Shared by all instances; constructor, SwigExit and callback all lock it before use.
  /// </summary>
  private static Dictionary< IntPtr, GCHandle > swigDelegateTable = new Dictionary< IntPtr, GCHandle >();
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
