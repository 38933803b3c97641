/*
 * Lets managed code react when a native link reports a lost connection, by subclassing and
 * overriding onConnectionLost. Construction creates an owned native listener. If reflection finds
 * such an override, it records a weak handle under the native address and gives native code a
 * static callback; otherwise the callback passed is null. Each notification enters the callback
 * with the native address, which the shared table resolves to the live wrapper. Dispose removes
 * the table entry first and then releases the native listener.
 */
namespace TorvaDor.DriverProxy.Gnss.Wrapper
{
    using System;
    using System.Collections.Generic;

    using TorvaDor.DriverProxy.Common.Wrapper;
    using CorrectionSources;

    public partial class ILinkErrorListenerProxy : System.IDisposable
    {
        /// <summary>
        /// Address of the owned or wrapped native listener, also used as this instance's key in the
        /// shared table.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// Decides whether Dispose releases the native listener; the public constructor sets it to
        /// true.
        /// </summary>
        protected bool swigCMemOwn;
        /// <summary>
        /// Weak reference to this wrapper, placed in the table so native notifications can find it
        /// without keeping it alive.
        /// </summary>
        private System.Runtime.InteropServices.GCHandle GCHandleSub;

        ~ILinkErrorListenerProxy()
        {
            this.Dispose();
        }

        internal ILinkErrorListenerProxy(System.IntPtr cPtr, bool cMemoryOwn)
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
                        this.swigCMemOwn = false;
                        // Runs before the address is zeroed below, because removal needs the same
                        // key that registration used.
                        UnregisterEvents();
                        NativeBridge.CSharp_ILinkErrorListenerProxy_Dispose(this.swigCPtr);
                    }
                    // Zeroing the address makes any later Dispose, including the finalizer's, skip
                    // the release entirely.
                    this.swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
            }
        }

        // Callback invoked from native code; forwards the call to the managed instance.

        private static SwigDelegateILinkErrorListenerProxy_0 SwigEventConnectionLost = new SwigDelegateILinkErrorListenerProxy_0(CSharpEvent_ILinkErrorListenerProxy_ConnectionLost);
       
        /// <summary>
        /// Carries only the native listener address, since a lost connection has no payload; the
        /// static field above keeps the single instance reachable for native code.
        /// </summary>
        public delegate void SwigDelegateILinkErrorListenerProxy_0(IntPtr intPtr);
        internal static System.Runtime.InteropServices.HandleRef GetCPtr(ILinkErrorListenerProxy obj)
        {
            // A null wrapper yields a zero handle, so native calls receive a null pointer.
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
        }

        public override bool Equals(object obj)
        {
            bool equal = false;
            if (obj is ILinkErrorListenerProxy)
                equal = (((ILinkErrorListenerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
            return equal;
        }

        public override int GetHashCode()
        {
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public virtual void onConnectionLost()
        {
            // Base behavior forwards to the native listener; a subclass override is what the
            // native callback reaches.
            NativeBridge.CSharp_ILinkErrorListenerProxy_onConnectionLost(this.swigCPtr);
            if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
        }

        public ILinkErrorListenerProxy() : 
                this(NativeBridge.CSharp_ILinkErrorListenerProxy_new(), true)
        {
            // If native construction recorded an error, this throws before any registration
            // happens.
            if (NativeBridge.PendingException.HasPendingException) throw NativeBridge.PendingException.TakePendingException();
            SwigRegisterEvents();
        }

        // Registers the managed event handler with the underlying native proxy.

        private void SwigRegisterEvents()
        {
            ILinkErrorListenerProxy self = this;
          
            System.Runtime.InteropServices.GCHandle gch = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
            self.GCHandleSub = gch;

            // Only when this returns true is the pointer entered into the table and the callback
            // passed.
            bool registered = self.IsEventHandlerConnectionLostRegistered("onConnectionLost", Types_ConnectionLost);
            if (registered)
            {
                lock (EventRegisteredDictionary)
                {
                    EventRegisteredDictionary.Add(swigCPtr.Handle, GCHandleSub);
                }
            }
            // With null, native code holds no managed callback, so a listener without an override
            // never calls back into managed code.
            NativeBridge.CSharp_ILinkErrorListenerProxy_RegisterConnectionLost(swigCPtr, registered ? SwigEventConnectionLost : null);
        }

        private void UnregisterEvents()
        {
            lock (EventRegisteredDictionary)
            {
                // Remove does nothing when no entry exists, as for a listener whose type has no
                // override.
                EventRegisteredDictionary.Remove(swigCPtr.Handle);
            }
        }

        private static void CSharpEvent_ILinkErrorListenerProxy_ConnectionLost(IntPtr intPtr)
        {
            System.Runtime.InteropServices.GCHandle gchandle = new System.Runtime.InteropServices.GCHandle();
            lock (EventRegisteredDictionary)
            {
                // Looked up by the address native code passes; a missing key throws
                // KeyNotFoundException.
                gchandle = EventRegisteredDictionary[intPtr];
                ILinkErrorListenerProxy target = gchandle.Target as ILinkErrorListenerProxy;
                // Called while holding the table lock, so a slow override delays registration and
                // disposal on other threads.
                if (target != null)
                    target.onConnectionLost();
            }
        }

        private bool IsEventHandlerConnectionLostRegistered(string methodName, Type[] methodTypes)
        {
            // Matches by name and exact parameter list among public and non-public instance
            // methods, including inherited ones.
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
                    return methodInfo.DeclaringType.IsSubclassOf(typeof(ILinkErrorListenerProxy));
            }
            return false;
        }

		/// <summary>
		/// Empty, so only a parameterless onConnectionLost counts as an override.
		/// </summary>
		private static Type[] Types_ConnectionLost = new Type[] {  };

		/// <summary>
		/// A single table shared by all listeners of this class, keyed by native address; every
		/// read and write locks on the dictionary.
		/// </summary>
		private static Dictionary<System.IntPtr, System.Runtime.InteropServices.GCHandle> EventRegisteredDictionary = new Dictionary<System.IntPtr, System.Runtime.InteropServices.GCHandle>();
    }
}
