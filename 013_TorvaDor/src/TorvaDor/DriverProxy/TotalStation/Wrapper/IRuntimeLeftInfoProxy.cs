using System;
using System.Runtime.InteropServices;
using System.Threading;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper;

/// <summary>
/// Wraps native remaining-runtime information; the field is named cPtr here but plays the same role
/// as swigCPtr elsewhere.
/// </summary>
public class IRuntimeLeftInfoProxy : ILongServiceInfo
{
	private HandleRef cPtr;

	internal IRuntimeLeftInfoProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IRuntimeLeftInfoProxy_SWIGUpcast(cPtr), cMemoryOwn)
	{
		this.cPtr = new HandleRef(this, cPtr);
	}

	internal static HandleRef GetCPtr(IRuntimeLeftInfoProxy obj)
	{
		if (obj != null)
		{
			return obj.cPtr;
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
			if (cPtr.Handle != IntPtr.Zero)
			{
				if (swigCMemOwn)
				{
					swigCMemOwn = false;
					NativeBindings.delete_IRuntimeLeftInfoProxy(cPtr);
				}
				cPtr = new HandleRef(null, IntPtr.Zero);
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
			result = ((IRuntimeLeftInfoProxy)obj).cPtr.Handle.ToInt64() == cPtr.Handle.ToInt64();
		}
		return result;
	}

	public override int GetHashCode()
	{
		return (int)cPtr.Handle.ToInt64();
	}
}
