/*
 * Wraps a native runtime information object as a kind of long service info, adding only lifetime
 * and identity handling. The constructor passes the base an upcast pointer and keeps the typed
 * one. Dispose deletes the native object when owned, zeroes the pointer and chains into the base.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper;

public class IRuntimeInfoProxy : ILongServiceInfo
{
	private HandleRef swigCPtr;

	internal IRuntimeInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IRuntimeInfoProxy_SWIGUpcast(cPtr), cMemoryOwn)
	{
		swigCPtr = new HandleRef(this, cPtr);
	}

	/// <summary>
	/// Returns the raw handle without transferring ownership; a null wrapper yields a zero handle.
	/// </summary>
	internal static HandleRef GetCPtr(IRuntimeInfoProxy obj)
	{
		if (obj != null)
		{
			return obj.swigCPtr;
		}
		return new HandleRef(null, IntPtr.Zero);
	}

	~IRuntimeInfoProxy()
	{
		Dispose();
	}

	public override void Dispose()
	{
		IRuntimeInfoProxy obj = this;
		bool lockTaken = false;
		try
		{
			Monitor.Enter(obj, ref lockTaken);
			if (swigCPtr.Handle != IntPtr.Zero)
			{
				if (swigCMemOwn)
				{
					swigCMemOwn = false;
					NativeBindings.delete_IRuntimeInfoProxy(swigCPtr);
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
		if (obj is IRuntimeInfoProxy)
		{
			result = ((IRuntimeInfoProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
		}
		return result;
	}

	public override int GetHashCode()
	{
		return (int)swigCPtr.Handle.ToInt64();
	}
}
