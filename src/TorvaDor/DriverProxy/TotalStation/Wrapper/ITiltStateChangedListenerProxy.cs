/*
 * Wraps a native tilt-state listener so managed code can both call it and receive its callbacks.
 * The public constructor creates an owned native listener. Install then registers the wrapper in a
 * static dictionary keyed by native pointer, but only when a subclass overrides tiltStateChanged,
 * and hands native code a static delegate. When native code invokes that delegate with the
 * pointer, the lookup reaches the wrapper through a weak handle and runs the override. The native
 * pointer must therefore stay the same from Install until Dispose calls Remove.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using CalibrationBridge;
	
    public class ITiltStateChangedListenerProxy : IDisposable
    {
        /// <summary>
        /// Native pointer of the wrapped listener, zero once disposed; it is also the key into
        /// swigDirectorInstances.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// When true, Dispose deletes the native object; the public constructor passes true, while
        /// wrappers built over an existing pointer with false never delete it.
        /// </summary>
        protected bool swigCMemOwn;
        private GCHandle invokeCallbackHandle;
        
        internal ITiltStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) 
        {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// Lets callers pass a null wrapper to native code as a zero pointer instead of throwing.
        /// </summary>
        internal static HandleRef getCPtr(ITiltStateChangedListenerProxy obj) 
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        /// <summary>
        /// Runs Dispose only for wrappers that were never disposed explicitly, since Dispose
        /// suppresses finalization.
        /// </summary>
        ~ITiltStateChangedListenerProxy()
        {
            this.Dispose();
        }
        
        /// <summary>
        /// Can be called more than once: the first call zeroes swigCPtr, so later calls only
        /// suppress finalization again.
        /// </summary>
        public virtual void Dispose()
        {
            lock(this)
            {
                if(this.swigCPtr.Handle != IntPtr.Zero) 
                {
	                if(this.swigCMemOwn) 
	                {
	                    this.swigCMemOwn = false;
	                    // The mapping entry is removed before the native delete, while swigCPtr
	                    // still holds the key. After this point callbacks for this pointer no
	                    // longer find the object.
	                    Remove ();
	                    NativeBindings.run_SWIG_ITiltStateChangedListenerProxy_delete(this.swigCPtr);
	                }
	                
                    this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
            }
        }
        
        /// <summary>
        /// Equality is by native pointer, so two wrappers over the same native listener compare
        /// equal, and so do two disposed wrappers, whose pointers are both zero.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool equal = false;  
            if(obj is ITiltStateChangedListenerProxy)  
                equal = (((ITiltStateChangedListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());  
             return equal;  
        } 
        
        /// <summary>
        /// Truncates the pointer to 32 bits; equal pointers still give equal hashes, which is what
        /// Equals needs.
        /// </summary>
        public override int GetHashCode()  
        {  
            return (int)this.swigCPtr.Handle.ToInt64();
        }
        
        /// <summary>
        /// Calls the native implementation; a native exception stored in PendingExceptionState
        /// during the call is thrown here after the native call returns.
        /// </summary>
        public virtual void tiltStateChanged(TiltStateChangedEventProxy tiltStateChangedEvent)
        {
            NativeBindings.run_SWIG_ITiltStateChangedListenerProxy_tiltStateChanged(this.swigCPtr, TiltStateChangedEventProxy.getCPtr(tiltStateChangedEvent));
            if(NativeBindings.PendingExceptionState.HasPendingException) { throw NativeBindings.PendingExceptionState.TakePendingException(); }
        }

        /// <summary>
        /// The exception check runs before Install, so a failed native creation never registers a
        /// callback or sets an override.
        /// </summary>
        public ITiltStateChangedListenerProxy() : this(NativeBindings.run_SWIG_ITiltStateChangedListenerProxy_director_connect(), true)
        {
            if(NativeBindings.PendingExceptionState.HasPendingException) { throw NativeBindings.PendingExceptionState.TakePendingException(); }
            Install ();
        }

        [ObjCRuntime.MonoPInvokeCallback (typeof (SwigDelegateITiltStateChangedListenerProxy_0))]
        private static void SwigDirectorITiltStateChangedListenerProxy_tiltStateChanged(IntPtr objectRef, IntPtr jarg1)
        {
            lock (swigDirectorInstances)
            {
                GCHandle gch = swigDirectorInstances [objectRef];
                ITiltStateChangedListenerProxy target = (ITiltStateChangedListenerProxy)gch.Target;
                if (target != null)
                    target.tiltStateChanged(new TiltStateChangedEventProxy(jarg1, false));
            }
        }
        
        private void Install ()
        {
            invokeCallbackHandle = GCHandle.Alloc (this, GCHandleType.Weak);
            // Only subclasses that override tiltStateChanged are registered and given the
            // callback. A plain proxy forwards calls to native code and needs no route back.
            bool overridden = MethodIsOverriden ("tiltStateChanged", delegateCtorParameters);
            if (overridden)
            {
                lock (swigDirectorInstances)
                {
                    swigDirectorInstances.Add (swigCPtr.Handle, invokeCallbackHandle);
                }
            }
            NativeBindings.run_SWIG_ITiltStateChangedListenerProxy_director_callback_SetOverride(this.swigCPtr, overridden ? swigDelegateInvokeCallback : null);
        }

        private void Remove ()
        {
            lock (swigDirectorInstances)
            {
                swigDirectorInstances.Remove (swigCPtr.Handle);
            }
        }

        /// <summary>
        /// Finds the first instance method of the runtime type with this name and exact parameter
        /// types, then checks that its declaring type is a strict subclass. For a plain proxy the
        /// match is declared on the proxy itself, so IsSubclassOf gives false; for a class
        /// MyListener overriding tiltStateChanged(TiltStateChangedEventProxy), it is declared on
        /// MyListener and gives true.
        /// </summary>
        private bool MethodIsOverriden (string methodName, Type [] methodParameters)
        {
            MethodInfo [] methods = GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            MethodInfo method = null;

            foreach (MethodInfo m in methods)
            {
                ParameterInfo [] parameters;
                bool match;

                if (m.Name != methodName)
                    continue;

                parameters = m.GetParameters ();
                if (parameters == null || parameters.Length != methodParameters.Length)
                    continue;

                match = true;
                for (int i = 0; i < parameters.Length; ++i)
                {
                    if (parameters [i].ParameterType == methodParameters [i])
                        continue;

                    match = false;
                    break;
                }

                if (!match)
                    continue;

                method = m;
                break;
            }

            return method != null && method.DeclaringType.IsSubclassOf (typeof (ITiltStateChangedListenerProxy));
        }

        /// <summary>
        /// Attribute types declared locally, so that the static callback can be tagged with the
        /// delegate type it is passed as.
        /// </summary>
        public class ObjCRuntime
        {
            public class MonoPInvokeCallbackAttribute: Attribute
            {
                private Type type;

                public MonoPInvokeCallbackAttribute (Type t)
                {
                    type = t;
                }
            }

            public class MonoNativeFunctionWrapperAttribute : Attribute
            {
            }
        }

	    [ObjCRuntime.MonoNativeFunctionWrapper]
	    public delegate void SwigDelegateITiltStateChangedListenerProxy_0(IntPtr intPtr, IntPtr tiltStateChangedEvent);
	    /// <summary>
	    /// One delegate instance shared by every wrapper of this class; SetOverride hands this
	    /// delegate to native code.
	    /// </summary>
	    private static SwigDelegateITiltStateChangedListenerProxy_0 swigDelegateInvokeCallback = new SwigDelegateITiltStateChangedListenerProxy_0(SwigDirectorITiltStateChangedListenerProxy_tiltStateChanged);
    	/// <summary>
    	/// The signature MethodIsOverriden matches: a single TiltStateChangedEventProxy parameter.
    	/// </summary>
    	private static Type[] delegateCtorParameters = new Type [] { typeof(TiltStateChangedEventProxy) };
        /// <summary>
        /// Shared by all instances and guarded by locking on the dictionary itself; each native
        /// listener pointer maps to a weak handle of its managed wrapper.
        /// </summary>
        private static Dictionary<IntPtr, GCHandle> swigDirectorInstances = new Dictionary<IntPtr, GCHandle>();
}
}
