/*
 * Wraps a native communicator object in a managed class and lets managed subclasses stand in for
 * its virtual methods. Each public method passes the stored native pointer to a matching
 * TorvaDorCommonPINVOKE entry point, then rethrows any exception the native side left pending. The
 * parameterless constructor calls SwigDirectorConnect, which records which of the nine methods the
 * runtime type overrides and hands nine static delegates to native code. Native calls come back
 * through the static SwigDirector methods, which look up the managed object by native pointer in
 * per-method dictionaries. Dispose removes those entries before it deletes the native object it
 * owns.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public partial class ICommunicatorProxy : IDisposable {
  /// <summary>
  /// Native object pointer paired with this wrapper; it becomes zero after Dispose, and its handle
  /// value is the key under which director callbacks find this instance.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; false for borrowed pointers, such as the
  /// listener wrappers the director callbacks build.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without registering any director callbacks; only the
  /// parameterless constructor does that.
  /// </summary>
  public ICommunicatorProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null for a listener gives native code a null
  /// pointer instead of throwing here.
  /// </summary>
  public static HandleRef getCPtr(ICommunicatorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~ICommunicatorProxy() {
    Dispose();
  }

  /// <summary>
  /// Locks the instance so two concurrent calls cannot both delete the native object. Clearing
  /// swigCMemOwn before the delete means a repeated call never deletes twice; a later call finds a
  /// zero handle and only suppresses finalization again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The director maps are cleared before the native object is deleted.
          // SwigDirectorDisconnect reads swigCPtr.Handle, so it must run before swigCPtr is reset
          // below.
          SwigDirectorDisconnect();
          TorvaDorCommonPINVOKE.delete_ICommunicatorProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two wrappers are equal when they hold the same native pointer, even if they are different
  /// managed instances; null or any other type gives false.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ICommunicatorProxy)
      equal = (((ICommunicatorProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    // Hashes the pointer value. In an unchecked context the cast keeps the low 32 bits, so
    // 0x100000010 hashes to 0x10, and wrappers that are equal share a hash.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual bool connect() {
    bool ret = TorvaDorCommonPINVOKE.ICommunicatorProxy_connect(swigCPtr);
    // The pending exception is thrown in place of returning ret, so a caller never receives the
    // result of a call that failed natively.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool cancelConnect() {
    bool ret = TorvaDorCommonPINVOKE.ICommunicatorProxy_cancelConnect(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool disconnect() {
    bool ret = TorvaDorCommonPINVOKE.ICommunicatorProxy_disconnect(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void addConnectionStateChangedListener(IConnectionStateChangedListenerProxy listener) {
    // Only the listener's native pointer is passed on; this wrapper keeps no managed reference to
    // the listener object.
    TorvaDorCommonPINVOKE.ICommunicatorProxy_addConnectionStateChangedListener(swigCPtr, IConnectionStateChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeConnectionStateChangedListener(IConnectionStateChangedListenerProxy listener) {
    TorvaDorCommonPINVOKE.ICommunicatorProxy_removeConnectionStateChangedListener(swigCPtr, IConnectionStateChangedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ConnectionStateProxy getConnectionState() {
    int ret = TorvaDorCommonPINVOKE.ICommunicatorProxy_getConnectionState(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    // The native int is cast straight to the enum; a value with no named member still converts
    // without error.
    return (ConnectionStateProxy)ret;
  }

  public virtual void setMessageReceivedListener(IMessageReceivedListenerProxy listener) {
    TorvaDorCommonPINVOKE.ICommunicatorProxy_setMessageReceivedListener(swigCPtr, IMessageReceivedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void pushMessage(byte[] message) {
    // The bytes are pinned for the call and handed over as pointer and count.
    GCHandle pinned = GCHandle.Alloc(message, GCHandleType.Pinned);
    try {
      TorvaDorCommonPINVOKE.ArrayAndSizeBundle bundle;
      bundle._array = pinned.AddrOfPinnedObject();
      // The length goes as an unsigned native count, so a 5-byte array gives _size 5 and an empty
      // array gives 0.
      bundle._size = (nuint)message.Length;
      TorvaDorCommonPINVOKE.ICommunicatorProxy_pushMessage(swigCPtr, bundle);
    } finally {
      pinned.Free();
    }
    // This check runs after the finally block, so the pin is released before any pending exception
    // is thrown.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses the same pinning, and the same order of unpinning and exception check, as pushMessage.
  /// </summary>
  public virtual void onNewMessageReceived(byte[] receivedMessage) {
    // The bytes are pinned for the call and handed over as pointer and count.
    GCHandle pinned = GCHandle.Alloc(receivedMessage, GCHandleType.Pinned);
    try {
      TorvaDorCommonPINVOKE.ArrayAndSizeBundle bundle;
      bundle._array = pinned.AddrOfPinnedObject();
      bundle._size = (nuint)receivedMessage.Length;
      TorvaDorCommonPINVOKE.ICommunicatorProxy_onNewMessageReceived(swigCPtr, bundle);
    } finally {
      pinned.Free();
    }
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a native object and takes ownership of it, then checks for a construction error before
  /// it connects the director, so native code never receives delegates for a failed object.
  /// </summary>
  public ICommunicatorProxy() : this(TorvaDorCommonPINVOKE.new_ICommunicatorProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // A weak handle lets the dictionaries reach this instance without keeping it alive, so the
    // finalizer can still run and call Dispose.
    swigCPtrHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Only methods the runtime type overrides get an entry; for a plain ICommunicatorProxy none
    // do.
    if (SwigDerivedClassHasMethod("connect", swigMethodTypes0))
      lock (swigMethodCallbacks0) { swigMethodCallbacks0.Add(swigCPtr.Handle, swigCPtrHandle); }
    if (SwigDerivedClassHasMethod("cancelConnect", swigMethodTypes1))
      lock (swigMethodCallbacks1) { swigMethodCallbacks1.Add(swigCPtr.Handle, swigCPtrHandle); }
    if (SwigDerivedClassHasMethod("disconnect", swigMethodTypes2))
      lock (swigMethodCallbacks2) { swigMethodCallbacks2.Add(swigCPtr.Handle, swigCPtrHandle); }
    if (SwigDerivedClassHasMethod("addConnectionStateChangedListener", swigMethodTypes3))
      lock (swigMethodCallbacks3) { swigMethodCallbacks3.Add(swigCPtr.Handle, swigCPtrHandle); }
    if (SwigDerivedClassHasMethod("removeConnectionStateChangedListener", swigMethodTypes4))
      lock (swigMethodCallbacks4) { swigMethodCallbacks4.Add(swigCPtr.Handle, swigCPtrHandle); }
    if (SwigDerivedClassHasMethod("getConnectionState", swigMethodTypes5))
      lock (swigMethodCallbacks5) { swigMethodCallbacks5.Add(swigCPtr.Handle, swigCPtrHandle); }
    if (SwigDerivedClassHasMethod("pushMessage", swigMethodTypes6))
      lock (swigMethodCallbacks6) { swigMethodCallbacks6.Add(swigCPtr.Handle, swigCPtrHandle); }
    if (SwigDerivedClassHasMethod("setMessageReceivedListener", swigMethodTypes7))
      lock (swigMethodCallbacks7) { swigMethodCallbacks7.Add(swigCPtr.Handle, swigCPtrHandle); }
    if (SwigDerivedClassHasMethod("onNewMessageReceived", swigMethodTypes8))
      lock (swigMethodCallbacks8) { swigMethodCallbacks8.Add(swigCPtr.Handle, swigCPtrHandle); }
    // All nine delegates are handed over whichever entries were added; each argument's position
    // matches the dictionary and type array with the same suffix.
    TorvaDorCommonPINVOKE.ICommunicatorProxy_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8);
  }

  /// <summary>
  /// Each removal takes that dictionary's lock, so it waits for any callback running under the same
  /// lock; removing a key that is not present does nothing.
  /// </summary>
  private void SwigDirectorDisconnect() {
    lock (swigMethodCallbacks0) { swigMethodCallbacks0.Remove(swigCPtr.Handle); }
    lock (swigMethodCallbacks1) { swigMethodCallbacks1.Remove(swigCPtr.Handle); }
    lock (swigMethodCallbacks2) { swigMethodCallbacks2.Remove(swigCPtr.Handle); }
    lock (swigMethodCallbacks3) { swigMethodCallbacks3.Remove(swigCPtr.Handle); }
    lock (swigMethodCallbacks4) { swigMethodCallbacks4.Remove(swigCPtr.Handle); }
    lock (swigMethodCallbacks5) { swigMethodCallbacks5.Remove(swigCPtr.Handle); }
    lock (swigMethodCallbacks6) { swigMethodCallbacks6.Remove(swigCPtr.Handle); }
    lock (swigMethodCallbacks7) { swigMethodCallbacks7.Remove(swigCPtr.Handle); }
    lock (swigMethodCallbacks8) { swigMethodCallbacks8.Remove(swigCPtr.Handle); }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = null;
    // Example: for class D : ICommunicatorProxy that overrides connect(), GetMethods yields the
    // override declared on D, which matches the empty swigMethodTypes0 and passes the subclass
    // check. If D does not override it, the only match is declared on ICommunicatorProxy itself,
    // and IsSubclassOf returns false.
    foreach (System.Reflection.MethodInfo candidate in GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)) {
      if (candidate.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      // Candidates with the right name but a different parameter count are skipped before any
      // types are compared.
      if (parameters == null || parameters.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameters.Length; i++) {
        // Types must match exactly; a parameter whose type is a base or derived type of the
        // expected one does not count.
        if (parameters[i].ParameterType != methodTypes[i]) {
          parametersMatch = false;
          break;
        }
      }
      if (parametersMatch) {
        methodInfo = candidate;
        break;
      }
    }
    // The method must exist on the runtime type with exactly these parameter types, and its
    // declaring type must be a subclass of this class. Only then does native code route that call
    // back into managed code.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ICommunicatorProxy));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native calls to connect enter here. The pointer argument is the key stored by
  /// SwigDirectorConnect, and the indexer throws KeyNotFoundException when that entry is absent.
  /// The lock stays held through the virtual call, so SwigDirectorDisconnect cannot remove the
  /// entry mid-call, and the same thread may re-enter because Monitor locks are reentrant.
  /// </summary>
  [ObjCRuntime.MonoPInvokeCallback(typeof(ConnectCallback))]
  private static bool SwigDirectorconnect(global::System.IntPtr intPtr) {
    ICommunicatorProxy target = null;
    bool result;
    lock (swigMethodCallbacks0) {
      target = (ICommunicatorProxy)(swigMethodCallbacks0[intPtr].Target);
      result = target.connect();
    }
    return result;
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(CancelConnectCallback))]
  private static bool SwigDirectorcancelConnect(global::System.IntPtr intPtr) {
    ICommunicatorProxy target = null;
    bool result;
    lock (swigMethodCallbacks1) {
      target = (ICommunicatorProxy)(swigMethodCallbacks1[intPtr].Target);
      result = target.cancelConnect();
    }
    return result;
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(DisconnectCallback))]
  private static bool SwigDirectordisconnect(global::System.IntPtr intPtr) {
    ICommunicatorProxy target = null;
    bool result;
    lock (swigMethodCallbacks2) {
      target = (ICommunicatorProxy)(swigMethodCallbacks2[intPtr].Target);
      result = target.disconnect();
    }
    return result;
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(AddConnectionStateListenerCallback))]
  private static void SwigDirectoraddConnectionStateChangedListener(global::System.IntPtr intPtr, global::System.IntPtr listener) {
    ICommunicatorProxy target = null;
    lock (swigMethodCallbacks3) {
      target = (ICommunicatorProxy)(swigMethodCallbacks3[intPtr].Target);
      // The listener pointer is wrapped with ownership false, so disposing or finalizing this
      // temporary wrapper never deletes the native listener.
      target.addConnectionStateChangedListener(new IConnectionStateChangedListenerProxy(listener, false));
    }
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(RemoveConnectionStateListenerCallback))]
  private static void SwigDirectorremoveConnectionStateChangedListener(global::System.IntPtr intPtr, global::System.IntPtr listener) {
    ICommunicatorProxy target = null;
    lock (swigMethodCallbacks4) {
      target = (ICommunicatorProxy)(swigMethodCallbacks4[intPtr].Target);
      target.removeConnectionStateChangedListener(new IConnectionStateChangedListenerProxy(listener, false));
    }
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(GetConnectionStateCallback))]
  private static int SwigDirectorgetConnectionState(global::System.IntPtr intPtr) {
    ICommunicatorProxy target = null;
    int result;
    lock (swigMethodCallbacks5) {
      target = (ICommunicatorProxy)(swigMethodCallbacks5[intPtr].Target);
      // The enum returns to native code as its underlying int.
      result = (int)target.getConnectionState();
    }
    return result;
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(PushMessageCallback))]
  private static void SwigDirectorpushMessage(global::System.IntPtr intPtr, TorvaDorCommonPINVOKE.ArrayAndSizeBundle message) {
    byte [] messageManaged;
    ICommunicatorProxy target = null;
    lock (swigMethodCallbacks6) {
      target = (ICommunicatorProxy)(swigMethodCallbacks6[intPtr].Target);
      // Copies the native bytes into a new managed array before the call, so the override gets
      // memory the GC owns. The count is cast to int, so it must fit in an int, and a count of 0
      // yields an empty array.
      messageManaged = new byte[(int)message._size];
      Marshal.Copy(message._array, messageManaged, 0, (int)message._size);
      target.pushMessage(messageManaged);
    }
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SetMessageReceivedListenerCallback))]
  private static void SwigDirectorsetMessageReceivedListener(global::System.IntPtr intPtr, global::System.IntPtr listener) {
    ICommunicatorProxy target = null;
    lock (swigMethodCallbacks7) {
      target = (ICommunicatorProxy)(swigMethodCallbacks7[intPtr].Target);
      target.setMessageReceivedListener(new IMessageReceivedListenerProxy(listener, false));
    }
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(OnNewMessageCallback))]
  private static void SwigDirectoronNewMessageReceived(global::System.IntPtr intPtr, TorvaDorCommonPINVOKE.ArrayAndSizeBundle receivedMessage) {
    byte [] receivedMessageManaged;
    ICommunicatorProxy target = null;
    lock (swigMethodCallbacks8) {
      target = (ICommunicatorProxy)(swigMethodCallbacks8[intPtr].Target);
      // Uses the same copy as SwigDirectorpushMessage; a native size of 3 gives a 3-byte array
      // filled from the native pointer.
      receivedMessageManaged = new byte[(int)receivedMessage._size];
      Marshal.Copy(receivedMessage._array, receivedMessageManaged, 0, (int)receivedMessage._size);
      target.onNewMessageReceived(receivedMessageManaged);
    }
  }

  /// <summary>
  /// Defines the attribute types locally so the callback and delegate annotations below compile in
  /// this class.
  /// </summary>
  public class ObjCRuntime {
    public ObjCRuntime() {
    }
    public class MonoPInvokeCallbackAttribute : System.Attribute {
      private Type type;
      public MonoPInvokeCallbackAttribute(Type t) { type = t; }
    }

    public class MonoNativeFunctionWrapperAttribute : System.Attribute {
      public MonoNativeFunctionWrapperAttribute() {}
    }
  }
  /// <summary>
  /// Each delegate type mirrors one native callback slot. The first IntPtr is the native object's
  /// pointer, used as the dictionary key, and byte arrays travel as a pointer-and-size bundle.
  /// </summary>
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate bool ConnectCallback(global::System.IntPtr intPtr);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate bool CancelConnectCallback(global::System.IntPtr intPtr);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate bool DisconnectCallback(global::System.IntPtr intPtr);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate void AddConnectionStateListenerCallback(global::System.IntPtr intPtr, global::System.IntPtr listener);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate void RemoveConnectionStateListenerCallback(global::System.IntPtr intPtr, global::System.IntPtr listener);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate int GetConnectionStateCallback(global::System.IntPtr intPtr);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate void PushMessageCallback(global::System.IntPtr intPtr, TorvaDorCommonPINVOKE.ArrayAndSizeBundle message);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate void SetMessageReceivedListenerCallback(global::System.IntPtr intPtr, global::System.IntPtr listener);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate void OnNewMessageCallback(global::System.IntPtr intPtr, TorvaDorCommonPINVOKE.ArrayAndSizeBundle receivedMessage);

  /// <summary>
  /// Static fields keep the delegates given to native code reachable for as long as the class is
  /// loaded; a collected delegate would leave native code holding an invalid function pointer.
  /// </summary>
  private static ConnectCallback swigDelegate0 = new ConnectCallback(SwigDirectorconnect);
  private static CancelConnectCallback swigDelegate1 = new CancelConnectCallback(SwigDirectorcancelConnect);
  private static DisconnectCallback swigDelegate2 = new DisconnectCallback(SwigDirectordisconnect);
  private static AddConnectionStateListenerCallback swigDelegate3 = new AddConnectionStateListenerCallback(SwigDirectoraddConnectionStateChangedListener);
  private static RemoveConnectionStateListenerCallback swigDelegate4 = new RemoveConnectionStateListenerCallback(SwigDirectorremoveConnectionStateChangedListener);
  private static GetConnectionStateCallback swigDelegate5 = new GetConnectionStateCallback(SwigDirectorgetConnectionState);
  private static PushMessageCallback swigDelegate6 = new PushMessageCallback(SwigDirectorpushMessage);
  private static SetMessageReceivedListenerCallback swigDelegate7 = new SetMessageReceivedListenerCallback(SwigDirectorsetMessageReceivedListener);
  private static OnNewMessageCallback swigDelegate8 = new OnNewMessageCallback(SwigDirectoronNewMessageReceived);

  /// <summary>
  /// Parameter lists matched by SwigDerivedClassHasMethod. The dictionary beside each maps a native
  /// pointer to the weak handle of the instance that overrides that method.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodCallbacks0 = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  
  
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodCallbacks1 = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  
  
  private static Type[] swigMethodTypes2 = new Type[] {  };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodCallbacks2 = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  
  
  /// <summary>
  /// The expected parameter is the proxy type from the managed signature, not the IntPtr the
  /// delegate receives.
  /// </summary>
  private static Type[] swigMethodTypes3 = new Type[] { typeof(IConnectionStateChangedListenerProxy) };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodCallbacks3 = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  
  
  private static Type[] swigMethodTypes4 = new Type[] { typeof(IConnectionStateChangedListenerProxy) };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodCallbacks4 = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  
  
  private static Type[] swigMethodTypes5 = new Type[] {  };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodCallbacks5 = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  
  
  private static Type[] swigMethodTypes6 = new Type[] { typeof(byte[]) };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodCallbacks6 = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  
  
  private static Type[] swigMethodTypes7 = new Type[] { typeof(IMessageReceivedListenerProxy) };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodCallbacks7 = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  
  
  private static Type[] swigMethodTypes8 = new Type[] { typeof(byte[]) };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodCallbacks8 = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  /// <summary>
  /// Weak handle to this instance, stored as the value of every dictionary entry
  /// SwigDirectorConnect adds.
  /// </summary>
  private GCHandle swigCPtrHandle;
}

}
