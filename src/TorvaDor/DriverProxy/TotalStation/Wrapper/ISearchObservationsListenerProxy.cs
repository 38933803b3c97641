/*
 * Lets managed code receive search-observation callbacks from native code by subclassing this
 * listener and overriding observationSearch. The public constructor creates an owned native
 * listener and connects it. Connecting stores a weak handle to the instance in a static map keyed
 * by native address and gives the native side a static dispatch delegate. When native code fires,
 * the dispatch looks up the address, recovers the instance and calls its override with a wrapped
 * event. Dispose removes the map entry before deleting the native object.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper;

public class ISearchObservationsListenerProxy : IDisposable
{
	/// <summary>
	/// These attribute types mark the callback delegate and its target; in this code they do
	/// nothing beyond storing the delegate type.
	/// </summary>
	public class ObjCRuntime
	{
		public ObjCRuntime()
		{
		}

		public class MonoPInvokeCallbackAttribute : Attribute
		{
			private Type type;

			public MonoPInvokeCallbackAttribute(Type t)
			{
				type = t;
			}
		}

		public class MonoNativeFunctionWrapperAttribute : Attribute
		{
			public MonoNativeFunctionWrapperAttribute()
			{
			}
		}
	}

	[ObjCRuntime.MonoNativeFunctionWrapper]
	public delegate void SwigDelegateISearchObservationsListenerProxy_0(IntPtr intPtr, IntPtr arg0);

	private HandleRef swigCPtr;

	protected bool swigCMemOwn;

	private GCHandle swigGCHandle;

	/// <summary>
	/// Held in a static field, so the delegate handed to native code stays reachable for as long as
	/// the process runs.
	/// </summary>
	private static SwigDelegateISearchObservationsListenerProxy_0 SwigDispatchobservationSearch = new SwigDelegateISearchObservationsListenerProxy_0(SwigDirectorobservationSearch);

	/// <summary>
	/// The parameter list an override must match exactly for the callback to be wired.
	/// </summary>
	private static Type[] swigMethodTypes0 = new Type[1] { typeof(SearchObservationsEventProxy) };

	/// <summary>
	/// Shared by all instances; every read and write of it happens under a lock on the dictionary
	/// itself.
	/// </summary>
	private static Dictionary<IntPtr, GCHandle> swigCachedManaged = new Dictionary<IntPtr, GCHandle>();

	internal ISearchObservationsListenerProxy(IntPtr cPtr, bool cMemoryOwn)
	{
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

	internal static HandleRef GetCPtr(ISearchObservationsListenerProxy obj)
	{
		if (obj != null)
		{
			return obj.swigCPtr;
		}
		return new HandleRef(null, IntPtr.Zero);
	}

	~ISearchObservationsListenerProxy()
	{
		Dispose();
	}

	public virtual void Dispose()
	{
		ISearchObservationsListenerProxy obj = this;
		bool lockTaken = false;
		try
		{
			Monitor.Enter(obj, ref lockTaken);
			if (swigCPtr.Handle != IntPtr.Zero)
			{
				if (swigCMemOwn)
				{
					swigCMemOwn = false;
					// Removes this listener from the callback map before the native object is
					// deleted.
					Cleanup();
					NativeBindings.delete_ISearchObservationsListenerProxy(swigCPtr);
				}
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			GC.SuppressFinalize(this);
		}
		finally
		{
			if (lockTaken)
			{
				Monitor.Exit(obj);
			}
		}
	}

	public override bool Equals(object obj)
	{
		bool result = false;
		if (obj is ISearchObservationsListenerProxy)
		{
			result = ((ISearchObservationsListenerProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
		}
		return result;
	}

	public override int GetHashCode()
	{
		return (int)swigCPtr.Handle.ToInt64();
	}

	public virtual void observationSearch(SearchObservationsEventProxy arg0)
	{
		NativeBindings.ISearchObservationsListenerProxy_observationSearch(swigCPtr, SearchObservationsEventProxy.GetCPtr(arg0));
		if (NativeBindings.PendingExceptionState.HasPendingException)
		{
			throw NativeBindings.PendingExceptionState.TakePendingException();
		}
	}

	public ISearchObservationsListenerProxy()
		: this(NativeBindings.new_ISearchObservationsListenerProxy(), cMemoryOwn: true)
	{
		if (NativeBindings.PendingExceptionState.HasPendingException)
		{
			throw NativeBindings.PendingExceptionState.TakePendingException();
		}
		SwigDirectorConnect();
	}

	private void SwigDirectorConnect()
	{
		// The handle is weak, so the map does not keep the listener alive; once the listener is
		// collected, Target is null and callbacks for it are skipped.
		swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
		// Only instances whose type overrides observationSearch are registered for callbacks and
		// given one.
		bool overridden = SwigDerivedClassHasMethod("observationSearch", swigMethodTypes0);
		if (overridden)
		{
			lock (swigCachedManaged)
			{
				// Dictionary.Add throws if this native address is already registered.
				swigCachedManaged.Add(swigCPtr.Handle, swigGCHandle);
			}
		}
		NativeBindings.ISearchObservationsListenerProxy_director_connect(swigCPtr, overridden ? SwigDispatchobservationSearch : null);
	}

	private void Cleanup()
	{
		lock (swigCachedManaged)
		{
			swigCachedManaged.Remove(swigCPtr.Handle);
		}
	}

	/// <summary>
	/// Looks for a method by name with exactly the given parameter types, including non-public
	/// ones, and accepts it only if it is declared on a subclass.
	/// </summary>
	private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes)
	{
		MethodInfo[] methods = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		MethodInfo methodInfo = null;
		for (int i = 0; i < methods.Length; i++)
		{
			if (methods[i].Name != methodName)
			{
				continue;
			}
			ParameterInfo[] parameters = methods[i].GetParameters();
			if (parameters != null && parameters.Length == methodTypes.Length)
			{
				bool flag = true;
				for (int j = 0; j < parameters.Length; j++)
				{
					if (parameters[j].ParameterType != methodTypes[j])
					{
						flag = false;
					}
					if (!flag)
					{
						break;
					}
				}
				if (flag)
				{
					methodInfo = methods[i];
					break;
				}
			}
		}
		// Example: for a subclass MyListener that overrides observationSearch, the match is
		// declared on MyListener, so the result is true. For a plain instance the only match is
		// declared on this class, and IsSubclassOf is false for a type against itself.
		if (methodInfo != null)
		{
			return methodInfo.DeclaringType.IsSubclassOf(typeof(ISearchObservationsListenerProxy));
		}
		return false;
	}

	[ISearchObservationsListenerProxy.ObjCRuntime.MonoPInvokeCallbackAttribute(typeof(ISearchObservationsListenerProxy.SwigDelegateISearchObservationsListenerProxy_0))]
	private static void SwigDirectorobservationSearch(IntPtr cPtr, IntPtr arg0)
	{
		GCHandle value;
		lock (swigCachedManaged)
		{
			// The indexer throws KeyNotFoundException for an address that was never registered or
			// has already been removed by Cleanup.
			value = swigCachedManaged[cPtr];
			ISearchObservationsListenerProxy target = (ISearchObservationsListenerProxy)value.Target;
			if (target != null)
			{
				// The override runs while the map lock is held, so constructing or disposing other
				// listeners waits until it returns.
				target.observationSearch(new SearchObservationsEventProxy(arg0, false));
			}
		}
	}
}
