/*
 * Lets managed code receive native turning-state notifications by subclassing a listener proxy.
 * The public constructor creates an owned native listener and connects it. When the runtime type
 * overrides onTurningStateChanged, a weak handle to the instance is stored in a static map keyed
 * by its native address, and a static delegate is handed to native code. Callbacks from native
 * code come in through that delegate, look up the instance in the map and call its override.
 * Disposing an owned listener removes the map entry before deleting the native object.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using CalibrationBridge;

    public class ITurningStateChangedListenerProxy : System.IDisposable {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;
        /// <summary>
        /// Weak handle to this proxy, so the static map never keeps a listener alive by itself.
        /// </summary>
        private GCHandle swigGCHandle;
        internal ITurningStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getHandleRef(ITurningStateChangedListenerProxy obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~ITurningStateChangedListenerProxy() {
            Dispose ();
        }

        /// <summary>
        /// The director entry is removed only for owned listeners, right before the native object is
        /// deleted, so no callback can find a freed pointer.
        /// </summary>
        public virtual void Dispose() {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        SwigDirectorDisconnect();
                        NativeBindings.delete_ITurningStateChangedListener(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        public override bool Equals(object obj) {
            bool equal = false;
            if (obj is ITurningStateChangedListenerProxy)
                equal = (((ITurningStateChangedListenerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
            return equal;
        }

        public override int GetHashCode() {
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        /// <summary>
        /// The base behaviour forwards to the native method; overrides in subclasses receive the
        /// event wrapped as a non-owning proxy.
        /// </summary>
        public virtual void onTurningStateChanged(TurningStateChangedEventProxy turningStateChangedEvent) {
            NativeBindings.ITurningStateChangedListener_onTurningStateChanged(swigCPtr, TurningStateChangedEventProxy.getCPtr(turningStateChangedEvent));
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
        }

        /// <summary>
        /// Creates a native listener owned by this proxy; the director is connected only after the
        /// pending-exception check, so a failed creation throws before anything is registered.
        /// </summary>
        public ITurningStateChangedListenerProxy() : this(NativeBindings.new_ITurningStateChangedListener(), true) {
            if (NativeBindings.PendingExceptionState.HasPendingException) throw NativeBindings.PendingExceptionState.TakePendingException();
            SwigDirectorITurningStateChangedListenerProxy();
        }

        /// <summary>
        /// Attribute types used only as markers on the delegate and the callback below; they define
        /// no behaviour of their own here.
        /// </summary>
        public class ObjCRuntime {
            public class MonoPInvokeCallbackAttribute : System.Attribute {
                private Type type;
                public MonoPInvokeCallbackAttribute (Type t) { type = t; }
            }
            public class MonoNativeFunctionWrapperAttribute : System.Attribute {
            }
        }

        /// <summary>
        /// Signature of the native callback: the native listener address first, then the event
        /// pointer.
        /// </summary>
        [global::TorvaDor.DriverProxy.TotalStation.Wrapper.ITurningStateChangedListenerProxy.ObjCRuntime.MonoNativeFunctionWrapper]
        public delegate void SwigDelegateITurningStateChangedListenerProxy_0(IntPtr intPtr, IntPtr turningStateChangedEvent);
        
        /// <summary>
        /// The listener is added to the map and the delegate connected only when a subclass
        /// overrides the callback; otherwise native code keeps its own handling.
        /// </summary>
        private void SwigDirectorITurningStateChangedListenerProxy () {
            // The weak handle is allocated for every listener, but only overriding listeners are
            // put in the map; non-overriding ones get a null delegate.
            swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
            bool overridden = SwigDerivedClassHasMethod("onTurningStateChanged", swigMethodTypes0);
            if (overridden) {
                lock(swigDirectorMap) {
                    swigDirectorMap.Add(swigCPtr.Handle, swigGCHandle);
                }
            }
            NativeBindings.ITurningStateChangedListener_director_connect(swigCPtr, overridden ? swigDelegate0 : null);
        }
        
        /// <summary>
        /// Remove on a missing key returns false, so disconnecting a listener that was never mapped
        /// does nothing.
        /// </summary>
        private void SwigDirectorDisconnect() {
            lock(swigDirectorMap) {
                swigDirectorMap.Remove(swigCPtr.Handle);
            }
        }
        
        /// <summary>
        /// Finds an instance method with the exact name and parameter types and checks that it
        /// is declared in a subclass.
        /// </summary>
        private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
            System.Reflection.MethodInfo[] methods = this.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            System.Reflection.MethodInfo methodInfo = null;
            foreach (System.Reflection.MethodInfo candidate in methods) {
                if (candidate.Name != methodName)
                    continue;
                System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
                if (parameters == null || parameters.Length != methodTypes.Length)
                    continue;
                bool matches = true;
                for (int i = 0; i < parameters.Length; i++) {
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
            // The base class's own onTurningStateChanged has the base as DeclaringType, so it
            // yields false; an override in a subclass has that subclass as DeclaringType and
            // yields true.
            bool hasDerived = (methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ITurningStateChangedListenerProxy)));
            return hasDerived;
        }

        [ObjCRuntime.MonoPInvokeCallback (typeof (SwigDelegateITurningStateChangedListenerProxy_0))]
        private static void SwigDirectorMethodonTurningStateChanged(IntPtr swigCPtr, IntPtr turningStateChangedEvent) {
            GCHandle gch;
            lock(swigDirectorMap) {
                gch = swigDirectorMap[swigCPtr];
                ITurningStateChangedListenerProxy target = (ITurningStateChangedListenerProxy)gch.Target;
                if (target != null)
                    target.onTurningStateChanged(new TurningStateChangedEventProxy(turningStateChangedEvent, false));
            }
        }

        /// <summary>
        /// Held in a static field so the delegate given to native code stays reachable for the
        /// program's lifetime.
        /// </summary>
        private static SwigDelegateITurningStateChangedListenerProxy_0 swigDelegate0 = new SwigDelegateITurningStateChangedListenerProxy_0(SwigDirectorMethodonTurningStateChanged);

        private static Type[] swigMethodTypes0 = new Type[] { typeof(TurningStateChangedEventProxy) };
        /// <summary>
        /// Shared by every listener and guarded by locking the map itself.
        /// </summary>
        private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> swigDirectorMap = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
  }

}
