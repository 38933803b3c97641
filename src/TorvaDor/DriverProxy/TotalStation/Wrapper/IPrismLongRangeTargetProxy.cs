/*
 * Wraps a native long-range prism target and adds no calls of its own, only lifetime and identity
 * handling for the native pointer. When the wrapper owns the object, Dispose deletes it natively,
 * zeroes the pointer and then lets the base wrapper release its own view.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper;

public class IPrismLongRangeTargetProxy : IPrismTargetProxy
{
	private HandleRef swigCPtr;

	internal IPrismLongRangeTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IPrismLongRangeTargetProxy_SWIGUpcast(cPtr), cMemoryOwn)
	{
		swigCPtr = new HandleRef(this, cPtr);
	}

	internal static HandleRef GetCPtr(IPrismLongRangeTargetProxy obj)
	{
		if (obj != null)
		{
			return obj.swigCPtr;
		}
		return new HandleRef(null, IntPtr.Zero);
	}

	~IPrismLongRangeTargetProxy()
	{
		Dispose();
	}

	public override void Dispose()
	{
		IPrismLongRangeTargetProxy obj = this;
		bool lockTaken = false;
		try
		{
			Monitor.Enter(obj, ref lockTaken);
			if (swigCPtr.Handle != IntPtr.Zero)
			{
				if (swigCMemOwn)
				{
					swigCMemOwn = false;
					NativeBindings.delete_IPrismLongRangeTargetProxy(swigCPtr);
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
		if (obj is IPrismLongRangeTargetProxy)
		{
			// Two wrappers are equal when they hold the same native address, so separate wrappers
			// of one native object compare equal; after Dispose that address is zero.
			result = ((IPrismLongRangeTargetProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
		}
		return result;
	}

	public override int GetHashCode()
	{
		return (int)swigCPtr.Handle.ToInt64();
	}
}
