/*
 * Wraps a native serial communicator object for managed code and lets managed subclasses override
 * its virtual methods so that calls made on the native side run C# code. Managed calls go out
 * through swigCPtr to native entry points, and any exception the native side leaves pending is
 * rethrown afterwards. For calls coming back, the parameterless constructor creates the native
 * object and records the wrapper under its native pointer in one static dictionary per overridden
 * method. It then hands the native side sixteen static delegates, each of which finds the wrapper
 * by the pointer it receives and calls the managed method. Dispose removes those entries before
 * deleting the native object and clearing the pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverProxy.Common.Wrapper {

public class ISerialCommunicatorProxy : ICommunicatorProxy {
  /// <summary>
  /// Native pointer of this object, paired with the wrapper so the wrapper stays reachable while a
  /// native call that takes it is running. It is zero after Dispose, and it is also the key under
  /// which the wrapper is registered for callbacks.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Weak handle to this wrapper, set only by SwigDirectorConnect. The same handle is the value of
  /// every registry entry this instance adds, so the registries do not keep the wrapper alive.
  /// </summary>
  private GCHandle swigGCHandle;

  /// <summary>
  /// The base class receives the pointer after the upcast call converts it, while swigCPtr keeps
  /// the pointer exactly as given. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  public ISerialCommunicatorProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISerialCommunicatorProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero pointer, so native code receives a null object instead of
  /// managed code throwing.
  /// </summary>
  public static HandleRef getCPtr(ISerialCommunicatorProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Disposes during garbage collection, so an owned native object is still deleted if Dispose was
  /// never called.
  /// </summary>
  ~ISerialCommunicatorProxy() {
    Dispose();
  }

  /// <summary>
  /// Can run twice, once explicitly and once from the finalizer. The second call finds the pointer
  /// zero and skips the native part, but it still calls base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object. Clearing the flag first means a
        // repeated or re-entrant call cannot delete it twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Removal uses swigCPtr.Handle, so it has to run before the pointer is cleared three
          // lines below. Otherwise nothing would be found to remove.
          SwigDirectorUnregisterMethods();
          TorvaDorCommonPINVOKE.delete_ISerialCommunicatorProxy(swigCPtr);
        }
        // The pointer is cleared even when the wrapper does not own the object, so Equals and
        // GetHashCode see zero afterwards.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The native side is already released here, so the finalizer has nothing left to do.
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Two wrappers are equal when they hold the same native pointer, even if they are different
  /// managed objects. Two disposed wrappers both hold zero and so compare equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ISerialCommunicatorProxy)
      equal = (((ISerialCommunicatorProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  /// <summary>
  /// Built from the same pointer that Equals compares, so equal wrappers hash alike. The cast keeps
  /// only the low 32 bits: for example, a handle of 0x100000010 hashes to 16.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Each wrapper method follows the same pattern: call the native entry point, then turn any
  /// exception the native side recorded during the call into a managed throw. The check has to come
  /// right after the call, or the error would surface in some later, unrelated call.
  /// </summary>
  public virtual void setPort(int port) {
    TorvaDorCommonPINVOKE.ISerialCommunicatorProxy_setPort(swigCPtr, port);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int getPort() {
    // The value is read before the pending-exception check, but it is returned only if no
    // exception was recorded.
    int ret = TorvaDorCommonPINVOKE.ISerialCommunicatorProxy_getPort(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setSerialParameter(int baudrate, int databit, int stopbit, char parity) {
    // All four values reach native code as given, without any range check on the managed side.
    TorvaDorCommonPINVOKE.ISerialCommunicatorProxy_setSerialParameter(swigCPtr, baudrate, databit, stopbit, parity);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setBreak(bool on) {
    TorvaDorCommonPINVOKE.ISerialCommunicatorProxy_setBreak(swigCPtr, on);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setDTR(bool on) {
    TorvaDorCommonPINVOKE.ISerialCommunicatorProxy_setDTR(swigCPtr, on);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setRTS(bool on) {
    TorvaDorCommonPINVOKE.ISerialCommunicatorProxy_setRTS(swigCPtr, on);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setEventReceivedListener(IEventReceivedListenerProxy listener) {
    // A null listener becomes a zero pointer through getCPtr.
    TorvaDorCommonPINVOKE.ISerialCommunicatorProxy_setEventReceivedListener(swigCPtr, IEventReceivedListenerProxy.getCPtr(listener));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a native object that this wrapper owns, so Dispose will delete it.
  /// </summary>
  public ISerialCommunicatorProxy() : this(TorvaDorCommonPINVOKE.new_ISerialCommunicatorProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    // Must run after the base constructor call has stored swigCPtr, because registration uses
    // swigCPtr.Handle as its key. It only runs in this constructor, so wrappers built from an
    // existing pointer take no callbacks.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Weak so that the static registries alone do not keep the wrapper alive.
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // A method is registered only when a subclass declares it with exactly these parameter types.
    // Dictionary.Add throws ArgumentException if this native pointer is already present in that
    // registry.
    if (SwigDerivedClassHasMethod("connect", swigMethodTypes0))
      lock (swigMethodsConnect) swigMethodsConnect.Add(swigCPtr.Handle, swigGCHandle);
    if (SwigDerivedClassHasMethod("cancelConnect", swigMethodTypes1))
      lock (swigMethodsCancelConnect) swigMethodsCancelConnect.Add(swigCPtr.Handle, swigGCHandle);
    if (SwigDerivedClassHasMethod("disconnect", swigMethodTypes2))
      lock (swigMethodsDisconnect) swigMethodsDisconnect.Add(swigCPtr.Handle, swigGCHandle);
    if (SwigDerivedClassHasMethod("addConnectionStateChangedListener", swigMethodTypes3))
      lock (swigMethodsAddConnectionStateChangedListener) swigMethodsAddConnectionStateChangedListener.Add(swigCPtr.Handle, swigGCHandle);
    if (SwigDerivedClassHasMethod("removeConnectionStateChangedListener", swigMethodTypes4))
      lock (swigMethodsRemoveConnectionStateChangedListener) swigMethodsRemoveConnectionStateChangedListener.Add(swigCPtr.Handle, swigGCHandle);
    if (SwigDerivedClassHasMethod("getConnectionState", swigMethodTypes5))
      lock (swigMethodsGetConnectionState) swigMethodsGetConnectionState.Add(swigCPtr.Handle, swigGCHandle);
    if (SwigDerivedClassHasMethod("pushMessage", swigMethodTypes6))
      lock (swigMethodsPushMessage) swigMethodsPushMessage.Add(swigCPtr.Handle, swigGCHandle);
    if (SwigDerivedClassHasMethod("setMessageReceivedListener", swigMethodTypes7))
      lock (swigMethodsSetMessageReceivedListener) swigMethodsSetMessageReceivedListener.Add(swigCPtr.Handle, swigGCHandle);
    if (SwigDerivedClassHasMethod("onNewMessageReceived", swigMethodTypes8))
      lock (swigMethodsOnNewMessageReceived) swigMethodsOnNewMessageReceived.Add(swigCPtr.Handle, swigGCHandle);
    if (SwigDerivedClassHasMethod("setPort", swigMethodTypes9))
      lock (swigMethodsSetPort) swigMethodsSetPort.Add(swigCPtr.Handle, swigGCHandle);
    if (SwigDerivedClassHasMethod("getPort", swigMethodTypes10))
      lock (swigMethodsGetPort) swigMethodsGetPort.Add(swigCPtr.Handle, swigGCHandle);
    if (SwigDerivedClassHasMethod("setSerialParameter", swigMethodTypes11))
      lock (swigMethodsSetSerialParameter) swigMethodsSetSerialParameter.Add(swigCPtr.Handle, swigGCHandle);
    if (SwigDerivedClassHasMethod("setBreak", swigMethodTypes12))
      lock (swigMethodsSetBreak) swigMethodsSetBreak.Add(swigCPtr.Handle, swigGCHandle);
    if (SwigDerivedClassHasMethod("setDTR", swigMethodTypes13))
      lock (swigMethodsSetDTR) swigMethodsSetDTR.Add(swigCPtr.Handle, swigGCHandle);
    if (SwigDerivedClassHasMethod("setRTS", swigMethodTypes14))
      lock (swigMethodsSetRTS) swigMethodsSetRTS.Add(swigCPtr.Handle, swigGCHandle);
    if (SwigDerivedClassHasMethod("setEventReceivedListener", swigMethodTypes15))
      lock (swigMethodsSetEventReceivedListener) swigMethodsSetEventReceivedListener.Add(swigCPtr.Handle, swigGCHandle);

    // All sixteen delegates are passed whether or not the method was registered above.
    TorvaDorCommonPINVOKE.ISerialCommunicatorProxy_director_connect(swigCPtr,
      swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3,
      swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7,
      swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11,
      swigDelegate12, swigDelegate13, swigDelegate14, swigDelegate15
    );
  }

  /// <summary>
  /// Called from Dispose while the pointer is still set. Remove on a missing key just returns
  /// false, so methods that were never registered are harmless here.
  /// </summary>
  private void SwigDirectorUnregisterMethods() {
    lock (swigMethodsConnect) swigMethodsConnect.Remove(swigCPtr.Handle);
    lock (swigMethodsCancelConnect) swigMethodsCancelConnect.Remove(swigCPtr.Handle);
    lock (swigMethodsDisconnect) swigMethodsDisconnect.Remove(swigCPtr.Handle);
    lock (swigMethodsAddConnectionStateChangedListener) swigMethodsAddConnectionStateChangedListener.Remove(swigCPtr.Handle);
    lock (swigMethodsRemoveConnectionStateChangedListener) swigMethodsRemoveConnectionStateChangedListener.Remove(swigCPtr.Handle);
    lock (swigMethodsGetConnectionState) swigMethodsGetConnectionState.Remove(swigCPtr.Handle);
    lock (swigMethodsPushMessage) swigMethodsPushMessage.Remove(swigCPtr.Handle);
    lock (swigMethodsSetMessageReceivedListener) swigMethodsSetMessageReceivedListener.Remove(swigCPtr.Handle);
    lock (swigMethodsOnNewMessageReceived) swigMethodsOnNewMessageReceived.Remove(swigCPtr.Handle);
    lock (swigMethodsSetPort) swigMethodsSetPort.Remove(swigCPtr.Handle);
    lock (swigMethodsGetPort) swigMethodsGetPort.Remove(swigCPtr.Handle);
    lock (swigMethodsSetSerialParameter) swigMethodsSetSerialParameter.Remove(swigCPtr.Handle);
    lock (swigMethodsSetBreak) swigMethodsSetBreak.Remove(swigCPtr.Handle);
    lock (swigMethodsSetDTR) swigMethodsSetDTR.Remove(swigCPtr.Handle);
    lock (swigMethodsSetRTS) swigMethodsSetRTS.Remove(swigCPtr.Handle);
    lock (swigMethodsSetEventReceivedListener) swigMethodsSetEventReceivedListener.Remove(swigCPtr.Handle);
  }

  /// <summary>
  /// Looks up an instance method on the runtime type whose name matches and whose parameter types
  /// match methodTypes exactly, in order and count. It does not check assignability. The first
  /// exact match wins, and it counts only if its declaring type is a subclass of this class.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Queries the runtime type rather than this class, so methods declared by a subclass are
    // found.
    System.Reflection.MethodInfo[] methodInfos = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo methodInfo = null;
    foreach (System.Reflection.MethodInfo candidate in methodInfos) {
      if (candidate.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      // A method with the right name but a different number of parameters is skipped, so differing
      // overloads are not mistaken for overrides.
      if (parameters == null || parameters.Length != methodTypes.Length)
        continue;
      bool matches = true;
      for (int i = 0; i < parameters.Length; i++) {
        // Type equality, not assignability: a parameter declared as object does not match int.
        if (parameters[i].ParameterType != methodTypes[i]) {
          matches = false;
          break;
        }
      }
      if (matches) {
        methodInfo = candidate;
        break;
      }
    }
    // A match declared on this class itself does not pass this test, since a type is not a
    // subclass of itself.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ISerialCommunicatorProxy));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Called from native code with the native object pointer. The lock on the registry is held while
  /// the managed method runs, and a pointer that was never registered makes the indexer throw
  /// KeyNotFoundException.
  /// </summary>
  [ObjCRuntime.MonoPInvokeCallback(typeof(ConnectDelegate))]
  private static bool SwigDirectorconnect(IntPtr jarg1) {
    lock (swigMethodsConnect) {
      // Target is this wrapper for as long as it is alive, because the handle is weak.
      ISerialCommunicatorProxy obj = (ISerialCommunicatorProxy)swigMethodsConnect[jarg1].Target;
      return obj.connect();
    }
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(CancelConnectDelegate))]
  private static bool SwigDirectorcancelConnect(IntPtr jarg1) {
    lock (swigMethodsCancelConnect) {
      ISerialCommunicatorProxy obj = (ISerialCommunicatorProxy)swigMethodsCancelConnect[jarg1].Target;
      return obj.cancelConnect();
    }
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(DisconnectDelegate))]
  private static bool SwigDirectordisconnect(IntPtr jarg1) {
    lock (swigMethodsDisconnect) {
      ISerialCommunicatorProxy obj = (ISerialCommunicatorProxy)swigMethodsDisconnect[jarg1].Target;
      return obj.disconnect();
    }
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(AddConnectionStateChangedListenerDelegate))]
  private static void SwigDirectoraddConnectionStateChangedListener(IntPtr jarg1, IntPtr jarg2) {
    lock (swigMethodsAddConnectionStateChangedListener) {
      ISerialCommunicatorProxy obj = (ISerialCommunicatorProxy)swigMethodsAddConnectionStateChangedListener[jarg1].Target;
      // The listener wrapper gets an ownership flag of false. In this class that flag is what
      // makes Dispose skip the native delete, so the wrapper does not own the listener it
      // receives.
      obj.addConnectionStateChangedListener(new IConnectionStateChangedListenerProxy(jarg2, false));
    }
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(RemoveConnectionStateChangedListenerDelegate))]
  private static void SwigDirectorremoveConnectionStateChangedListener(IntPtr jarg1, IntPtr jarg2) {
    lock (swigMethodsRemoveConnectionStateChangedListener) {
      ISerialCommunicatorProxy obj = (ISerialCommunicatorProxy)swigMethodsRemoveConnectionStateChangedListener[jarg1].Target;
      obj.removeConnectionStateChangedListener(new IConnectionStateChangedListenerProxy(jarg2, false));
    }
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(GetConnectionStateDelegate))]
  private static int SwigDirectorgetConnectionState(IntPtr jarg1) {
    lock (swigMethodsGetConnectionState) {
      ISerialCommunicatorProxy obj = (ISerialCommunicatorProxy)swigMethodsGetConnectionState[jarg1].Target;
      // Converts the managed result to the int that the native delegate signature returns.
      return (int)obj.getConnectionState();
    }
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(PushMessageDelegate))]
  private static void SwigDirectorpushMessage(IntPtr jarg1, TorvaDorCommonPINVOKE.ArrayAndSizeBundle jmessage) {
    lock (swigMethodsPushMessage) {
      // Copies the native buffer into a new managed array, so the override never holds the native
      // pointer. For example, a size of 5 copies 5 bytes, and a size of 0 yields an empty array.
      // The size is cast to int before use.
      byte[] messageCopy = new byte[(int)jmessage._size];
      System.Runtime.InteropServices.Marshal.Copy(jmessage._array, messageCopy, 0, (int)jmessage._size);
      ISerialCommunicatorProxy obj = (ISerialCommunicatorProxy)swigMethodsPushMessage[jarg1].Target;
      obj.pushMessage(messageCopy);
    }
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SetMessageReceivedListenerDelegate))]
  private static void SwigDirectorsetMessageReceivedListener(IntPtr jarg1, IntPtr jlistener) {
    lock (swigMethodsSetMessageReceivedListener) {
      ISerialCommunicatorProxy obj = (ISerialCommunicatorProxy)swigMethodsSetMessageReceivedListener[jarg1].Target;
      obj.setMessageReceivedListener(new IMessageReceivedListenerProxy(jlistener, false));
    }
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(OnNewMessageReceivedDelegate))]
  private static void SwigDirectoronNewMessageReceived(IntPtr jarg1, TorvaDorCommonPINVOKE.ArrayAndSizeBundle jreceivedMessage) {
    lock (swigMethodsOnNewMessageReceived) {
      byte[] receivedMessageCopy = new byte[(int)jreceivedMessage._size];
      // Same copy as pushMessage: _size bytes from _array into a fresh managed array.
      System.Runtime.InteropServices.Marshal.Copy(jreceivedMessage._array, receivedMessageCopy, 0, (int)jreceivedMessage._size);
      ISerialCommunicatorProxy obj = (ISerialCommunicatorProxy)swigMethodsOnNewMessageReceived[jarg1].Target;
      obj.onNewMessageReceived(receivedMessageCopy);
    }
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SetPortDelegate))]
  private static void SwigDirectorsetPort(IntPtr jarg1, int jport) {
    lock (swigMethodsSetPort) {
      ISerialCommunicatorProxy obj = (ISerialCommunicatorProxy)swigMethodsSetPort[jarg1].Target;
      // A virtual call, so it reaches the subclass override that caused this method to be
      // registered.
      obj.setPort(jport);
    }
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(GetPortDelegate))]
  private static int SwigDirectorgetPort(IntPtr jarg1) {
    lock (swigMethodsGetPort) {
      ISerialCommunicatorProxy obj = (ISerialCommunicatorProxy)swigMethodsGetPort[jarg1].Target;
      return obj.getPort();
    }
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SetSerialParameterDelegate))]
  private static void SwigDirectorsetSerialParameter(IntPtr jarg1, int jbaudrate, int jdatabit, int jstopbit, char jparity) {
    lock (swigMethodsSetSerialParameter) {
      ISerialCommunicatorProxy obj = (ISerialCommunicatorProxy)swigMethodsSetSerialParameter[jarg1].Target;
      // The arguments are forwarded unchanged to the managed override.
      obj.setSerialParameter(jbaudrate, jdatabit, jstopbit, jparity);
    }
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SetBreakDelegate))]
  private static void SwigDirectorsetBreak(IntPtr jarg1, bool jon) {
    lock (swigMethodsSetBreak) {
      ISerialCommunicatorProxy obj = (ISerialCommunicatorProxy)swigMethodsSetBreak[jarg1].Target;
      obj.setBreak(jon);
    }
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SetDtrDelegate))]
  private static void SwigDirectorsetDTR(IntPtr jarg1, bool jon) {
    lock (swigMethodsSetDTR) {
      ISerialCommunicatorProxy obj = (ISerialCommunicatorProxy)swigMethodsSetDTR[jarg1].Target;
      obj.setDTR(jon);
    }
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SetRtsDelegate))]
  private static void SwigDirectorsetRTS(IntPtr jarg1, bool jon) {
    lock (swigMethodsSetRTS) {
      ISerialCommunicatorProxy obj = (ISerialCommunicatorProxy)swigMethodsSetRTS[jarg1].Target;
      obj.setRTS(jon);
    }
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SetEventReceivedListenerDelegate))]
  private static void SwigDirectorsetEventReceivedListener(IntPtr jarg1, IntPtr jlistener) {
    lock (swigMethodsSetEventReceivedListener) {
      ISerialCommunicatorProxy obj = (ISerialCommunicatorProxy)swigMethodsSetEventReceivedListener[jarg1].Target;
      obj.setEventReceivedListener(new IEventReceivedListenerProxy(jlistener, false));
    }
  }

  /// <summary>
  /// Declares the two attribute types locally so the attribute names used on the callbacks and
  /// delegates resolve within this class. The attributes carry no behaviour here.
  /// </summary>
  public class ObjCRuntime {
    public class MonoPInvokeCallbackAttribute : Attribute {
      private Type type;
      public MonoPInvokeCallbackAttribute(Type t) { type = t; }
    }
    public class MonoNativeFunctionWrapperAttribute : Attribute {
    }
  }

  /// <summary>
  /// Delegate signatures the native side uses for callbacks. The first IntPtr is always the native
  /// object pointer that selects the wrapper, and the rest mirror the managed method's parameters.
  /// </summary>
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate bool ConnectDelegate(IntPtr intPtr);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate bool CancelConnectDelegate(IntPtr intPtr);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate bool DisconnectDelegate(IntPtr intPtr);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate void AddConnectionStateChangedListenerDelegate(IntPtr intPtr, IntPtr listener);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate void RemoveConnectionStateChangedListenerDelegate(IntPtr intPtr, IntPtr listener);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate int GetConnectionStateDelegate(IntPtr intPtr);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate void PushMessageDelegate(IntPtr intPtr, TorvaDorCommonPINVOKE.ArrayAndSizeBundle message);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate void SetMessageReceivedListenerDelegate(IntPtr intPtr, IntPtr listener);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate void OnNewMessageReceivedDelegate(IntPtr intPtr, TorvaDorCommonPINVOKE.ArrayAndSizeBundle receivedMessage);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate void SetPortDelegate(IntPtr intPtr, int port);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate int GetPortDelegate(IntPtr intPtr);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate void SetSerialParameterDelegate(IntPtr intPtr, int baudrate, int databit, int stopbit, char parity);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate void SetBreakDelegate(IntPtr intPtr, bool on);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate void SetDtrDelegate(IntPtr intPtr, bool on);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate void SetRtsDelegate(IntPtr intPtr, bool on);
  [ObjCRuntime.MonoNativeFunctionWrapperAttribute()]
  public delegate void SetEventReceivedListenerDelegate(IntPtr intPtr, IntPtr listener);

  /// <summary>
  /// Held in static fields for the life of the type, because the native side keeps function
  /// pointers made from them and a collected delegate would leave those pointers dangling.
  /// </summary>
  private static ConnectDelegate swigDelegate0 = new ConnectDelegate(SwigDirectorconnect);
  private static CancelConnectDelegate swigDelegate1 = new CancelConnectDelegate(SwigDirectorcancelConnect);
  private static DisconnectDelegate swigDelegate2 = new DisconnectDelegate(SwigDirectordisconnect);
  private static AddConnectionStateChangedListenerDelegate swigDelegate3 = new AddConnectionStateChangedListenerDelegate(SwigDirectoraddConnectionStateChangedListener);
  private static RemoveConnectionStateChangedListenerDelegate swigDelegate4 = new RemoveConnectionStateChangedListenerDelegate(SwigDirectorremoveConnectionStateChangedListener);
  private static GetConnectionStateDelegate swigDelegate5 = new GetConnectionStateDelegate(SwigDirectorgetConnectionState);
  private static PushMessageDelegate swigDelegate6 = new PushMessageDelegate(SwigDirectorpushMessage);
  private static SetMessageReceivedListenerDelegate swigDelegate7 = new SetMessageReceivedListenerDelegate(SwigDirectorsetMessageReceivedListener);
  private static OnNewMessageReceivedDelegate swigDelegate8 = new OnNewMessageReceivedDelegate(SwigDirectoronNewMessageReceived);
  private static SetPortDelegate swigDelegate9 = new SetPortDelegate(SwigDirectorsetPort);
  private static GetPortDelegate swigDelegate10 = new GetPortDelegate(SwigDirectorgetPort);
  private static SetSerialParameterDelegate swigDelegate11 = new SetSerialParameterDelegate(SwigDirectorsetSerialParameter);
  private static SetBreakDelegate swigDelegate12 = new SetBreakDelegate(SwigDirectorsetBreak);
  private static SetDtrDelegate swigDelegate13 = new SetDtrDelegate(SwigDirectorsetDTR);
  private static SetRtsDelegate swigDelegate14 = new SetRtsDelegate(SwigDirectorsetRTS);
  private static SetEventReceivedListenerDelegate swigDelegate15 = new SetEventReceivedListenerDelegate(SwigDirectorsetEventReceivedListener);

  /// <summary>
  /// Each swigMethodTypesN holds the exact parameter list that SwigDerivedClassHasMethod compares
  /// against, and N matches swigDelegateN and the order used in SwigDirectorConnect. An empty array
  /// means the method takes no parameters.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  /// <summary>
  /// Each registry maps a native pointer to a weak handle on its wrapper, and is shared by all
  /// instances. It is locked on itself for every add, remove and lookup.
  /// </summary>
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodsConnect = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodsCancelConnect = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  private static Type[] swigMethodTypes2 = new Type[] {  };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodsDisconnect = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  private static Type[] swigMethodTypes3 = new Type[] { typeof(IConnectionStateChangedListenerProxy) };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodsAddConnectionStateChangedListener = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  private static Type[] swigMethodTypes4 = new Type[] { typeof(IConnectionStateChangedListenerProxy) };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodsRemoveConnectionStateChangedListener = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  private static Type[] swigMethodTypes5 = new Type[] {  };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodsGetConnectionState = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  private static Type[] swigMethodTypes6 = new Type[] { typeof(byte[]) };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodsPushMessage = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  private static Type[] swigMethodTypes7 = new Type[] { typeof(IMessageReceivedListenerProxy) };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodsSetMessageReceivedListener = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  private static Type[] swigMethodTypes8 = new Type[] { typeof(byte[]) };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodsOnNewMessageReceived = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  private static Type[] swigMethodTypes9 = new Type[] { typeof(int) };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodsSetPort = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  private static Type[] swigMethodTypes10 = new Type[] {  };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodsGetPort = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  /// <summary>
  /// Order matters: baudrate, databit, stopbit, parity, which matches setSerialParameter.
  /// </summary>
  private static Type[] swigMethodTypes11 = new Type[] { typeof(int), typeof(int), typeof(int), typeof(char) };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodsSetSerialParameter = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  private static Type[] swigMethodTypes12 = new Type[] { typeof(bool) };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodsSetBreak = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  private static Type[] swigMethodTypes13 = new Type[] { typeof(bool) };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodsSetDTR = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  private static Type[] swigMethodTypes14 = new Type[] { typeof(bool) };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodsSetRTS = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  private static Type[] swigMethodTypes15 = new Type[] { typeof(IEventReceivedListenerProxy) };
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigMethodsSetEventReceivedListener = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
}

}
