/*
 * Wraps a native bridge-update listener so managed code can call it and also receive its two
 * callbacks. The parameterless constructor creates and owns a native object, then registers this
 * instance in one static map per callback, keyed by native address. For each method a subclass
 * overrides, it hands the native side a static delegate. Native callbacks enter through those
 * delegates, look up the weak handle and dispatch to the virtual method. Dispose removes the map
 * entries before deleting the native object.
 */
namespace TorvaDor.DriverProxy.Common.Wrapper {
using System;
using System.Runtime.InteropServices;

public class IBridgeUpdateListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IBridgeUpdateListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBridgeUpdateListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBridgeUpdateListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locking the instance serializes concurrent Dispose calls. The zeroed handle turns any repeat
    // call into a no-op apart from SuppressFinalize.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Removing the map entries before the native delete means a callback arriving later
          // throws KeyNotFoundException rather than reaching this object.
          SwigDirectorDisconnect();
          TorvaDorCommonPINVOKE.delete_IBridgeUpdateListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBridgeUpdateListenerProxy)
      equal = (((IBridgeUpdateListenerProxy)obj).swigCPtr.Handle == swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // The cast keeps only the low 32 bits of the address, so 0x1_0000_0010 hashes to 16. Equal
    // handles still give equal hashes, as Equals requires.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void onBridgeReady(string ssid) {
    TorvaDorCommonPINVOKE.IBridgeUpdateListenerProxy_onBridgeReady(swigCPtr, ssid);
    // A failure recorded on the native side during the call is rethrown here as a managed
    // exception.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void onInstrumentReady(string ssid) {
    TorvaDorCommonPINVOKE.IBridgeUpdateListenerProxy_onInstrumentReady(swigCPtr, ssid);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public IBridgeUpdateListenerProxy() : this(TorvaDorCommonPINVOKE.new_IBridgeUpdateListenerProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    // Connecting comes after the pending-exception check, so a failed native construction never
    // registers this instance.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // A weak handle lets the static maps point at this instance without keeping it alive. Once it
    // is collected, callbacks find a null Target and do nothing.
    GCHandle gch = GCHandle.Alloc(this, GCHandleType.Weak);
    swigGCHandle = gch;
    bool overridden0 = SwigDerivedClassHasMethod("onBridgeReady", swigMethodTypes0);
    if (overridden0) {
      lock (swigDelegates0) {
       swigDelegates0.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    bool overridden1 = SwigDerivedClassHasMethod("onInstrumentReady", swigMethodTypes1);
    if (overridden1) {
      lock (swigDelegates1) {
       swigDelegates1.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    // A method the subclass does not override gets null instead of a delegate, and it has no map
    // entry.
    TorvaDorCommonPINVOKE.IBridgeUpdateListenerProxy_director_connect(swigCPtr, overridden0 ? swigDelegate0 : null, overridden1 ? swigDelegate1 : null);
  }

  private void SwigDirectorDisconnect() {
    lock (swigDelegates0) {
      swigDelegates0.Remove(swigCPtr.Handle);
    }
    lock (swigDelegates1) {
      swigDelegates1.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // For a subclass Foo overriding onBridgeReady(string), the search finds Foo's method, whose
    // declaring type is a subclass, so the result is true. On a plain IBridgeUpdateListenerProxy
    // only its own method is found, and the result is false. Overloads with other parameter types
    // are skipped.
    System.Reflection.MethodInfo[] methods = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo methodInfo = null;
    for (int i = 0; i < methods.Length; i++) {
      System.Reflection.MethodInfo candidate = methods[i];
      if (candidate.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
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
    // True only when a method of the exact name and parameter types is declared on a class derived
    // from IBridgeUpdateListenerProxy.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IBridgeUpdateListenerProxy));
    return hasDerivedMethod;
  }

  public delegate void SwigDelegateIBridgeUpdateListenerProxy_0(IntPtr intPtr, string ssid);

  public delegate void SwigDelegateIBridgeUpdateListenerProxy_1(IntPtr intPtr, string ssid);

  /// <summary>
  /// These static fields keep the delegates handed to native code reachable for as long as the
  /// class is loaded.
  /// </summary>
  private static SwigDelegateIBridgeUpdateListenerProxy_0 swigDelegate0 = new SwigDelegateIBridgeUpdateListenerProxy_0(SwigDirectorOnBridgeReady);
  private static SwigDelegateIBridgeUpdateListenerProxy_1 swigDelegate1 = new SwigDelegateIBridgeUpdateListenerProxy_1(SwigDirectorOnInstrumentReady);
  private System.Runtime.InteropServices.GCHandle swigGCHandle;

  static Type[] swigMethodTypes0 = new Type[] { typeof(string) };
  static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDelegates0 = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  static Type[] swigMethodTypes1 = new Type[] { typeof(string) };
  static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDelegates1 = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();

  private static void SwigDirectorOnBridgeReady(IntPtr intPtr, string ssid) {
    GCHandle procdelegate = default(GCHandle);
    lock (swigDelegates0) {
      // The lookup and the call both run inside the map lock, so a Dispose on another thread
      // blocks in SwigDirectorDisconnect until this callback returns.
      procdelegate = swigDelegates0[intPtr];
      IBridgeUpdateListenerProxy target = (IBridgeUpdateListenerProxy)procdelegate.Target;
      if (target != null) target.onBridgeReady(ssid);
    }
  }

  private static void SwigDirectorOnInstrumentReady(IntPtr intPtr, string ssid) {
    GCHandle procdelegate = default(GCHandle);
    lock (swigDelegates1) {
      // Uses the same lookup and dispatch as the bridge-ready callback, against the instrument
      // map.
      procdelegate = swigDelegates1[intPtr];
      IBridgeUpdateListenerProxy target = (IBridgeUpdateListenerProxy)procdelegate.Target;
      if (target != null) target.onInstrumentReady(ssid);
    }
  }
}
}
