/*
 * Wraps a native file-import progress listener so that C# subclasses can receive its progress
 * callbacks. The public constructor creates and owns the native object, then ConnectDirector uses
 * reflection to check whether the runtime type overrides onFileImportProgressUpdate. If it does, a
 * weak handle to the instance is stored in a static map keyed by the native pointer, and the
 * static callback delegate is handed to native code. Native code then calls
 * OnFileImportProgressUpdateCallback with that pointer, which finds the instance and invokes its
 * override. Dispose drops the map entry before deleting an owned native object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CorrectionSources;

namespace TorvaDor.DriverProxy.Gnss.Wrapper {
public class IFileImportProgressListenerProxy : IDisposable {
  public delegate void SwigDelegateIFileImportProgressListenerProxy_0(IntPtr intPtr, IntPtr fileImportProgress);
  /// <summary>
  /// Kept in a static field so the delegate given to native code stays reachable for as long as the
  /// type is loaded.
  /// </summary>
  private static SwigDelegateIFileImportProgressListenerProxy_0 progressUpdateDelegate = new SwigDelegateIFileImportProgressListenerProxy_0(OnFileImportProgressUpdateCallback);
  /// <summary>
  /// Exact parameter list that HasDerivedMethod compares against, in order.
  /// </summary>
  private static Type[] progressUpdateMethodTypes = new Type[] {typeof(FileImportProgressProxy) };
  /// <summary>
  /// Shared by every instance and accessed only under a lock on the dictionary itself.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> directorHandles = new Dictionary<IntPtr, GCHandle>();
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it first so deletion
  /// happens at most once.
  /// </summary>
  protected bool swigCMemOwn;
  private GCHandle selfHandle;
  /// <summary>
  /// Wraps an existing pointer without connecting the director, so instances built here get no
  /// callbacks.
  /// </summary>
  internal IFileImportProgressListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  /// <summary>
  /// Returns a zero handle for null so native calls receive a null pointer.
  /// </summary>
  internal static HandleRef GetCPtr(IFileImportProgressListenerProxy obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }
  ~IFileImportProgressListenerProxy() {
    Dispose();
  }
  /// <summary>
  /// A second call finds a zero handle and only repeats SuppressFinalize.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The registry entry is removed before the native object is released, all under the
          // instance lock.
          DisconnectDirector();
          NativeBridge.delete_IFileImportProgressListenerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  public override bool Equals(object obj) {
    // Equal when both wrap the same native address, even if they are different C# objects.
    return obj is IFileImportProgressListenerProxy && ((IFileImportProgressListenerProxy) obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }
  public override int GetHashCode() {
    // Keeps the low 32 bits of the address, so objects equal under Equals share a hash.
    return (int) swigCPtr.Handle.ToInt64();
  }
  /// <summary>
  /// The base version forwards to native code, and subclasses override it to receive updates.
  /// </summary>
  public virtual void onFileImportProgressUpdate(FileImportProgressProxy fileImportProgress) {
    NativeBridge.IFileImportProgressListenerProxy_onFileImportProgressUpdate(swigCPtr, FileImportProgressProxy.getCPtr(fileImportProgress));
    // Errors raised natively are stored by the bridge and rethrown here as C# exceptions.
    if (NativeBridge.PendingException.HasPendingException) {
      throw NativeBridge.PendingException.TakePendingException();
    }
  }
  public IFileImportProgressListenerProxy() : this(NativeBridge.new_IFileImportProgressListenerProxy(), true) {
    if (NativeBridge.PendingException.HasPendingException) {
      throw NativeBridge.PendingException.TakePendingException();
    }
    // Runs only after the pending-exception check, so a failed native construction is never
    // registered.
    ConnectDirector();
  }
  private void ConnectDirector() {
    {
      // Weak, so the map does not keep the instance alive and its finalizer can still run.
      selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
      // Only overriding subclasses are registered and called back.
      bool overridden = HasDerivedMethod("onFileImportProgressUpdate", progressUpdateMethodTypes);
      if(overridden) {
        Dictionary<IntPtr, GCHandle> handles = directorHandles;
        lock(handles) {
          directorHandles.Add(swigCPtr.Handle, selfHandle);
        }
      }
      // The delegate is passed to native code only when a subclass overrides the method.
      NativeBridge.IFileImportProgressListenerProxy_director_connect(swigCPtr, overridden ? progressUpdateDelegate : null);
    }
  }
  private void DisconnectDirector() {
    {
      Dictionary<IntPtr, GCHandle> handles = directorHandles;
      lock(handles) {
        directorHandles.Remove(swigCPtr.Handle);
      }
    }
  }
  /// <summary>
  /// Scans public and non-public instance methods of the runtime type and takes the first with the
  /// given name and exact parameter types.
  /// </summary>
  private bool HasDerivedMethod(string methodName, Type[] methodTypes) {
    int index;
    System.Reflection.MethodInfo method = null;
    System.Reflection.MethodInfo[] allMethods = GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
    System.Reflection.MethodInfo found = null;
    System.Reflection.MethodInfo[] methods = allMethods;
    for (index = 0; index < methods.Length; index++) {
      method = methods[index];
      if (method.Name == methodName) {
        System.Reflection.ParameterInfo[] parameters = method.GetParameters();
        if (parameters != null && parameters.Length == methodTypes.Length) {
          bool matches = true;
          {
            int parameterIndex;
            for (parameterIndex = 0; parameterIndex < parameters.Length; parameterIndex++) {
              if (parameters[parameterIndex].ParameterType != methodTypes[parameterIndex]) {
                matches = false;
                break;
              }
            }
          }
          if (matches) {
            {
              found = method;
              break;
            }
          }
        }
      }
    }
    {
      // The method found must be declared in a subclass; the base version or a match elsewhere
      // does not count.
      return found != null && found.DeclaringType.IsSubclassOf(typeof(IFileImportProgressListenerProxy));
    }
  }
  /// <summary>
  /// Holding the lock during the call means DisconnectDirector on another thread waits until the
  /// override returns. The progress wrapper is created without ownership, so it never deletes the
  /// native progress object.
  /// </summary>
  private static void OnFileImportProgressUpdateCallback(IntPtr intPtr, IntPtr fileImportProgress) {
    lock(directorHandles) {
      GCHandle handle;
      handle = directorHandles[intPtr];
      IFileImportProgressListenerProxy target = handle.Target as IFileImportProgressListenerProxy;
      if (target != null)
        target.onFileImportProgressUpdate(new FileImportProgressProxy(fileImportProgress, false));
    }
  }
}
}
