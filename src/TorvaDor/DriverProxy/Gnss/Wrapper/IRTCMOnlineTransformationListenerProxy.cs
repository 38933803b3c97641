/*
 * Wraps a native RTCM online-transformation listener so that a managed subclass can receive its
 * two update callbacks. The public constructor creates a native listener that this wrapper owns,
 * then connects it. Reflection finds which of the two handlers the subclass overrides, a weak
 * handle to the instance is stored under the native pointer in one static table per handler, and
 * only the matching static delegates are passed to native code. A native callback enters a static
 * method that looks up the pointer, recovers the instance and calls its handler. Dispose removes
 * the table entries before deleting the native object.
 */
namespace TorvaDor.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using CorrectionSources;

public class IRTCMOnlineTransformationListenerProxy : IDisposable {
  /// <summary>
  /// Native address of the listener. Dispose sets it to zero, and later Dispose calls then skip all
  /// native work.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object. It is cleared before deletion, so
  /// deletion happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal IRTCMOnlineTransformationListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives a zero handle for null, so a native call can be passed no listener.
  /// </summary>
  internal static HandleRef GetHandle(IRTCMOnlineTransformationListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRTCMOnlineTransformationListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // _Dispose reads swigCPtr.Handle to find the table entries, so it must run before the pointer
    // is zeroed. A wrapper that does not own its native object was never connected, so it only
    // drops the pointer.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          _Dispose();
          NativeBridge.delete_IRTCMOnlineTransformationListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// True only for another wrapper of this type holding the same native address. Null and other
  /// types give false, and two separate wrappers around one pointer compare equal.
  /// </summary>
  public override bool Equals(object obj) {
      bool result = false;
      IRTCMOnlineTransformationListenerProxy proxy = obj as IRTCMOnlineTransformationListenerProxy;
      if ((proxy != null) || (obj == null)) {
        bool flag;
        if (obj != null)
      flag = ((IRTCMOnlineTransformationListenerProxy) obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
        else
          flag = false;
        if (flag) {
          result = true;
        }
      }
      return result;
    }

  public override int GetHashCode() {
      // The address is cut to 32 bits, so distinct pointers can share a hash; Equals still tells
      // them apart.
      return (int)swigCPtr.Handle.ToInt64();
    }

  /// <summary>
  /// The base version passes the call to the native side, then rethrows any exception that native
  /// code left pending.
  /// </summary>
  public virtual void onDatumRtcmParametersUpdate(DatumRtcmParametersUpdateProxy parameters) {
    NativeBridge.IRTCMOnlineTransformationListenerProxy_onDatumRtcmParametersUpdate(swigCPtr, DatumRtcmParametersUpdateProxy.GetHandle(parameters));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  public virtual void onDatumRtcmGridResidualsUpdate(DatumRtcmGridResidualsUpdateProxy residuals) {
    NativeBridge.IRTCMOnlineTransformationListenerProxy_onDatumRtcmGridResidualsUpdate(swigCPtr, DatumRtcmGridResidualsUpdateProxy.GetHandle(residuals));
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
  }

  /// <summary>
  /// Connection happens only after the native object exists and no exception is pending. Wrappers
  /// made through the internal constructor are never connected.
  /// </summary>
  public IRTCMOnlineTransformationListenerProxy() : this(NativeBridge.new_IRTCMOnlineTransformationListenerProxy(), true) {
    if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
    SwigDirectorConnect();
  }


  private void SwigDirectorConnect() {
    // A subclass that overrides only the grid-residuals handler gives false then true here. Only
    // swigHandles1 then gains an entry, and null is passed in place of the first delegate.
    bool methodOverriden0 = SwigDerivedClassHasMethod("onDatumRtcmParametersUpdate", swigMethodTypes0);
    bool methodOverriden1 = SwigDerivedClassHasMethod("onDatumRtcmGridResidualsUpdate", swigMethodTypes1);
    gcHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    if (methodOverriden0) {
      lock(swigHandles0) {
      swigHandles0.Add(swigCPtr.Handle, gcHandle);
    }
    }
    if (methodOverriden1) {
      lock(swigHandles1) {
      swigHandles1.Add(swigCPtr.Handle, gcHandle);
    }
    }
    // Only delegates for overridden handlers are passed; they live in static fields so they are
    // never collected while native code holds them.
    NativeBridge.IRTCMOnlineTransformationListenerProxy_director_connect(swigCPtr, methodOverriden0 ? swigDelegate0 : null, methodOverriden1 ? swigDelegate1 : null);
  }

  private void _Dispose() {
    lock(swigHandles0) {
      swigHandles0.Remove(swigCPtr.Handle);
    }
    lock(swigHandles1) {
      swigHandles1.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Scans the runtime type's instance methods, public and non-public, for this name with exactly
  /// these parameter types in order. The first match wins.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = null;
    System.Reflection.MethodInfo[] methods = this.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
    for (int i = 0; i < methods.Length; ++i) {
      if (methods[i].Name == methodName) {
        System.Reflection.ParameterInfo[] methodParameters = methods[i].GetParameters();
        if (methodParameters != null && methodParameters.Length == methodTypes.Length) {
          bool equalNumberOfParameters = true;
          for (int p = 0; p < methodParameters.Length; ++p) {
            if (methodParameters[p].ParameterType != methodTypes[p]) {
              equalNumberOfParameters = false;
              break;
            }
          }
          if (equalNumberOfParameters) {
            methodInfo = methods[i];
            break;
          }
        }
      }
    }
    // The match must be declared on a subclass, which excludes the base versions and same-named
    // methods elsewhere in the hierarchy.
    return (methodInfo != null) && methodInfo.DeclaringType.IsSubclassOf(typeof(IRTCMOnlineTransformationListenerProxy));
  }

  /// <summary>
  /// The dictionary lookup expects an entry, and this holds because native code receives this
  /// delegate only for overridden handlers. The argument wrapper does not own the native update, so
  /// the managed side never deletes it. The handler runs while the table lock is held.
  /// </summary>
  private static void SwigDirectoronDatumRtcmParametersUpdate(IntPtr intPtr, IntPtr parameters) {
    GCHandle gcHandle;
    lock(swigHandles0) {
      gcHandle = swigHandles0[intPtr];
      IRTCMOnlineTransformationListenerProxy target = gcHandle.Target as IRTCMOnlineTransformationListenerProxy;
      if (target != null)
        target.onDatumRtcmParametersUpdate(new DatumRtcmParametersUpdateProxy(parameters, false));
    }
  }

  private static void SwigDirectorOnDatumRtcmGridResidualsUpdate(IntPtr intPtr, IntPtr residuals) {
    GCHandle gcHandle;
    lock(swigHandles1) {
      gcHandle = swigHandles1[intPtr];
      IRTCMOnlineTransformationListenerProxy target = gcHandle.Target as IRTCMOnlineTransformationListenerProxy;
      if (target != null)
        target.onDatumRtcmGridResidualsUpdate(new DatumRtcmGridResidualsUpdateProxy(residuals, false));
    }
  }

  /// <summary>
  /// Delegates and tables are static and shared by every listener, with each instance told apart by
  /// its native pointer.
  /// </summary>
  static IRTCMOnlineTransformationListenerProxy() {
    swigDelegate0 = new ParametersUpdateDelegate(SwigDirectoronDatumRtcmParametersUpdate);
    swigDelegate1 = new ResidualsUpdateDelegate(SwigDirectorOnDatumRtcmGridResidualsUpdate);
    swigMethodTypes0 = new Type[] { typeof(DatumRtcmParametersUpdateProxy) };
    swigHandles0 = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
    swigMethodTypes1 = new Type[] { typeof(DatumRtcmGridResidualsUpdateProxy) };
    swigHandles1 = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  }

  public delegate void ParametersUpdateDelegate(IntPtr intPtr, IntPtr parameters);
  public delegate void ResidualsUpdateDelegate(IntPtr intPtr, IntPtr residuals);

  private GCHandle gcHandle;

  private static ParametersUpdateDelegate swigDelegate0;
  private static ResidualsUpdateDelegate swigDelegate1;

  private static Type[] swigMethodTypes0;
  /// <summary>
  /// Maps a native listener address to its weak handle. Every access locks the dictionary itself,
  /// because callbacks and Dispose can come from different threads.
  /// </summary>
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigHandles0;

  private static Type[] swigMethodTypes1;
  private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigHandles1;
}

}
