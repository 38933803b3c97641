/*
 * Wraps a native prism target between the generic target wrapper and the prism-specific
 * subclasses, adding no calls of its own. Disposal deletes the owned native object, zeroes the
 * pointer, then continues into the base wrapper's Dispose.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper;

public class IPrismTargetProxy : ITargetProxy
{
	private HandleRef swigCPtr;

	internal IPrismTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IPrismTargetProxy_SWIGUpcast(cPtr), cMemoryOwn)
	{
		// HandleRef ties this wrapper to the pointer, keeping the object alive for the length of
		// each native call made with it.
		swigCPtr = new HandleRef(this, cPtr);
	}

	/// <summary>
	/// A null wrapper maps to a zero handle, so callers passing null hand the native side a zero
	/// pointer.
	/// </summary>
	internal static HandleRef GetCPtr(IPrismTargetProxy obj)
	{
		if (obj != null)
		{
			return obj.swigCPtr;
		}
		return new HandleRef(null, IntPtr.Zero);
	}

	~IPrismTargetProxy()
	{
		Dispose();
	}

	public override void Dispose()
	{
		IPrismTargetProxy obj = this;
		bool lockTaken = false;
		try
		{
			Monitor.Enter(obj, ref lockTaken);
			if (swigCPtr.Handle != IntPtr.Zero)
			{
				if (swigCMemOwn)
				{
					swigCMemOwn = false;
					NativeBindings.delete_IPrismTargetProxy(swigCPtr);
				}
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			GC.SuppressFinalize(this);
			base.Dispose();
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
		if (obj is IPrismTargetProxy)
		{
			result = ((IPrismTargetProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
		}
		return result;
	}

	public override int GetHashCode()
	{
		return (int)swigCPtr.Handle.ToInt64();
	}
}
