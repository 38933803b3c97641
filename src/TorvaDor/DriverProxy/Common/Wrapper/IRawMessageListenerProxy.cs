using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Reflection;

namespace TorvaDor.DriverProxy.Common.Wrapper {

/**
 * \class IRawMessageListener
 * \ingroup ssi
 *
 * \par Overview:
 *     The IRawMessageListener class provides an
 *     interface to listening for messages sent from the SD-22 controller
 *     on the switchpack that is not handled by the supported interfaces.
 * 
 * \par Purpose:
 *     This class is used to receive - raw messages from the SD-22 radio controller.
 *
 * \par Operations:
 *     To use it you must:
 *         - Create an IRawMessageListener that registers with the driver using addRawMessageListener
 *         - Override onRawMessageUpdate
 *
 * <p><pre>
 *      class MyListener extends IRawMessageListener
 *      {
 *          public virtual void onRawMessageUpdate(int type, byte[] data) 
 *          { 
 *              doSomething();
 *          }
 *      }
 *      MyListener listener = new MyListener();
 *      ISsiRadioProxy radio = RegistryInterface.getSsiRadio();
 *      radio.addRawMessageListener(listener);
 * </pre></p>
 */

public partial class IRawMessageListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle, so the dictionary entry does not keep the listener alive; native callbacks must
  /// stop before it is collected.
  /// </summary>
  private GCHandle swigDelegateCallbackProxy;

  public IRawMessageListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IRawMessageListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRawMessageListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The dictionary entry is removed only for owned listeners, before the native object is
          // deleted, so a new object at the freed address cannot collide with it.
          SwigDirectorBreak();
          TorvaDorCommonPINVOKE.delete_IRawMessageListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IRawMessageListenerProxy) {
      equal = (((IRawMessageListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void onRawMessageUpdate(int type, byte[] data) {
    // The bytes are pinned for the call and handed over as pointer and count.
    GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
    try {
      TorvaDorCommonPINVOKE.ArrayAndSizeBundle bundle;
      bundle._array = pinned.AddrOfPinnedObject();
      bundle._size = (nuint)data.Length;
      TorvaDorCommonPINVOKE.IRawMessageListenerProxy_onRawMessageUpdate(swigCPtr, type, bundle);
    } finally {
      pinned.Free();
    }
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public IRawMessageListenerProxy() : this(TorvaDorCommonPINVOKE.new_IRawMessageListenerProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    // Must run after the pending-exception check, so no callback is wired for a native object that
    // failed to construct.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    swigDelegateCallbackProxy = GCHandle.Alloc(this, GCHandleType.Weak);
    // The listener is registered only when a subclass overrides onRawMessageUpdate; otherwise
    // native calls are not routed here.
    bool overridden = SwigDerivedClassHasMethod("onRawMessageUpdate", swigMethodTypes0);
    if (overridden) {
      lock (SwigDelegateIRawMessageListenerProxyDictionary) {
        SwigDelegateIRawMessageListenerProxyDictionary.Add(swigCPtr.Handle, swigDelegateCallbackProxy);
      }
    }
    // Hands native code the static delegate held in swigDelegate0, which keeps it from being
    // collected while native code holds it.
    TorvaDorCommonPINVOKE.IRawMessageListenerProxy_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
  }

  private void SwigDirectorBreak() {
    lock (SwigDelegateIRawMessageListenerProxyDictionary) {
      SwigDelegateIRawMessageListenerProxyDictionary.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    MethodInfo methodInfo = null;
    MethodInfo[] methodInfos = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
    for (int i = 0; i < methodInfos.Length; ++i) {
      if (methodInfos[i].Name == methodName) {
        ParameterInfo[] parameterTypes = methodInfos[i].GetParameters();
        // Match is by exact parameter types (int, byte[]), so an overload with other types is not
        // treated as the override.
        if (parameterTypes != null && parameterTypes.Length == methodTypes.Length) {
          bool methodFound = true;
          for (int j = 0; j < parameterTypes.Length; ++j) {
            if (parameterTypes[j].ParameterType != methodTypes[j]) {
              methodFound = false;
              break;
            }
          }
          if (methodFound) {
            methodInfo = methodInfos[i];
            break;
          }
        }
      }
    }
    // True only if the matching method is declared on a subclass of this class.
    return (methodInfo != null) ? methodInfo.DeclaringType.IsSubclassOf(typeof(IRawMessageListenerProxy)) : false;
  }

  static private Dictionary<IntPtr, GCHandle> SwigDelegateIRawMessageListenerProxyDictionary = new Dictionary<IntPtr, GCHandle>();

[ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIRawMessageListenerProxy_0))]
  static private void SwigDirectorIRawMessageListenerProxy_onRawMessageUpdate(global::System.IntPtr ptr, int type, TorvaDorCommonPINVOKE.ArrayAndSizeBundle data) {
    byte[] mono_data = null;
    // The lock blocks removal of the entry while a callback is being delivered.
    lock (SwigDelegateIRawMessageListenerProxyDictionary) {
      { mono_data = new byte[(int)data._size]; Marshal.Copy(data._array, mono_data, 0, (int)data._size); }
      IRawMessageListenerProxy target = (IRawMessageListenerProxy)SwigDelegateIRawMessageListenerProxyDictionary[ptr].Target;
      if (target != null) target.onRawMessageUpdate(type, mono_data);
    }
  }

  private static SwigDelegateIRawMessageListenerProxy_0 swigDelegate0 = new SwigDelegateIRawMessageListenerProxy_0(SwigDirectorIRawMessageListenerProxy_onRawMessageUpdate);

  /// <summary>
  /// Parameter signature that must match onRawMessageUpdate for the override check above.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(int), typeof(byte[]) };

  public class ObjCRuntime {
  public class MonoPInvokeCallbackAttribute : Attribute
  {
    private Type callbackType;
    public MonoPInvokeCallbackAttribute (Type t) { callbackType = t; }
  }

  public class MonoNativeFunctionWrapperAttribute : Attribute
  {
      public MonoNativeFunctionWrapperAttribute ()
      {
      }
  }
  }

  [ObjCRuntime.MonoNativeFunctionWrapper]
  public delegate void SwigDelegateIRawMessageListenerProxy_0(global::System.IntPtr intPtr, int type, TorvaDorCommonPINVOKE.ArrayAndSizeBundle data);
}
}
