/*
 * Routes native target-changed callbacks to a managed override of targetChanged. The public
 * constructor creates an owned native listener. Only when a subclass overrides targetChanged does
 * it store a weak handle to itself in a static table keyed by the native address and give the
 * native side a static callback delegate. When native code fires, that callback looks up the
 * address, resolves the weak handle and calls the override with a non-owning event wrapper.
 * Disposing an owning instance drops the table entry before the native listener is deleted.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

public class ITargetChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle to this instance, so the static table does not keep the listener alive.
  /// </summary>
  private GCHandle gch;
  [ObjCRuntime.MonoPInvokeCallback(typeof(TargetChangedDelegate))]
  private static void targetChanged_SwigDirector(IntPtr cPtr, IntPtr arg0) {
    var dictKey = cPtr;
    ITargetChangedListenerProxy target = null;
    GCHandle gch;

    lock (gcTargetDict)
    {
      // The indexer throws KeyNotFoundException if the address has no entry. The handler runs
      // while the table lock is held, so a Dispose of another owned listener on another thread
      // waits until the handler returns.
      gch = gcTargetDict[dictKey];

      // Target is null once the listener has been collected, and the null-conditional call then
      // skips dispatch.
      target = (ITargetChangedListenerProxy) gch.Target;

      target?.targetChanged(new TargetChangedEventProxy(arg0, false));
    }
  }

  /// <summary>
  /// Held in a static field so the delegate handed to native code stays reachable while native code
  /// may call it.
  /// </summary>
  private static TargetChangedDelegate targetChangedDelegate = new TargetChangedDelegate(targetChanged_SwigDirector);

  /// <summary>
  /// Wraps an existing native pointer without registering a callback; only the public constructor
  /// connects.
  /// </summary>
  internal ITargetChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  private static Type[] targetChanged_SwigDirectorParamTypes = new Type[] { typeof(TargetChangedEventProxy)};
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> gcTargetDict = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();

  internal static HandleRef GetCPtr(ITargetChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ITargetChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
		      swigCMemOwn = false;
          // Removes the callback mapping before the native listener is deleted, so later lookups
          // for this address find nothing.
          SwigDirectorDisconnect();
          NativeBindings.delete_ITargetChangedListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ITargetChangedListenerProxy)
      equal = (((ITargetChangedListenerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual void targetChanged(TargetChangedEventProxy arg0) {
    NativeBindings.ITargetChangedListenerProxy_targetChanged(swigCPtr, TargetChangedEventProxy.getCPtr(arg0));
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
  }

  /// <summary>
  /// The native listener must exist, and any pending native exception must be thrown, before its
  /// address is used as the table key in SwigDirectorConnect.
  /// </summary>
  public ITargetChangedListenerProxy() : this(NativeBindings.new_ITargetChangedListenerProxy(), true) {
    if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    gch = GCHandle.Alloc(this, GCHandleType.Weak);

    // Registration is skipped when no subclass overrides targetChanged(TargetChangedEventProxy).
    bool overridden = SwigDerivedClassHasMethod("targetChanged", targetChanged_SwigDirectorParamTypes);
    if (overridden)
      lock(gcTargetDict) {
        gcTargetDict.Add(this.swigCPtr.Handle, gch);
      }

    // The callback is connected only when an entry was added to gcTargetDict.
    NativeBindings.ITargetChangedListenerProxy_director_connect(swigCPtr, overridden ? targetChangedDelegate : null);
  }

  private void SwigDirectorDisconnect() {
    lock(gcTargetDict) {
      gcTargetDict.Remove(this.swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Example: for a subclass overriding targetChanged(TargetChangedEventProxy), GetMethods yields
  /// the override, whose DeclaringType is the subclass, so the result is true. For a plain
  /// ITargetChangedListenerProxy the declaring type is the class itself, and IsSubclassOf returns
  /// false for the same type.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    const System.Reflection.BindingFlags bflags =
              System.Reflection.BindingFlags.Instance
            | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.NonPublic
            ;
    var methods = this.GetType().GetMethods(bflags);
    System.Reflection.MethodInfo  methodInfo = null;
    foreach(var m in methods)
    {
      if (m.Name == methodName)
      {
        var parameters = m.GetParameters();
        if ((parameters != null) && (parameters.Length == methodTypes.Length)) {
          bool paramsMatch = true;
          for (int i = 0; (i < parameters.Length) && paramsMatch; i++)
          {
            // Parameter types must match exactly; an overload taking a base or derived type of the
            // event does not count.
            if (parameters[i].ParameterType != methodTypes[i])
              paramsMatch = false;
          }
          if (paramsMatch) {
            methodInfo = m;
            break;
          }
        }
      }
    }

    // The found method counts only if it is declared on a subclass.
    return (methodInfo != null) && methodInfo.DeclaringType.IsSubclassOf(typeof(ITargetChangedListenerProxy));
  }

  public class ObjCRuntime {

    public class MonoPInvokeCallbackAttribute : System.Attribute
    {
      private Type type;
      public MonoPInvokeCallbackAttribute(Type t)
      {
        type = t;
      }
    }

    public class MonoNativeFunctionWrapperAttribute : System.Attribute
    {
    }
  }

  [TorvaDor.DriverProxy.TotalStation.Wrapper.ITargetChangedListenerProxy.ObjCRuntime.MonoNativeFunctionWrapper]
  public delegate void TargetChangedDelegate(IntPtr intPtr, IntPtr arg0);
}

}
