/*
 * Wraps a native prism target that carries a numeric ID, so callers can read and set that ID and
 * ask which IDs the native side supports. The constructor gives the base wrapper an upcast pointer
 * but keeps its own typed pointer for the calls made here. Dispose releases the native object
 * before handing on to the base. Each accessor calls the native binding and then rethrows any
 * exception the native side recorded, so a result is returned only when none is pending.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper;

public class IPrismIdTargetProxy : IPrismAdvancedTargetProxy
{
	private HandleRef swigCPtr;

	/// <summary>
	/// The base receives the pointer converted to its own type, which may differ from cPtr; this
	/// class keeps cPtr for its own calls.
	/// </summary>
	internal IPrismIdTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IPrismIdTargetProxy_SWIGUpcast(cPtr), cMemoryOwn)
	{
		swigCPtr = new HandleRef(this, cPtr);
	}

	internal static HandleRef GetCPtr(IPrismIdTargetProxy obj)
	{
		if (obj != null)
		{
			return obj.swigCPtr;
		}
		return new HandleRef(null, IntPtr.Zero);
	}

	~IPrismIdTargetProxy()
	{
		Dispose();
	}

	public override void Dispose()
	{
		IPrismIdTargetProxy obj = this;
		bool lockTaken = false;
		try
		{
			Monitor.Enter(obj, ref lockTaken);
			if (swigCPtr.Handle != IntPtr.Zero)
			{
				// The flag is inherited, and it is cleared before base.Dispose runs, so the base
				// sees the object as no longer owned.
				if (swigCMemOwn)
				{
					swigCMemOwn = false;
					NativeBindings.delete_IPrismIdTargetProxy(swigCPtr);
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
		if (obj is IPrismIdTargetProxy)
		{
			result = ((IPrismIdTargetProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
		}
		return result;
	}

	public override int GetHashCode()
	{
		// The hash is the low 32 bits of the native address in the default unchecked context, so
		// 0x1_0000_0010 becomes 16; wrappers that are equal by address hash alike.
		return (int)swigCPtr.Handle.ToInt64();
	}

	public virtual int getTargetId()
	{
		int num = NativeBindings.IPrismIdTargetProxy_getTargetId(swigCPtr);
		if (NativeBindings.PendingExceptionState.HasPendingException)
		{
			throw NativeBindings.PendingExceptionState.TakePendingException();
		}
		return num;
	}

	public virtual void setTargetId(int targetId)
	{
		NativeBindings.IPrismIdTargetProxy_setTargetId(swigCPtr, targetId);
		if (NativeBindings.PendingExceptionState.HasPendingException)
		{
			throw NativeBindings.PendingExceptionState.TakePendingException();
		}
	}

	public virtual IntVectorTS listSupportedTargetIds()
	{
		// Passing true makes the returned vector wrapper own the native list it wraps.
		IntVectorTS result = new IntVectorTS(NativeBindings.IPrismIdTargetProxy_listSupportedTargetIds(swigCPtr), true);
		if (NativeBindings.PendingExceptionState.HasPendingException)
		{
			throw NativeBindings.PendingExceptionState.TakePendingException();
		}
		return result;
	}

	public virtual bool isTargetIdSupported(int targetId)
	{
		bool result = NativeBindings.IPrismIdTargetProxy_isTargetIdSupported(swigCPtr, targetId);
		if (NativeBindings.PendingExceptionState.HasPendingException)
		{
			throw NativeBindings.PendingExceptionState.TakePendingException();
		}
		return result;
	}
}
