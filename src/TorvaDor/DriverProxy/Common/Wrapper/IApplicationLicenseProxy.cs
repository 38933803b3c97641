/*
 * Wraps a native license object in a managed class and lets native code call back into that
 * class's virtual methods. The parameterless constructor creates and owns a native object, then
 * connects it. Connecting stores a weak GC handle for each of the four methods that pass a
 * reflection check, in that method's static table keyed by the native address, and hands four
 * static delegates to native code. When native code calls back, the delegate's static method looks
 * up the address in its table and calls the virtual method on the managed object. Managed calls go
 * the other way through P/Invoke and rethrow any exception the native side left pending.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {
  using System;
  using System.Runtime.InteropServices;

  /**
   * Application license interface.
   */
  public class IApplicationLicenseProxy :  IDisposable {
    /// <summary>
    /// Native address of the wrapped object; Dispose sets it to zero, and Equals and GetHashCode
    /// compare by it.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True only when this wrapper must delete the native object; Dispose clears it before deleting
    /// so the delete runs at most once.
    /// </summary>
    protected bool swigCMemOwn;
    /// <summary>
    /// Weak, so the callback tables do not keep this wrapper alive on their own.
    /// </summary>
    private GCHandle swigGCHandle;
    /// <summary>
    /// Held in static fields so the delegates given to native code stay reachable for the life of
    /// the type.
    /// </summary>
    private static SwigDelegateIApplicationLicenseProxy_0 swigDelegate0;
    private static SwigDelegateIApplicationLicenseProxy_1 swigDelegate1;
    private static SwigDelegateIApplicationLicenseProxy_2 swigDelegate2;
    private static SwigDelegateIApplicationLicenseProxy_3 swigDelegate3;
    private static Type[] swigMethodTypes0;
    /// <summary>
    /// Maps a native address to its managed wrapper for getApplicationId callbacks; the other three
    /// tables do the same for their methods.
    /// </summary>
    private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDirectorHandles0;
    private static Type[] swigMethodTypes1;
    private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDirectorHandles1;
    private static Type[] swigMethodTypes2;
    private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDirectorHandles2;
    private static Type[] swigMethodTypes3;
    private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDirectorHandles3;

    /// <summary>
    /// Wraps an existing native pointer without connecting callbacks, so native calls to this
    /// object never reach managed overrides.
    /// </summary>
    public IApplicationLicenseProxy(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    public static HandleRef getCPtr(IApplicationLicenseProxy obj) {
      // A null wrapper maps to a zero handle, letting callers pass null across P/Invoke.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IApplicationLicenseProxy() {
      // Reaches native deletion only if Dispose was not already called, because Dispose suppresses
      // finalization.
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        // A second Dispose finds a zero handle and skips the native calls.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Before the native object is deleted, its pointer is dropped from the callback tables
            // so that a reused address cannot reach this wrapper.
            SwigDirectorDisconnect();
            TorvaDorCommonPINVOKE.delete_IApplicationLicenseProxy(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

   /// <summary>
   /// Two wrappers are equal when they hold the same native address, even if they are different
   /// managed objects.
   /// </summary>
   public override bool Equals(Object obj) {
      bool equal = false;
      if (obj is IApplicationLicenseProxy)
        equal = (((IApplicationLicenseProxy)obj).swigCPtr.Handle == swigCPtr.Handle);
      return equal;
    }

   public override int GetHashCode() {
      // The 64-bit address is truncated to an int, so an address of 4294967312 hashes to 16.
      return (int)swigCPtr.Handle.ToInt64();
    }

 public virtual string getApplicationId() {
  string ret = TorvaDorCommonPINVOKE.IApplicationLicenseProxy_getApplicationId(swigCPtr);
  // Each forwarding method checks for a pending native exception after the call and throws it in
  // managed code instead of returning the value.
  if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  return ret;
}

 public virtual string getHostSerialNumber() {
  string ret = TorvaDorCommonPINVOKE.IApplicationLicenseProxy_getHostSerialNumber(swigCPtr);
  if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  return ret;
}

 public virtual bool isSensorDriverAllowed(string sensorModel) {
  bool ret = TorvaDorCommonPINVOKE.IApplicationLicenseProxy_isSensorDriverAllowed(swigCPtr, sensorModel);
  if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  return ret;
}

 public virtual LicenseTypeProxy getLicenseType() {
  // The native side returns an int, and the cast to the enum does not check that the value is a
  // defined member.
  int ret = TorvaDorCommonPINVOKE.IApplicationLicenseProxy_getLicenseType(swigCPtr);
  if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  return (LicenseTypeProxy)ret;
}

    /// <summary>
    /// Construction order matters: the native object must exist before SwigDirectorConnect can key
    /// the tables by its address.
    /// </summary>
    public IApplicationLicenseProxy() : this(TorvaDorCommonPINVOKE.new_IApplicationLicenseProxy(), true) {
      if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // One weak handle is shared by all four tables for this wrapper.
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    if (SwigDerivedClassHasMethod("getApplicationId", swigMethodTypes0)) {
        lock(swigDirectorHandles0) {
          // Dictionary.Add throws if the same native address is already registered for this
          // method.
          swigDirectorHandles0.Add(swigCPtr.Handle, swigGCHandle);
        }
    }
    if (SwigDerivedClassHasMethod("getHostSerialNumber", swigMethodTypes1)) {
        lock(swigDirectorHandles1) {
          swigDirectorHandles1.Add(swigCPtr.Handle, swigGCHandle);
        }
    }
    if (SwigDerivedClassHasMethod("isSensorDriverAllowed", swigMethodTypes2)) {
        lock(swigDirectorHandles2) {
          swigDirectorHandles2.Add(swigCPtr.Handle, swigGCHandle);
        }
    }
    if (SwigDerivedClassHasMethod("getLicenseType", swigMethodTypes3)) {
        lock(swigDirectorHandles3) {
          swigDirectorHandles3.Add(swigCPtr.Handle, swigGCHandle);
        }
    }
    // All four delegates are passed regardless of which tables got an entry.
    TorvaDorCommonPINVOKE.IApplicationLicenseProxy_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  private void SwigDirectorDisconnect() {
    // Removing an address that was never added does nothing, so wrappers made with the pointer
    // constructor can also run this.
    lock(swigDirectorHandles0) {
      swigDirectorHandles0.Remove(swigCPtr.Handle);
    }
    lock(swigDirectorHandles1) {
      swigDirectorHandles1.Remove(swigCPtr.Handle);
    }
    lock(swigDirectorHandles2) {
      swigDirectorHandles2.Remove(swigCPtr.Handle);
    }
    lock(swigDirectorHandles3) {
      swigDirectorHandles3.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Searches this object's runtime type for an instance method with the given name and exact
  /// parameter types. The first match is kept, and the result is true when its declaring type is
  /// this class or a subclass.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = null;
    System.Reflection.MethodInfo[] methodInfos = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    for (int i = 0; i < methodInfos.Length; ++i) {
      if (methodInfos[i].Name.Equals(methodName)) {
        System.Reflection.ParameterInfo[] parameters = methodInfos[i].GetParameters();
        if ((parameters != null) && (parameters.Length == methodTypes.Length)) {
          bool same = true;
          for (int j = 0; j < parameters.Length; ++j) {
            if (parameters[j].ParameterType != methodTypes[j]) {
              same = false;
              break;
            }
          }
          if (same) {
            methodInfo = methodInfos[i];
            break;
          }
        }
      }
    }
    if (methodInfo != null) {
      // For example, a subclass overriding isSensorDriverAllowed(string) yields the subclass as
      // the declaring type, which is assignable to this class.
      return typeof(IApplicationLicenseProxy).IsAssignableFrom(methodInfo.DeclaringType);
    }
    return false;
  }

[ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIApplicationLicenseProxy_0))]
    private static string SwigDirectorgetApplicationId(IntPtr intPtr) {
      GCHandle gch;
      string result;
      lock(swigDirectorHandles0) {
        gch = swigDirectorHandles0[intPtr];
        result = ((IApplicationLicenseProxy)gch.Target).getApplicationId();
      }
      return result;
    }
[ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIApplicationLicenseProxy_1))]
    private static string SwigDirectorgetHostSerialNumber(IntPtr intPtr) {
      GCHandle gch;
      string result;
      lock(swigDirectorHandles1) {
        gch = swigDirectorHandles1[intPtr];
        result = ((IApplicationLicenseProxy)gch.Target).getHostSerialNumber();
      }
      return result;
    }
[ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIApplicationLicenseProxy_2))]
    private static bool SwigDirectorisSensorDriverAllowed(IntPtr intPtr, string sensorModel) {
      GCHandle gch;
      bool result;
      lock(swigDirectorHandles2) {
        gch = swigDirectorHandles2[intPtr];
        result = ((IApplicationLicenseProxy)gch.Target).isSensorDriverAllowed(sensorModel);
      }
      return result;
    }
[ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIApplicationLicenseProxy_3))]
    private static int SwigDirectorgetLicenseType(IntPtr intPtr) {
      GCHandle gch;
      int result;
      lock(swigDirectorHandles3) {
        gch = swigDirectorHandles3[intPtr];
        result = (int)((IApplicationLicenseProxy)gch.Target).getLicenseType();
      }
      return result;
    }
    /// <summary>
    /// Builds the delegates and, per method, the parameter-type list used by
    /// SwigDerivedClassHasMethod and an empty table; only isSensorDriverAllowed takes a parameter.
    /// </summary>
    static IApplicationLicenseProxy() {
      swigDelegate0 = new SwigDelegateIApplicationLicenseProxy_0(SwigDirectorgetApplicationId);
      swigDelegate1 = new SwigDelegateIApplicationLicenseProxy_1(SwigDirectorgetHostSerialNumber);
      swigDelegate2 = new SwigDelegateIApplicationLicenseProxy_2(SwigDirectorisSensorDriverAllowed);
      swigDelegate3 = new SwigDelegateIApplicationLicenseProxy_3(SwigDirectorgetLicenseType);
      swigMethodTypes0 = new Type[] { };
      swigDirectorHandles0 = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
      swigMethodTypes1 = new Type[] { };
      swigDirectorHandles1 = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
      swigMethodTypes2 = new Type[] { typeof(string) };
      swigDirectorHandles2 = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
      swigMethodTypes3 = new Type[] { };
      swigDirectorHandles3 = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
    }

  /// <summary>
  /// Declares the two attributes used on the callback methods and delegates; the callback attribute
  /// only stores the delegate type it is given.
  /// </summary>
  public class ObjCRuntime {
    public class MonoPInvokeCallbackAttribute : System.Attribute {
      private Type type;
      public MonoPInvokeCallbackAttribute(Type t) { type = t; }
    }

    public class MonoNativeFunctionWrapperAttribute : System.Attribute {
    }
  }
    /// <summary>
    /// Signatures native code uses to call back: the first argument is the native object's address,
    /// which selects the managed wrapper.
    /// </summary>
    [ObjCRuntime.MonoNativeFunctionWrapper]
    public delegate string SwigDelegateIApplicationLicenseProxy_0(IntPtr intPtr);
    [ObjCRuntime.MonoNativeFunctionWrapper]
    public delegate string SwigDelegateIApplicationLicenseProxy_1(IntPtr intPtr);
    [ObjCRuntime.MonoNativeFunctionWrapper]
    public delegate bool SwigDelegateIApplicationLicenseProxy_2(IntPtr intPtr, string sensorModel);
    [ObjCRuntime.MonoNativeFunctionWrapper]
    public delegate int SwigDelegateIApplicationLicenseProxy_3(IntPtr intPtr);
  }
}
