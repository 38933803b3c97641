/*
 * Wraps a native radio configuration object: it reads and writes the channel and network ID,
 * reports the allowed range of each, and reads the radio mode. It is a root wrapper that declares
 * the ownership flag itself and implements IDisposable directly, so disposal ends here with no
 * base call. Each method forwards to the native binding with the stored handle, then rethrows an
 * exception recorded by the native side, so a value is returned only when the call completed
 * without one.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using CalibrationBridge;

namespace TorvaDor.DriverProxy.TotalStation.Wrapper;

public class IRadioConfigurationTSProxy : IDisposable
{
	private HandleRef swigCPtr;

	/// <summary>
	/// True while this wrapper must delete the native object; it is protected, so subclass Dispose
	/// methods read and clear this same flag.
	/// </summary>
	protected bool swigCMemOwn;

	internal IRadioConfigurationTSProxy(IntPtr cPtr, bool cMemoryOwn)
	{
		swigCMemOwn = cMemoryOwn;
		swigCPtr = new HandleRef(this, cPtr);
	}

	internal static HandleRef GetCPtr(IRadioConfigurationTSProxy obj)
	{
		if (obj != null)
		{
			return obj.swigCPtr;
		}
		return new HandleRef(null, IntPtr.Zero);
	}

	~IRadioConfigurationTSProxy()
	{
		Dispose();
	}

	public virtual void Dispose()
	{
		IRadioConfigurationTSProxy obj = this;
		bool lockTaken = false;
		try
		{
			// Locking on the wrapper makes a concurrent Dispose or the finalizer wait; together
			// with the zero check and the flag, this keeps the native delete to at most once.
			Monitor.Enter(obj, ref lockTaken);
			if (swigCPtr.Handle != IntPtr.Zero)
			{
				if (swigCMemOwn)
				{
					swigCMemOwn = false;
					NativeBindings.delete_IRadioConfigurationTSProxy(swigCPtr);
				}
				// Zeroing the handle makes later Dispose calls skip deletion, and Equals then
				// treats this wrapper as equal to any other disposed one.
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
			// Once native memory is released the finalizer has nothing left to do, so it is
			// suppressed.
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
		if (obj is IRadioConfigurationTSProxy)
		{
			result = ((IRadioConfigurationTSProxy)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
		}
		return result;
	}

	public override int GetHashCode()
	{
		return (int)swigCPtr.Handle.ToInt64();
	}

	/// <summary>
	/// The channel is passed through unchanged; this method makes no check against GetChannelMin or
	/// GetChannelMax.
	/// </summary>
	public virtual void SetChannel(int nChannel)
	{
		NativeBindings.IRadioConfigurationTSProxy_SetChannel(swigCPtr, nChannel);
		if (NativeBindings.PendingExceptionState.HasPendingException)
		{
			throw NativeBindings.PendingExceptionState.TakePendingException();
		}
	}

	public virtual int GetChannel()
	{
		int num = NativeBindings.IRadioConfigurationTSProxy_GetChannel(swigCPtr);
		if (NativeBindings.PendingExceptionState.HasPendingException)
		{
			throw NativeBindings.PendingExceptionState.TakePendingException();
		}
		return num;
	}

	public virtual int GetChannelMin()
	{
		int num = NativeBindings.IRadioConfigurationTSProxy_GetChannelMin(swigCPtr);
		if (NativeBindings.PendingExceptionState.HasPendingException)
		{
			throw NativeBindings.PendingExceptionState.TakePendingException();
		}
		return num;
	}

	public virtual int GetChannelMax()
	{
		int num = NativeBindings.IRadioConfigurationTSProxy_GetChannelMax(swigCPtr);
		if (NativeBindings.PendingExceptionState.HasPendingException)
		{
			throw NativeBindings.PendingExceptionState.TakePendingException();
		}
		return num;
	}

	public virtual void SetNetworkId(int nNetworkId)
	{
		NativeBindings.IRadioConfigurationTSProxy_SetNetworkId(swigCPtr, nNetworkId);
		if (NativeBindings.PendingExceptionState.HasPendingException)
		{
			throw NativeBindings.PendingExceptionState.TakePendingException();
		}
	}

	public virtual int GetNetworkId()
	{
		int num = NativeBindings.IRadioConfigurationTSProxy_GetNetworkId(swigCPtr);
		if (NativeBindings.PendingExceptionState.HasPendingException)
		{
			throw NativeBindings.PendingExceptionState.TakePendingException();
		}
		return num;
	}

	public virtual int GetNetworkIdMin()
	{
		int num = NativeBindings.IRadioConfigurationTSProxy_GetNetworkIdMin(swigCPtr);
		if (NativeBindings.PendingExceptionState.HasPendingException)
		{
			throw NativeBindings.PendingExceptionState.TakePendingException();
		}
		return num;
	}

	public virtual int GetNetworkIdMax()
	{
		int num = NativeBindings.IRadioConfigurationTSProxy_GetNetworkIdMax(swigCPtr);
		if (NativeBindings.PendingExceptionState.HasPendingException)
		{
			throw NativeBindings.PendingExceptionState.TakePendingException();
		}
		return num;
	}

	public virtual RadioModeProxy GetRadioMode()
	{
		int num = NativeBindings.IRadioConfigurationTSProxy_GetRadioMode(swigCPtr);
		if (NativeBindings.PendingExceptionState.HasPendingException)
		{
			throw NativeBindings.PendingExceptionState.TakePendingException();
		}
		// The enum cast does not validate, so a native value with no named member comes back as
		// that raw number.
		return (RadioModeProxy)num;
	}
}
