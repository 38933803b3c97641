using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Display;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.Display;

namespace CalibrationBridge
{
	/// <summary>
	/// Implementation of IDisplay interface for total station.
	/// </summary>
	internal class TotalStationDisplay : SsiDisplayBase
	{
		/// <summary>
		/// Maps between SDK button type and proxy counterpart.
		/// </summary>
		private class ButtonTypeMap : MappingTable<ButtonTypeMap, ButtonType, ButtonTypeProxy>
		{
			/// <summary>
			/// The button pairs are not name-for-name: Left maps to BT_Down, Right to BT_Twist,
			/// SideLeft to BT_Up, SideRight to BT_Enter, Top to BT_Side. Each SDK button and each
			/// proxy button appears once, so the table can be read in both directions.
			/// </summary>
			protected override void Fill()
			{
				this.Add(ButtonType.Left, ButtonTypeProxy.BT_Down);
				this.Add(ButtonType.Right, ButtonTypeProxy.BT_Twist);
				this.Add(ButtonType.SideLeft, ButtonTypeProxy.BT_Up);
				this.Add(ButtonType.SideRight, ButtonTypeProxy.BT_Enter);
				this.Add(ButtonType.Top, ButtonTypeProxy.BT_Side);
			}
		}
		/// <summary>
		/// Maps between SDK display element type and proxy counterpart.
		/// </summary>
		private class DisplayElementTypeMap : MappingTable<DisplayElementTypeMap, DisplayElementType, DisplayElementTypeProxy>
		{
			/// <summary>
			/// Only Text and Bitmap are mapped, and CreateDisplayElement builds adapters for only
			/// these two types.
			/// </summary>
			protected override void Fill()
			{
				this.Add(DisplayElementType.Text, DisplayElementTypeProxy.DET_Text);
				this.Add(DisplayElementType.Bitmap, DisplayElementTypeProxy.DET_Bitmap);
			}
		}
		/// <summary>
		/// Total Station.
		/// </summary>
		private readonly ProxyTotalStation sensor;

		/// <summary>
		/// Proxy properties class object.
		/// </summary>
		private readonly ISsiDisplayBetaProxy displayProxy;

		private DisplayElementVector displayElementVector;
		private ButtonListenerProxy buttonListener;
		/// <summary>
		/// Initializes a new instance of the TotalStationDisplay class.
		/// </summary>
		/// <param name="sensor">Total Station sensor.</param>
		/// <param name="ssiInterface">Provides access to the application interfaces.</param>
		public TotalStationDisplay(ProxyTotalStation sensor, ISsiInterfaceProxy ssiInterface)
			: base(new ButtonListenerAdapter(ISsiDisplayBetaProxy.getSsiDisplayBeta(ssiInterface).getDefaultButtonListener()))
		{
			// The sensor is stored before the connection check, but the check still throws before
			// displayProxy is set. Note that the base constructor has already asked ssiInterface
			// for the default button listener by then.
			this.sensor = sensor;
			if (this.sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}

			// This obtains a second display proxy from ssiInterface. The one used for the default
			// listener in the base call is not kept.
			this.displayProxy = ISsiDisplayBetaProxy.getSsiDisplayBeta(ssiInterface);
		}
			/// <summary>
		/// List supported elements types (see <see cref="DisplayElementType"/>)
		/// </summary>
		/// <returns>List of all supported by device display element types (<see cref="DisplayElementType"/>).</returns>
		public override IEnumerable<DisplayElementType> ListSupportedElementTypes()
		{
			if (this.sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}

			DisplayElementTypeVector elementTypeVector = this.displayProxy.listSupportedElementTypes();

			// The LINQ mapping is deferred. The proxy vector is read and mapped only when the
			// caller enumerates the result, not during this call.
			return elementTypeVector.Select(value => MappingTable<DisplayElementTypeMap, DisplayElementType, DisplayElementTypeProxy>.Map.MapValueToKey(value));
		}

		/// <summary>
		/// List supported buttons types (see <see cref="ButtonType"/>)
		/// </summary>
		/// <returns>List of all supported by device buttons types (<see cref="ButtonType"/>).</returns>
		public override IEnumerable<ButtonType> ListSupportedButtonTypes()
		{
			if (this.sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}

			ButtonTypeVector buttonTypeVector = this.displayProxy.listSupportedButtonTypes();

			// This mapping is deferred in the same way. A proxy button type missing from
			// ButtonTypeMap surfaces only when the result is enumerated.
			return buttonTypeVector.Select(value => MappingTable<ButtonTypeMap, ButtonType, ButtonTypeProxy>.Map.MapValueToKey(value));
		}

		/// <summary>
		/// Subscribe for button listener.
		/// </summary>
		/// <param name="listener">The listener to subscribe (it return event in case of a button press)</param>
		public override void SetButtonListener(IButtonListener listener)
		{
			// Unlike the other members, this method does not check the connection state.
			if (listener == null)
			{
				throw new ArgumentNullException("listener");
			}

			ButtonListenerAdapter adapter = listener as ButtonListenerAdapter;
			// An adapter already wraps a proxy listener, so that proxy is handed straight back to
			// the driver rather than being wrapped again. buttonListener is left unchanged in that
			// case.
			if (adapter != null)
			{
				this.displayProxy.setButtonListener(adapter.ProxyObject);
				return;
			}

			// The wrapper is kept in a field so that it stays referenced by this object for as
			// long as the driver may call it.
			this.buttonListener = new ButtonListenerProxy(listener);
			this.displayProxy.setButtonListener(this.buttonListener);
		}
		

		/// <summary>
		/// Creates new display element by specified type.
		/// </summary>
		/// <param name="type">Requested display element type.</param>
		/// <returns>Created display element.</returns>
		public override IDisplayElement CreateDisplayElement(DisplayElementType type)
		{
			if (this.sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}

			IDisplayElementProxy displayElementProxy = this.displayProxy.createDisplayElement(MappingTable<DisplayElementTypeMap, DisplayElementType, DisplayElementTypeProxy>.Map.MapKeyToValue(type));
			// The driver signals an unsupported type by returning null. That null becomes an
			// ArgumentException on the caller's type.
			if (displayElementProxy == null)
			{
				throw new ArgumentException("Unsupported display element type", "type");
			}

			// If a type were mapped in DisplayElementTypeMap but matched neither branch below, the
			// method would return null.
			IDisplayElement result = null;

			if (type == DisplayElementType.Text)
			{
				result = new DisplayElementText(displayElementProxy);
			}

			if (type == DisplayElementType.Bitmap)
			{
				result = new DisplayElementBitmap(displayElementProxy);
			}

			return result;
		}

		/// <summary>
		/// Refresh display.
		/// </summary>
		/// <param name="displayElements">Collection of elements to display</param>
		public override void UpdateDisplay(IEnumerable<IDisplayElement> displayElements)
		{
			if (this.sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}

			if (displayElements == null)
			{
				throw new ArgumentNullException("displayElements");
			}

			// The vector is held in a field after the call, so the element proxies passed to the
			// driver stay referenced until the next update.
			this.displayElementVector = new DisplayElementVector();

			foreach (IDisplayElement displayElement in displayElements)
			{
				// Only elements that expose a display element proxy can be sent. An element
				// without one throws, and the driver is not called at all in that case.
				IProxyObjectHolder<IDisplayElementProxy> proxyObjectHolder = displayElement as IProxyObjectHolder<IDisplayElementProxy>;
				if (proxyObjectHolder == null)
				{
					throw new ArgumentException("Unknown display element", "displayElements");
				}
				this.displayElementVector.Add(proxyObjectHolder.ProxyObject);
			}

			// The driver receives the whole vector in a single call. An empty collection sends an
			// empty vector.
			this.displayProxy.updateDisplay(this.displayElementVector);
		}

		/// <summary>
		/// Clear the instrument's device screen.
		/// </summary>
		public override void ClearDisplay()
		{
			if (this.sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}

			this.displayProxy.clearDisplay();
		}

		/// <summary>
		/// Indicates whether the display is ON.
		/// </summary>
		/// <returns>True if display is on, false otherwise.</returns>
		public override bool GetIllumination()
		{
			if (this.sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}

			return this.displayProxy.getIllumination();
		}

		/// <summary>
		/// Turns the display ON and OFF.
		/// </summary>
		/// <param name="on">True to turn the display ON, False to turn it OFF.</param>
		public override void SetIllumination(bool on)
		{
			if (this.sensor.ConnectionState != ConnectionState.Connected)
			{
				throw new NotConnectedException();
			}

			this.displayProxy.setIllumination(on);
		}
	}
}
