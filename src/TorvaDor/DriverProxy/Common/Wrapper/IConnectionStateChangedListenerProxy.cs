/*
 * Wraps a native connection-state listener so .NET code can call it and, by subclassing, receive
 * its callbacks. The parameterless constructor creates and owns a native instance, then uses
 * reflection to check whether a subclass overrides onConnectionStateChanged. If it does, a weak
 * handle goes into a static table keyed by the native pointer, and native code receives a static
 * delegate. Native calls enter that delegate's static method, which finds the wrapper in the table
 * and runs the override. Dispose removes the table entry before it deletes an owned native object.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
namespace TorvaDor.DriverProxy.Common.Wrapper {

public class IConnectionStateChangedListenerProxy : global::System.IDisposable {
  /// <summary>
  /// This is zero after Dispose, and every native call receives it; HandleRef keeps this wrapper
  /// reachable until each call returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; the flag is cleared first, so a repeated Dispose
  /// cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;
  private GCHandle swigDelegateHandle;

  public IConnectionStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IConnectionStateChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConnectionStateChangedListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// Both user code and the finalizer call this; the lock and the zero-handle check turn later
  /// calls into no-ops apart from SuppressFinalize.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The entry is removed before the native delete, and only for owned instances, since
          // only those were registered in the constructor.
          SwigDirectorDisconnect();
          TorvaDorCommonPINVOKE.delete_IConnectionStateChangedListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is IConnectionStateChangedListenerProxy)
        equal = (((IConnectionStateChangedListenerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      return equal;
  }

  public override int GetHashCode() {
    // This truncates the address to 32 bits, so 0x100000010 becomes 16; equal handles still give
    // equal hashes, which matches Equals.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void onConnectionStateChanged(ConnectionStateProxy state) {
    // The enum crosses as its integer value, and a native error recorded during the call is
    // rethrown on the next line.
    TorvaDorCommonPINVOKE.IConnectionStateChangedListenerProxy_onConnectionStateChanged(swigCPtr, (int)state);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public IConnectionStateChangedListenerProxy() : this(TorvaDorCommonPINVOKE.new_IConnectionStateChangedListenerProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
      // This runs after the exception check, so a failed construction connects no director.
      SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // The handle is weak, so the static table does not keep the wrapper alive.
    swigDelegateHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    bool overridden = SwigDerivedClassHasMethod("onConnectionStateChanged", swigMethodTypes0);
    if (overridden)
      lock (swigDelegateHandles) {
        swigDelegateHandles.Add(swigCPtr.Handle, swigDelegateHandle);
      }
    // Native code gets the shared delegate only when an override exists.
    TorvaDorCommonPINVOKE.IConnectionStateChangedListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }

  private void SwigDirectorDisconnect() {
    lock (swigDelegateHandles) {
      swigDelegateHandles.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methods = GetType().GetMethods(System.Reflection.BindingFlags.Public |
	    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

    System.Reflection.MethodInfo methodInfoGeneric = null;
    for (int i = 0; i < methods.Length; ++i)
      if (methods[i].Name == methodName)
      {
        System.Reflection.ParameterInfo[] parameters = methods[i].GetParameters();

        if (parameters != null && parameters.Length == methodTypes.Length)
        {
          bool parameterTypesMatch = true;

          for (int j = 0; j < parameters.Length; j++)
            if (parameters[j].ParameterType != methodTypes[j])
            {
              parameterTypesMatch = false;
              break;
            }

          if (parameterTypesMatch)
          {
            // A method that is not overridden has this class as its DeclaringType, and
            // IsSubclassOf is false for the same type.
            methodInfoGeneric = methods[i];
            break;
          }
        }
      }

    // Returns true only for an overload with exactly these parameter types whose declaring type is
    // a subclass of this class.
    return (methodInfoGeneric != null) &&
      methodInfoGeneric.DeclaringType.IsSubclassOf(typeof(IConnectionStateChangedListenerProxy));
  }

  [ObjCRuntime.MonoNativeFunctionWrapper]
  public delegate void SwigDelegateIConnectionStateChangedListenerProxy_0(IntPtr intPtr, int state);

  [ObjCRuntime.MonoPInvokeCallback (typeof(SwigDelegateIConnectionStateChangedListenerProxy_0))]
  private static void SwigDirectorConnectionStateChanged(IntPtr intPtr, int state) {
    IConnectionStateChangedListenerProxy obj = null;
    lock (swigDelegateHandles) {
      GCHandle gch = swigDelegateHandles[intPtr];
      obj = (IConnectionStateChangedListenerProxy)gch.Target;
      // Target is null once the wrapper has been collected, and the call is then dropped.
      if (obj != null) obj.onConnectionStateChanged((ConnectionStateProxy)state);
    }
  }
  public class ObjCRuntime {
    public class MonoPInvokeCallbackAttribute : System.Attribute {
      private System.Type callbackType;
      public MonoPInvokeCallbackAttribute (System.Type t) { callbackType = t; }
    }
    public class MonoNativeFunctionWrapperAttribute : System.Attribute {}
  }


  /// <summary>
  /// The delegate is static, so the one handed to native code stays reachable while the type is
  /// loaded.
  /// </summary>
  private static SwigDelegateIConnectionStateChangedListenerProxy_0 swigDelegate0 = new SwigDelegateIConnectionStateChangedListenerProxy_0(SwigDirectorConnectionStateChanged);
  private static Type[] swigMethodTypes0 = new Type[] { typeof(ConnectionStateProxy) };
  /// <summary>
  /// Every instance shares this table, and all access to it is under a lock on the dictionary.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> swigDelegateHandles = new Dictionary<IntPtr, GCHandle>();
}

}
