/*
 * Wraps a native RTK connection-status listener so that a managed subclass can receive
 * connection-state changes. The public constructor creates a native listener that this wrapper
 * owns and checks by reflection whether the subclass overrides onConnectionStateChanged. If it
 * does, a weak handle to the instance is stored under the native pointer in a static table and the
 * static callback delegate is passed to native code. A native callback goes through that delegate,
 * which finds the instance by pointer and calls its handler. Dispose removes the table entry
 * before deleting the native object.
 */
namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;

public partial class IRTKConnectionStatusListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object. It is cleared before deletion, so
  /// deletion runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal IRTKConnectionStatusListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IRTKConnectionStatusListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRTKConnectionStatusListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // _Dispose needs the current pointer as its table key, so it runs before swigCPtr is zeroed.
      // Once zeroed, repeat calls from code or from the finalizer do nothing native.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          _Dispose();
          NativeBridge.delete_IRTKConnectionStatusListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// True only when obj is a wrapper of this type with the same native address. Null gives false.
  /// </summary>
  public override bool Equals(object obj) {
      bool result = false;
      IRTKConnectionStatusListenerProxy proxy = obj as IRTKConnectionStatusListenerProxy;
      if ((proxy != null) || (obj == null)) {
        bool flag;
        if (obj != null)
      flag = ((IRTKConnectionStatusListenerProxy) obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
        else
          flag = false;
        if (flag) {
          result = true;
        }
      }
      return result;
    }

  public override int GetHashCode() {
      // The address is cut to 32 bits, so different pointers may collide; Equals separates them.
      return (int)swigCPtr.Handle.ToInt64();
    }

  /// <summary>
  /// The base version passes the call to the native side, then rethrows any exception that native
  /// code left pending.
  /// </summary>
  public virtual void onConnectionStateChanged(RTKConnectionStatusUpdateProxy ntripConnectionStatusUpdate) {
    NativeBridge.IRTKConnectionStatusListenerProxy_onConnectionStateChanged(swigCPtr, RTKConnectionStatusUpdateProxy.GetHandle(ntripConnectionStatusUpdate));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  /// <summary>
  /// Connection follows only a successful native creation. Wrappers built through the internal
  /// constructor are not registered.
  /// </summary>
  public IRTKConnectionStatusListenerProxy() : this(NativeBridge.new_IRTKConnectionStatusListenerProxy(), true) {
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    SwigDirectorConnect();
  }


  private void SwigDirectorConnect() {
    // Only an override of onConnectionStateChanged is registered and called back.
    bool methodOverriden0 = SwigDerivedClassHasMethod("onConnectionStateChanged", swigMethodTypes0);
    // The weak handle lets the listener be collected, after which Target is null and a callback
    // is skipped.
    gcHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    if (methodOverriden0) {
      lock(swigHandles0) {
      swigHandles0.Add(swigCPtr.Handle, gcHandle);
    }
    }
    NativeBridge.IRTKConnectionStatusListenerProxy_director_connect(swigCPtr, methodOverriden0 ? swigDelegate0 : null);
  }

  private void _Dispose() {
    lock(swigHandles0) {
      swigHandles0.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// An entry exists because the delegate is passed only when the handler is overridden. The update
  /// wrapper is non-owning, so the native update is never deleted from here. The handler runs while
  /// the table lock is held.
  /// </summary>
  private static void SwigDirectoronConnectionStateChanged(IntPtr intPtr, IntPtr ntripConnectionStatusUpdate) {
    GCHandle gcHandle;
    lock(swigHandles0) {
      gcHandle = swigHandles0[intPtr];
      IRTKConnectionStatusListenerProxy target = gcHandle.Target as IRTKConnectionStatusListenerProxy;
      if (target != null)
        target.onConnectionStateChanged(new RTKConnectionStatusUpdateProxy(ntripConnectionStatusUpdate, false));
    }
  }

  public delegate void ConnectionStateDelegate(IntPtr intPtr, IntPtr ntripConnectionStatusUpdate);

  private GCHandle gcHandle;

  /// <summary>
  /// Created once for the type and kept in a static field, so the same delegate serves every
  /// instance.
  /// </summary>
  private static ConnectionStateDelegate swigDelegate0 = new ConnectionStateDelegate(SwigDirectoronConnectionStateChanged);

  private static Type[] swigMethodTypes0 = new Type[] { typeof(RTKConnectionStatusUpdateProxy) };

  /// <summary>
  /// Native listener address to weak handle. Access is serialized by locking the dictionary.
  /// </summary>
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigHandles0 = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();

  /// <summary>
  /// Only an exact match counts: same name and the same parameter types in order. For a plain
  /// instance of this class, the match is declared on this class itself, and IsSubclassOf gives
  /// false because a type is not its own subclass.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methods = GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo methodInfo = null;
    for (int i = 0; i < methods.Length; i++) {
      if (methods[i].Name == methodName) {
        System.Reflection.ParameterInfo[] parameters = methods[i].GetParameters();
        if (parameters != null && parameters.Length == methodTypes.Length) {
          bool parametersEqual = true;
          for (int j = 0; j < parameters.Length; j++) {
            if (parameters[j].ParameterType != methodTypes[j]) {
              parametersEqual = false;
              break;
            }
          }
          if (parametersEqual) {
            methodInfo = methods[i];
            break;
          }
        }
      }
    }
    if (methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IRTKConnectionStatusListenerProxy)))
      return true;
    else
      return false;
  }

}

}
