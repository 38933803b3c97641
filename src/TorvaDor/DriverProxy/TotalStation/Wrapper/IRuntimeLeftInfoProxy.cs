/*
 * Wraps a native remaining-runtime object as an ILongServiceInfo, giving the base the upcast
 * pointer while keeping its own handle to the original pointer. Disposal deletes native memory
 * only when owned, and equality and hashing go by native address.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper;

/// <summary>
/// Wraps native remaining-runtime information.
/// </summary>
public class IRuntimeLeftInfoProxy : ILongServiceInfo
{
	private HandleRef swigCPtr;

	internal IRuntimeLeftInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IRuntimeLeftInfoProxy_SWIGUpcast(cPtr), cMemoryOwn)
	{
		swigCPtr = new HandleRef(this, cPtr);
	}

	/// <summary>
	/// A null wrapper maps to a zero handle rather than throwing.
	/// </summary>
	internal static HandleRef GetCPtr(IRuntimeLeftInfoProxy obj)
	{
		if (obj != null)
		{
			return obj.swigCPtr;
		}
		return new HandleRef(null, IntPtr.Zero);
	}

	~IRuntimeLeftInfoProxy()
	{
		Dispose();
	}

	/// <summary>
	/// Same disposal order as the other wrappers: free owned native memory, zero the handle,
	/// suppress finalization, then dispose the base.
	/// </summary>
	public override void Dispose()
	{
		IRuntimeLeftInfoProxy obj = this;
		bool lockTaken = false;
		try
		{
			Monitor.Enter(obj, ref lockTaken);
			if (swigCPtr.Handle != IntPtr.Zero)
			{
				// Clearing ownership first means a second Dispose, such as from the finalizer,
				// cannot delete the native object twice.
				if (swigCMemOwn)
				{
					swigCMemOwn = false;
					NativeBindings.delete_IRuntimeLeftInfoProxy(swigCPtr);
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
		if (obj is IRuntimeLeftInfoProxy)
		{
			// Two managed wrappers around the same native pointer compare equal.
			result = ((IRuntimeLeftInfoProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
		}
		return result;
	}

	public override int GetHashCode()
	{
		// Truncates the 64-bit address, so equal wrappers still share a hash.
		return (int)swigCPtr.Handle.ToInt64();
	}
}
