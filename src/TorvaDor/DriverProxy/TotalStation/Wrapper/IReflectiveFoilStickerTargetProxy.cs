/*
 * Wraps a native reflective foil sticker target as a kind of advanced prism target, adding no
 * calls beyond pointer lifetime and identity. Under a lock, Dispose deletes the owned native
 * object and clears the pointer and the ownership flag. It then runs the advanced prism wrapper's
 * disposal.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper;

public class IReflectiveFoilStickerTargetProxy : IPrismAdvancedTargetProxy
{
	private HandleRef swigCPtr;

	internal IReflectiveFoilStickerTargetProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeBindings.IReflectiveFoilStickerTargetProxy_SWIGUpcast(cPtr), cMemoryOwn)
	{
		swigCPtr = new HandleRef(this, cPtr);
	}

	internal static HandleRef GetCPtr(IReflectiveFoilStickerTargetProxy obj)
	{
		if (obj != null)
		{
			return obj.swigCPtr;
		}
		return new HandleRef(null, IntPtr.Zero);
	}

	/// <summary>
	/// The finalizer reuses Dispose, so a wrapper that is never disposed explicitly still releases
	/// its owned native object when collected.
	/// </summary>
	~IReflectiveFoilStickerTargetProxy()
	{
		Dispose();
	}

	public override void Dispose()
	{
		IReflectiveFoilStickerTargetProxy obj = this;
		bool lockTaken = false;
		try
		{
			Monitor.Enter(obj, ref lockTaken);
			if (swigCPtr.Handle != IntPtr.Zero)
			{
				if (swigCMemOwn)
				{
					swigCMemOwn = false;
					NativeBindings.delete_IReflectiveFoilStickerTargetProxy(swigCPtr);
				}
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			GC.SuppressFinalize(this);
			// The base disposal runs inside the same lock, after this class's pointer has been
			// cleared.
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
		if (obj is IReflectiveFoilStickerTargetProxy)
		{
			result = ((IReflectiveFoilStickerTargetProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
		}
		return result;
	}

	public override int GetHashCode()
	{
		return (int)swigCPtr.Handle.ToInt64();
	}
}
