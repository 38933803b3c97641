/*
 * Wraps a native license object for managed code in both directions: calls such as
 * getEncryptedLicense go through TorvaDorCommonPINVOKE with the native pointer held in dg, and a
 * managed subclass can override methods that native code then calls back into. SwigDirectorConnect
 * checks eight callback methods by reflection, stores the instance's weak handle in one static
 * table per method keyed by the native address, and hands eight static delegates to the native
 * side. Each static SwigDirector method looks the address up in its table and calls the managed
 * override. Dispose removes those table entries before deleting an owned native object.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;

using System.Runtime.InteropServices;

public class IApplicationLicenseV2Proxy : IApplicationLicenseProxy {
  /// <summary>
  /// Native address of this object; zeroed by Dispose, so a zero handle marks a disposed or null
  /// wrapper.
  /// </summary>
  private HandleRef dg;
  /// <summary>
  /// Weak handle to this instance that is shared by all eight callback tables; being weak, it does
  /// not keep the wrapper alive on its own.
  /// </summary>
  private GCHandle dh;

  /// <summary>
  /// The base receives the pointer returned by the upcast call, while dg keeps the pointer that was
  /// passed in, so each level of the hierarchy holds the address that suits its own native calls.
  /// </summary>
  public IApplicationLicenseV2Proxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IApplicationLicenseV2Proxy_SWIGUpcast(cPtr), cMemoryOwn) {
    dg = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IApplicationLicenseV2Proxy obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of a
    // managed NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.dg;
  }

  ~IApplicationLicenseV2Proxy() {
    Dispose();
  }

  public override void Dispose() {
    // Locking on the instance keeps an explicit Dispose and the finalizer from releasing the same
    // native object twice.
    lock (this) {
      if (dg.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object; a wrapper built with cMemoryOwn false
        // just forgets its address.
        if (swigCMemOwn) {
          // The ownership flag is cleared before deletion, so a later Dispose on the same instance
          // skips the delete.
          swigCMemOwn = false;
          // The table entries are removed before the native delete, so no callback table still
          // maps an address that has been freed.
          swigDirectorDisconnect();
          TorvaDorCommonPINVOKE.delete_IApplicationLicenseV2Proxy(dg);
        }
        dg = new HandleRef(null, IntPtr.Zero);
      }
      // With dg zeroed, finalization has nothing left to do; the base then releases its own part.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool ds = false;
    // Two wrappers are equal when they point at the same native address, even if they are distinct
    // managed objects; a non-V2 argument or null gives false.
    if (obj is IApplicationLicenseV2Proxy) ds = (((IApplicationLicenseV2Proxy)obj).dg.Handle.ToInt64() == this.dg.Handle.ToInt64());
    return ds;
  }

  public override int GetHashCode() {
    // In the default unchecked context the cast keeps the low 32 bits, for example 0x100000010
    // hashes to 0x10; equal handles still give equal hashes, which keeps this consistent with
    // Equals.
    return (int)this.dg.Handle.ToInt64();
  }

  public virtual string getEncryptedLicense(string applicationId) {
    string ret = TorvaDorCommonPINVOKE.IApplicationLicenseV2Proxy_getEncryptedLicense(dg, applicationId);
    // The native call records any error instead of throwing, and it is rethrown here as a managed
    // exception before the result is used.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getBrimetoId() {
    string ret = TorvaDorCommonPINVOKE.IApplicationLicenseV2Proxy_getBrimetoId(dg);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void addLicenseFileChangedNotificationCallback(ILicenseChangedEventListenerProxy listener) {
    // getCPtr turns a null listener into a null native pointer.
    TorvaDorCommonPINVOKE.IApplicationLicenseV2Proxy_addLicenseFileChangedNotificationCallback(dg, ILicenseChangedEventListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeLicenseFileChangedNotificationCallback(ILicenseChangedEventListenerProxy listener) {
    TorvaDorCommonPINVOKE.IApplicationLicenseV2Proxy_removeLicenseFileChangedNotificationCallback(dg, ILicenseChangedEventListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a new native object that this wrapper owns (true), checks it for a pending error, and
  /// only then connects the callbacks, because registration is keyed by dg.Handle and needs the
  /// native object to exist.
  /// </summary>
  public IApplicationLicenseV2Proxy() : this(TorvaDorCommonPINVOKE.new_IApplicationLicenseV2Proxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // A duplicate dg.Handle would make Dictionary.Add throw, so each native address may be
    // connected only once until it is disconnected.
    dh = GCHandle.Alloc(this, GCHandleType.Weak);
    // A table entry is added only for methods that pass the reflection check; native code is given
    // all eight delegates regardless.
    if (SwigDerivedClassHasMethod("getApplicationId", swigMethodTypes0))
      lock (swigDerivedClassHasMethod0_table) {
      swigDerivedClassHasMethod0_table.Add(dg.Handle, dh);
    }
    if (SwigDerivedClassHasMethod("getHostSerialNumber", swigMethodTypes1))
      lock (swigDerivedClassHasMethod1_table) {
      swigDerivedClassHasMethod1_table.Add(dg.Handle, dh);
    }
    if (SwigDerivedClassHasMethod("isSensorDriverAllowed", swigMethodTypes2))
      lock (swigDerivedClassHasMethod2_table) {
      swigDerivedClassHasMethod2_table.Add(dg.Handle, dh);
    }
    if (SwigDerivedClassHasMethod("getLicenseType", swigMethodTypes3))
      lock (swigDerivedClassHasMethod3_table) {
      swigDerivedClassHasMethod3_table.Add(dg.Handle, dh);
    }
    if (SwigDerivedClassHasMethod("getEncryptedLicense", swigMethodTypes4))
      lock (swigDerivedClassHasMethod4_table) {
      swigDerivedClassHasMethod4_table.Add(dg.Handle, dh);
    }
    if (SwigDerivedClassHasMethod("getBrimetoId", swigMethodTypes5))
      lock (swigDerivedClassHasMethod5_table) {
      swigDerivedClassHasMethod5_table.Add(dg.Handle, dh);
    }
    if (SwigDerivedClassHasMethod("addLicenseFileChangedNotificationCallback", swigMethodTypes6))
      lock (swigDerivedClassHasMethod6_table) {
      swigDerivedClassHasMethod6_table.Add(dg.Handle, dh);
    }
    if (SwigDerivedClassHasMethod("removeLicenseFileChangedNotificationCallback", swigMethodTypes7))
      lock (swigDerivedClassHasMethod7_table) {
      swigDerivedClassHasMethod7_table.Add(dg.Handle, dh);
    }
    // The delegates are static fields, so they stay reachable for as long as native code may hold
    // their function pointers.
    TorvaDorCommonPINVOKE.IApplicationLicenseV2Proxy_director_connect(dg, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7);
  }

  private void swigDirectorDisconnect() {
    // Removal is unconditional; Dictionary.Remove returns false without throwing for methods that
    // were never registered.
    lock (swigDerivedClassHasMethod0_table) {
      swigDerivedClassHasMethod0_table.Remove(dg.Handle);
    }
    lock (swigDerivedClassHasMethod1_table) {
      swigDerivedClassHasMethod1_table.Remove(dg.Handle);
    }
    lock (swigDerivedClassHasMethod2_table) {
      swigDerivedClassHasMethod2_table.Remove(dg.Handle);
    }
    lock (swigDerivedClassHasMethod3_table) {
      swigDerivedClassHasMethod3_table.Remove(dg.Handle);
    }
    lock (swigDerivedClassHasMethod4_table) {
      swigDerivedClassHasMethod4_table.Remove(dg.Handle);
    }
    lock (swigDerivedClassHasMethod5_table) {
      swigDerivedClassHasMethod5_table.Remove(dg.Handle);
    }
    lock (swigDerivedClassHasMethod6_table) {
      swigDerivedClassHasMethod6_table.Remove(dg.Handle);
    }
    lock (swigDerivedClassHasMethod7_table) {
      swigDerivedClassHasMethod7_table.Remove(dg.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Public and non-public instance methods are searched, including inherited ones, so a
    // protected override counts as well.
    var methods = GetType().GetMethods(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
    System.Reflection.MethodInfo methodInfo = null;

    foreach(var mi in methods) {
      if (mi.Name == methodName) {
        var parameters = mi.GetParameters();
        // A method matches only when its name and exact parameter types match methodTypes, for
        // example getEncryptedLicense(string) against swigMethodTypes4; the first match ends the
        // search.
        if (parameters != null && parameters.Length == methodTypes.Length) {
          bool parametersMatch = true;
          for (int i = 0; i < parameters.Length; i++) {
            if (parameters[i].ParameterType != methodTypes[i]) {
                parametersMatch = false;
                break;
            }
          }
          if (parametersMatch) {
            methodInfo = mi;
            break;
          }
        }
      }
    }

    // Passes when the matched method is declared in this class or in a class derived from it, such
    // as a subclass that overrides getLicenseType; a method declared only in a base type fails the
    // check.
    return methodInfo != null && typeof(IApplicationLicenseV2Proxy).IsAssignableFrom(methodInfo.DeclaringType);
  }



  [ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(SwigDelegateIApplicationLicenseV2Proxy_0))]
  private static string SwigDirectorgetApplicationId(IntPtr intPtr) {
    GCHandle gch;
    string ret;
    lock (swigDerivedClassHasMethod0_table) {
      // The indexer throws KeyNotFoundException for an address that has no entry, so native code
      // must call only for methods that were registered and before disconnect.
      gch = swigDerivedClassHasMethod0_table[intPtr];
    }
    // The weak handle is turned back into the managed instance, and the virtual call runs the
    // subclass override.
    ret = ((IApplicationLicenseV2Proxy)gch.Target).getApplicationId();
    return ret;
  }

  [ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(SwigDelegateIApplicationLicenseV2Proxy_1))]
  private static string SwigDirectorgetHostSerialNumber(IntPtr intPtr) {
    GCHandle gch;
    string ret;
    lock (swigDerivedClassHasMethod1_table) {
      gch = swigDerivedClassHasMethod1_table[intPtr];
    }
    ret = ((IApplicationLicenseV2Proxy)gch.Target).getHostSerialNumber();
    return ret;
  }

  [ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(SwigDelegateIApplicationLicenseV2Proxy_2))]
  private static bool SwigDirectorisSensorDriverAllowed(IntPtr intPtr, string sensorModel) {
    GCHandle gch;
    bool ret;
    lock (swigDerivedClassHasMethod2_table) {
      gch = swigDerivedClassHasMethod2_table[intPtr];
    }
    ret = ((IApplicationLicenseV2Proxy)gch.Target).isSensorDriverAllowed(sensorModel);
    return ret;
  }

  [ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(SwigDelegateIApplicationLicenseV2Proxy_3))]
  private static int SwigDirectorgetLicenseType(IntPtr intPtr) {
    GCHandle gch;
    int ret;
    lock (swigDerivedClassHasMethod3_table) {
      gch = swigDerivedClassHasMethod3_table[intPtr];
    }
    // The managed result is cast to int, the type the native delegate returns.
    ret = (int)((IApplicationLicenseV2Proxy)gch.Target).getLicenseType();
    return ret;
  }

  [ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(SwigDelegateIApplicationLicenseV2Proxy_4))]
  private static string SwigDirectorgetEncryptedLicense(IntPtr intPtr, string applicationId) {
    GCHandle gch;
    string ret;
    lock (swigDerivedClassHasMethod4_table) {
      gch = swigDerivedClassHasMethod4_table[intPtr];
    }
    ret = ((IApplicationLicenseV2Proxy)gch.Target).getEncryptedLicense(applicationId);
    return ret;
  }

  [ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(SwigDelegateIApplicationLicenseV2Proxy_5))]
  private static string SwigDirectorgetBrimetoId(IntPtr intPtr) {
    GCHandle gch;
    string ret;
    lock (swigDerivedClassHasMethod5_table) {
      gch = swigDerivedClassHasMethod5_table[intPtr];
    }
    ret = ((IApplicationLicenseV2Proxy)gch.Target).getBrimetoId();
    return ret;
  }

  [ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(SwigDelegateIApplicationLicenseV2Proxy_6))]
  private static void SwigDirectoraddLicenseFileChangedNotificationCallback(IntPtr intPtr, IntPtr listener) {
    GCHandle gch;
    lock (swigDerivedClassHasMethod6_table) {
      gch = swigDerivedClassHasMethod6_table[intPtr];
    }
    ((IApplicationLicenseV2Proxy)gch.Target).addLicenseFileChangedNotificationCallback(new ILicenseChangedEventListenerProxy(listener, false));
  }

  [ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(SwigDelegateIApplicationLicenseV2Proxy_7))]
  private static void SwigDirectorremoveLicenseFileChangedNotificationCallback(IntPtr intPtr, IntPtr listener) {
    GCHandle gch;
    lock (swigDerivedClassHasMethod7_table) {
      gch = swigDerivedClassHasMethod7_table[intPtr];
    }
    ((IApplicationLicenseV2Proxy)gch.Target).removeLicenseFileChangedNotificationCallback(new ILicenseChangedEventListenerProxy(listener, false));
  }

  /// <summary>
  /// Each delegate type sets the exact signature that native code uses for one callback slot; the
  /// first IntPtr is always the native object's address, which is used as the table key.
  /// </summary>
  [ObjCRuntime.MonoNativeFunctionWrapper()]
  public delegate string SwigDelegateIApplicationLicenseV2Proxy_0(IntPtr intPtr);
  [ObjCRuntime.MonoNativeFunctionWrapper()]
  public delegate string SwigDelegateIApplicationLicenseV2Proxy_1(IntPtr intPtr);
  [ObjCRuntime.MonoNativeFunctionWrapper()]
  public delegate bool SwigDelegateIApplicationLicenseV2Proxy_2(IntPtr intPtr, string sensorModel);
  [ObjCRuntime.MonoNativeFunctionWrapper()]
  public delegate int SwigDelegateIApplicationLicenseV2Proxy_3(IntPtr intPtr);
  [ObjCRuntime.MonoNativeFunctionWrapper()]
  public delegate string SwigDelegateIApplicationLicenseV2Proxy_4(IntPtr intPtr, string applicationId);
  [ObjCRuntime.MonoNativeFunctionWrapper()]
  public delegate string SwigDelegateIApplicationLicenseV2Proxy_5(IntPtr intPtr);
  [ObjCRuntime.MonoNativeFunctionWrapper()]
  public delegate void SwigDelegateIApplicationLicenseV2Proxy_6(IntPtr intPtr, IntPtr listener);
  [ObjCRuntime.MonoNativeFunctionWrapper()]
  public delegate void SwigDelegateIApplicationLicenseV2Proxy_7(IntPtr intPtr, IntPtr listener);

  /// <summary>
  /// The field initializers bind each slot to its static dispatcher in the order that
  /// director_connect expects, 0 through 7.
  /// </summary>
  static private SwigDelegateIApplicationLicenseV2Proxy_0 swigDelegate0 = new SwigDelegateIApplicationLicenseV2Proxy_0(SwigDirectorgetApplicationId);
  static private SwigDelegateIApplicationLicenseV2Proxy_1 swigDelegate1 = new SwigDelegateIApplicationLicenseV2Proxy_1(SwigDirectorgetHostSerialNumber);
  static private SwigDelegateIApplicationLicenseV2Proxy_2 swigDelegate2 = new SwigDelegateIApplicationLicenseV2Proxy_2(SwigDirectorisSensorDriverAllowed);
  static private SwigDelegateIApplicationLicenseV2Proxy_3 swigDelegate3 = new SwigDelegateIApplicationLicenseV2Proxy_3(SwigDirectorgetLicenseType);
  static private SwigDelegateIApplicationLicenseV2Proxy_4 swigDelegate4 = new SwigDelegateIApplicationLicenseV2Proxy_4(SwigDirectorgetEncryptedLicense);
  static private SwigDelegateIApplicationLicenseV2Proxy_5 swigDelegate5 = new SwigDelegateIApplicationLicenseV2Proxy_5(SwigDirectorgetBrimetoId);
  static private SwigDelegateIApplicationLicenseV2Proxy_6 swigDelegate6 = new SwigDelegateIApplicationLicenseV2Proxy_6(SwigDirectoraddLicenseFileChangedNotificationCallback);
  static private SwigDelegateIApplicationLicenseV2Proxy_7 swigDelegate7 = new SwigDelegateIApplicationLicenseV2Proxy_7(SwigDirectorremoveLicenseFileChangedNotificationCallback);
  /// <summary>
  /// Parameter lists that the reflection check compares against, one per callback slot in the same
  /// order.
  /// </summary>
  static private Type[] swigMethodTypes0 = new Type[] {  };
  static private Type[] swigMethodTypes1 = new Type[] {  };
  static private Type[] swigMethodTypes2 = new Type[] { typeof(string) };
  static private Type[] swigMethodTypes3 = new Type[] {  };
  static private Type[] swigMethodTypes4 = new Type[] { typeof(string) };
  static private Type[] swigMethodTypes5 = new Type[] {  };
  static private Type[] swigMethodTypes6 = new Type[] { typeof(ILicenseChangedEventListenerProxy) };
  static private Type[] swigMethodTypes7 = new Type[] { typeof(ILicenseChangedEventListenerProxy) };
  /// <summary>
  /// Static tables keyed by native address, one per callback slot; each is locked on every read and
  /// write because callbacks may arrive on any thread.
  /// </summary>
  static private global::System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDerivedClassHasMethod0_table = new global::System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  static private global::System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDerivedClassHasMethod1_table = new global::System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  static private global::System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDerivedClassHasMethod2_table = new global::System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  static private global::System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDerivedClassHasMethod3_table = new global::System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  static private global::System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDerivedClassHasMethod4_table = new global::System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  static private global::System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDerivedClassHasMethod5_table = new global::System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  static private global::System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDerivedClassHasMethod6_table = new global::System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  static private global::System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDerivedClassHasMethod7_table = new global::System.Collections.Generic.Dictionary<IntPtr, GCHandle>();

  /// <summary>
  /// Locally defined attribute types that let the callback and delegate markers above compile and
  /// attach metadata within this class.
  /// </summary>
  public class ObjCRuntime {
      public class MonoPInvokeCallbackAttribute : Attribute {
          private Type type;
          public MonoPInvokeCallbackAttribute (Type t) { this.type = t; }
      }
      public class MonoNativeFunctionWrapperAttribute : Attribute {
      }
  }
}

}
