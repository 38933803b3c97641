/*
 * Lets managed code implement a native tracking-observations listener and call the native one.
 * Creating an instance through the public constructor makes an owned native object. If the runtime
 * type overrides observationTracked, the wrapper is recorded in a class-wide pointer-to-handle
 * dictionary and native code gets a static delegate. Native notifications then enter through that
 * delegate, are matched to the wrapper by pointer and reach the override. Dispose unregisters and
 * deletes only wrappers that own their native object.
 */
namespace TorvaDor.DriverProxy.TotalStation.Wrapper
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using CalibrationBridge;
	
    public class ITrackingObservationsListenerProxy : IDisposable
    {
        /// <summary>
        /// Native listener pointer; it serves as the dictionary key, so it must not change while
        /// registered.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Only true for wrappers that must delete the native listener, such as those made by the
        /// public constructor.
        /// </summary>
        protected bool swigCMemOwn;
        private GCHandle invokeCallbackHandle;
        
        internal ITrackingObservationsListenerProxy(IntPtr cPtr, bool cMemoryOwn) 
        {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);
        }
        
        internal static HandleRef getCPtr(ITrackingObservationsListenerProxy obj) 
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~ITrackingObservationsListenerProxy()
        {
            this.Dispose();
        }
        
        /// <summary>
        /// A second call finds a zero pointer and skips the deletion; finalization is suppressed on
        /// every call.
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
	                    // Dictionary.Remove returns false rather than throwing, so wrappers that
	                    // never registered, such as ones without an override, pass through safely.
	                    Remove ();
	                    NativeBindings.run_SWIG_ITrackingObservationsListenerProxy_delete(this.swigCPtr);
	                }
	                
                    this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                System.GC.SuppressFinalize(this);
            }
        }
        
        /// <summary>
        /// Compares native pointers, so separate wrappers over one native listener are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool equal = false;  
            if(obj is ITrackingObservationsListenerProxy)  
                equal = (((ITrackingObservationsListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());  
             return equal;  
        } 
        
        public override int GetHashCode()  
        {  
            // Keeps only the low 32 bits of the pointer, which stays consistent with pointer-based
            // Equals.
            return (int)this.swigCPtr.Handle.ToInt64();
        }
        
        public virtual void observationTracked(TrackingObservationsEventProxy arg0)
        {
            // Forwards to the native listener; a zero pointer is passed if arg0 is null.
            NativeBindings.run_SWIG_ITrackingObservationsListenerProxy_observationTracked(this.swigCPtr, TrackingObservationsEventProxy.GetCPtr(arg0));
            if(NativeBindings.PendingExceptionState.HasPendingException) { throw NativeBindings.PendingExceptionState.TakePendingException(); }
        }

        /// <summary>
        /// Passing true makes this wrapper responsible for deleting the native listener. Install
        /// runs only after the exception check succeeds.
        /// </summary>
        public ITrackingObservationsListenerProxy() : this(NativeBindings.run_SWIG_ITrackingObservationsListenerProxy_director_connect(), true)
        {
            if(NativeBindings.PendingExceptionState.HasPendingException) { throw NativeBindings.PendingExceptionState.TakePendingException(); }
            Install ();
        }

        [ObjCRuntime.MonoPInvokeCallback (typeof (SwigDelegateITrackingObservationsListenerProxy_0))]
        private static void SwigDirectorITrackingObservationsListenerProxy_observationTracked(IntPtr objectRef, IntPtr jarg1)
        {
            lock (swigDirectorInstances)
            {
                GCHandle gch = swigDirectorInstances [objectRef];
                ITrackingObservationsListenerProxy target = (ITrackingObservationsListenerProxy)gch.Target;
                if (target != null)
                    target.observationTracked(new TrackingObservationsEventProxy(jarg1, false));
            }
        }
        
        private void Install ()
        {
            // A weak handle leaves the wrapper collectable. If it is already collected, Target is
            // null and the callback is skipped.
            invokeCallbackHandle = GCHandle.Alloc (this, GCHandleType.Weak);
            // For the base class itself this is false, so a plain proxy neither registers nor
            // installs the delegate.
            bool overridden = MethodIsOverriden ("observationTracked", delegateCtorParameters);
            if (overridden)
            {
                lock (swigDirectorInstances)
                {
                    swigDirectorInstances.Add (swigCPtr.Handle, invokeCallbackHandle);
                }
            }
            // The static delegate stays rooted, so the function pointer given to native code never
            // goes stale. Without an override native code keeps its own handling.
            NativeBindings.run_SWIG_ITrackingObservationsListenerProxy_director_callback_SetOverride(this.swigCPtr, overridden ? swigDelegateInvokeCallback : null);
        }

        private void Remove ()
        {
            lock (swigDirectorInstances)
            {
                swigDirectorInstances.Remove (swigCPtr.Handle);
            }
        }

        /// <summary>
        /// Returns true only when the first method with the same name and exact parameter types is
        /// declared in a class derived from this proxy; an overload with other parameter types does
        /// not count.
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

            return method != null && method.DeclaringType.IsSubclassOf (typeof (ITrackingObservationsListenerProxy));
        }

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
	    public delegate void SwigDelegateITrackingObservationsListenerProxy_0(IntPtr intPtr, IntPtr arg0);
	    private static SwigDelegateITrackingObservationsListenerProxy_0 swigDelegateInvokeCallback = new SwigDelegateITrackingObservationsListenerProxy_0(SwigDirectorITrackingObservationsListenerProxy_observationTracked);
    	/// <summary>
    	/// One TrackingObservationsEventProxy parameter, the signature that MethodIsOverriden looks
    	/// for.
    	/// </summary>
    	private static Type[] delegateCtorParameters = new Type [] { typeof(TrackingObservationsEventProxy) };
        /// <summary>
        /// Class-wide registry, locked on itself by Install, Remove and the callback alike.
        /// </summary>
        private static Dictionary<IntPtr, GCHandle> swigDirectorInstances = new Dictionary<IntPtr, GCHandle>();
}
}
