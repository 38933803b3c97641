using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss;
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
	/// <summary>
	/// <see cref="ICorrectionDataSourceBluetoothRoverSettings"/> for Bluetooth rover settings.
	/// </summary>
	public class CorrectionDataSourceBluetoothRoverSettings : CorrectionDataSourceBluetoothSettings, ICorrectionDataSourceBluetoothRoverSettings
	{
		private readonly Func<BluetoothDeviceListContainer> mBluetoothDevicesDelegate;
		private readonly Action mReconnectDelegate;

		/// <summary>
		/// Initializes a new instance of the <see cref="CorrectionDataSourceBluetoothRoverSettings"/> class .
		/// </summary>
		/// <param name="correctionDataFormats">
		/// An <see cref="IEnumerable{T}"/> of <see cref="CorrectionDataFormat"/> that lists the 
		/// supported correction data formats.
		/// </param>
		/// <param name="loadBluetoothDevicesDelegate">
		/// A <see cref="Func{TResult}"/> for loading the Bluetooth devices.
		/// </param>
		/// <param name="reconnectDelegate">
		/// A <see cref="Action"/> for reconnecting Bluetooth device.
		/// </param>
		public CorrectionDataSourceBluetoothRoverSettings(IEnumerable<CorrectionDataFormat> correctionDataFormats, Func<BluetoothDeviceListContainer> loadBluetoothDevicesDelegate, Action reconnectDelegate) : base(correctionDataFormats)
		{
			// Neither delegate is checked. A null delegate fails only when the matching operation
			// is invoked.
			this.mBluetoothDevicesDelegate = loadBluetoothDevicesDelegate;
			this.mReconnectDelegate = reconnectDelegate;
		}

		///<inheritdoc/>
		public BluetoothDeviceListContainer LoadBluetoothDevices()
		{
			// Each call invokes the loader again; results are not cached.
			return mBluetoothDevicesDelegate();
		}

		/// <inheritdoc/>
		public virtual IAsyncResult BeginLoadBluetoothDevices(AsyncCallback callback, Object state)
		{
			return AsyncHelper.BeginMethod<BluetoothDeviceListContainer>(LoadBluetoothDevices, callback, state);
		}

		/// <inheritdoc/>
		public virtual IAsyncResult BeginLoadBluetoothDevices(AsyncCallback callback)
		{
			return BeginLoadBluetoothDevices(callback, null);
		}

		/// <inheritdoc/>
		public BluetoothDeviceListContainer EndLoadBluetoothDevices(IAsyncResult asyncResult)
		{
			return AsyncHelper.EndMethod<BluetoothDeviceListContainer>(asyncResult);
		}

		///<inheritdoc/>
		public void ReconnectBluetoothDevice()
		{
			this.mReconnectDelegate();
		}

		/// <inheritdoc/>
		public virtual IAsyncResult BeginReconnectBluetoothDevice(AsyncCallback callback, Object state)
		{
			// The reconnect delegate is run directly, not through ReconnectBluetoothDevice. An
			// override of that method is therefore bypassed on the asynchronous path.
			return AsyncHelper.BeginMethod(mReconnectDelegate, callback, state);
		}

		/// <inheritdoc/>
		public virtual IAsyncResult BeginReconnectBluetoothDevice(AsyncCallback callback)
		{
			// A null state is passed, so AsyncState is null for this overload.
			return AsyncHelper.BeginMethod(mReconnectDelegate, callback, null);
		}

		/// <inheritdoc/>
		public void EndReconnectBluetoothDevice(IAsyncResult asyncResult)
		{
			AsyncHelper.EndMethod(asyncResult);
		}

		///<inheritdoc/>
		public virtual String BluetoothAddress { get; set; }

		///<inheritdoc/>
		public virtual Int16 BaseStationIndex { get; set; }

		/// <inheritdoc/>
		public override CorrectionDataSourceType Type
		{
			get
			{
				// This type always reports BluetoothRover.
				return CorrectionDataSourceType.BluetoothRover;
			}
		}
	}
}
