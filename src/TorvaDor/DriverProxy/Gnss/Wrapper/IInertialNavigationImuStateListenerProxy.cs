/*
 * Wraps a native IMU-state listener so that managed code can receive updates by subclassing and
 * overriding onImuStateUpdate. The public constructor creates and owns the native listener, then
 * uses reflection to check the runtime type. Only when a subclass overrides the handler does it
 * store a weak handle in a static table keyed by the native address and give native code the
 * static callback. Native updates enter that callback, which finds the wrapper by address and
 * calls its override. Dispose removes the table entry before releasing the native listener, and
 * the finalizer calls Dispose if no caller did.
 */
namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    using System;
    using System.Collections.Generic;

    using TorvaDor.DriverProxy.Common.Wrapper;
    using CorrectionSources;

    public partial class IInertialNavigationImuStateListenerProxy : System.IDisposable
    {
        /// <summary>
        /// Native address of the wrapped listener and the key into the static table; Dispose sets
        /// it to zero, so any later Dispose call does nothing.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper created the native listener and must release it; the internal
        /// constructor lets callers wrap an existing pointer with false.
        /// </summary>
        protected bool swigCMemOwn;
        /// <summary>
        /// Weak handle to this instance, stored as the table value; because it is weak, the wrapper
        /// can still be collected, and the callback then finds a null target.
        /// </summary>
        private System.Runtime.InteropServices.GCHandle GCHandleSub;

        ~IInertialNavigationImuStateListenerProxy()
        {
            this.Dispose();
        }

        internal IInertialNavigationImuStateListenerProxy(System.IntPtr cPtr, bool cMemoryOwn)
        {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        public virtual void Dispose()
        {
            lock (this)
            {
                if (this.swigCPtr.Handle != System.IntPtr.Zero)
                {
                    if (this.swigCMemOwn)
                    {
                        // The flag is cleared before the release, so a second pass, including the
                        // finalizer's, cannot release the listener again.
                        this.swigCMemOwn = false;
                        // Must run while swigCPtr still holds the native address, because the
                        // table is keyed by it; after the reset below, the key would be zero and
                        // the entry would stay behind.
                        UnregisterEvents();
                        NativeBridge.CSharp_IInertialNavigationImuStateListenerProxy_Dispose(this.swigCPtr);
                    }
                    this.swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
            }
        }

        // Callback invoked from native code; forwards the call to the managed instance.

        private static SwigDelegateIInertialNavigationImuStateListenerProxy_0 SwigEventImuStateUpdate = new SwigDelegateIInertialNavigationImuStateListenerProxy_0(CSharpEvent_IInertialNavigationImuStateListenerProxy_ImuStateUpdate);
       
        /// <summary>
        /// Callback shape: the native listener's address, used as the lookup key, and a pointer to
        /// the update; the static field above holds the one instance, so the function pointer given
        /// to native code stays reachable.
        /// </summary>
        public delegate void SwigDelegateIInertialNavigationImuStateListenerProxy_0(IntPtr intPtr, IntPtr imuStateUpdate);
        internal static System.Runtime.InteropServices.HandleRef GetCPtr(IInertialNavigationImuStateListenerProxy obj)
        {
            // A null wrapper maps to a zero handle, so native code receives a null pointer instead
            // of the call failing in managed code.
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        public override bool Equals(object obj)
        {
            bool equal = false;
            // Equality is by native address: two wrappers around the same native listener are
            // equal, and objects of any other type give false.
            if (obj is IInertialNavigationImuStateListenerProxy)
                equal = (((IInertialNavigationImuStateListenerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
            return equal;
        }

        public override int GetHashCode()
        {
            // The hash is taken from the same address, so wrappers that compare equal also hash
            // alike.
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public virtual void onImuStateUpdate(InertialNavigationImuStateUpdateProxy imuStateUpdate)
        {
            // The base version forwards to native code, passing the update as its native pointer;
            // an override that does not call base replaces this.
            NativeBridge.CSharp_IInertialNavigationImuStateListenerProxy_onImuStateUpdate(this.swigCPtr, InertialNavigationImuStateUpdateProxy.getCPtr(imuStateUpdate));
            // Native errors are recorded instead of crossing the boundary; this rethrows a
            // recorded one as a managed exception.
            if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
        }

        public IInertialNavigationImuStateListenerProxy() : 
                this(NativeBridge.CSharp_IInertialNavigationImuStateListenerProxy_new(), true)
        {
            // Because this check comes before registration, a failed native construction throws
            // before anything enters the table.
            if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
            SwigRegisterEvents();
        }

        // Registers the managed event handler with the underlying native proxy.

        private void SwigRegisterEvents()
        {
            IInertialNavigationImuStateListenerProxy self = this;
          
            System.Runtime.InteropServices.GCHandle gch = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
            self.GCHandleSub = gch;

            // The handle is stored in the lookup table, and the callback passed, only when a
            // handler is reported as registered.
            bool registered = self.IsEventHandlerImuStateUpdateRegistered("onImuStateUpdate", Types_ImuStateUpdate);
            if (registered)
            {
                lock (EventRegisteredDictionary)
                {
                    EventRegisteredDictionary.Add(swigCPtr.Handle, GCHandleSub);
                }
            }
            // Passing null when no override was found means native code holds no callback for this
            // listener.
            NativeBridge.CSharp_IInertialNavigationImuStateListenerProxy_RegisterImuStateUpdate(swigCPtr, registered ? SwigEventImuStateUpdate : null);
        }

        private void UnregisterEvents()
        {
            lock (EventRegisteredDictionary)
            {
                EventRegisteredDictionary.Remove(swigCPtr.Handle);
            }
        }

        private static void CSharpEvent_IInertialNavigationImuStateListenerProxy_ImuStateUpdate(IntPtr intPtr, IntPtr imuStateUpdate)
        {
            System.Runtime.InteropServices.GCHandle gchandle = new System.Runtime.InteropServices.GCHandle();
            lock (EventRegisteredDictionary)
            {
                // The indexer throws KeyNotFoundException when the address has no entry.
                gchandle = EventRegisteredDictionary[intPtr];
                IInertialNavigationImuStateListenerProxy target = gchandle.Target as IInertialNavigationImuStateListenerProxy;
                if (target != null)
                    target.onImuStateUpdate(new InertialNavigationImuStateUpdateProxy(imuStateUpdate, false));
            }
        }

        private bool IsEventHandlerImuStateUpdateRegistered(string methodName, Type[] methodTypes)
        {
            // Searches public and non-public instance methods, inherited ones included, by name
            // and exact parameter types; for example, a derived class overriding
            // onImuStateUpdate(InertialNavigationImuStateUpdateProxy) matches.
            foreach (System.Reflection.MethodInfo methodInfo in GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
            {
                if (methodInfo.Name != methodName)
                    continue;
                System.Reflection.ParameterInfo[] parameters = methodInfo.GetParameters();
                if (parameters.Length != methodTypes.Length)
                    continue;
                bool parametersMatch = true;
                for (int i = 0; i < parameters.Length && parametersMatch; i++)
                    parametersMatch = parameters[i].ParameterType == methodTypes[i];
                if (parametersMatch)
                    return methodInfo.DeclaringType.IsSubclassOf(typeof(IInertialNavigationImuStateListenerProxy));
            }
            return false;
        }

		/// <summary>
		/// The exact parameter list an override must have to be detected.
		/// </summary>
		private static Type[] Types_ImuStateUpdate = new Type[] { typeof(InertialNavigationImuStateUpdateProxy) };

		/// <summary>
		/// Shared by every instance of this class; maps each native listener address to its
		/// wrapper's weak handle, and each access locks on the dictionary itself.
		/// </summary>
		private static Dictionary<System.IntPtr, System.Runtime.InteropServices.GCHandle> EventRegisteredDictionary = new Dictionary<System.IntPtr, System.Runtime.InteropServices.GCHandle>();
    }
}
