using TorvaDor.Interfaces.Display;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge
{
	/// <summary>
	/// Summary description for IButtonListener.
	/// </summary>
	internal class ButtonListenerAdapter : IButtonListener, IProxyObjectHolder<IButtonListenerProxy>
    {
        /// <summary>
        /// Managed listener that passes each event on to the driver-side proxy, with the button
        /// type translated to its proxy value.
        /// </summary>
        private readonly IButtonListenerProxy proxyObject;

        /// <summary>
        /// Construct a ButtonImpl and connect it with its proxy object.
        /// </summary>
        /// <param name="proxyObject">The proxy object</param>
        public ButtonListenerAdapter(IButtonListenerProxy proxyObject)
        {
            // The proxy is fixed for the adapter's lifetime and exposed through ProxyObject.
            this.proxyObject = proxyObject;
		}

		/// <summary>
		/// The button is pressed
		/// </summary>
		public void OnButtonDown(ButtonType button) {
			this.ProxyObject.onButtonDown(ButtonTypeMap.Map.MapKeyToValue (button));
		}

        /// <summary>
        /// A button is pressed long
        /// </summary>
        public void OnButtonLongPressed(ButtonType button) {
			this.ProxyObject.onButtonLongPressed(ButtonTypeMap.Map.MapKeyToValue (button));
        }

        /// <summary>
        /// The button is released
        /// </summary>
        public void OnButtonUp(ButtonType button) {
			this.ProxyObject.onButtonUp(ButtonTypeMap.Map.MapKeyToValue (button));
        }
        
        /// <summary>
        /// Return the associated proxy object.
        /// </summary>
        public IButtonListenerProxy ProxyObject {
            get {
                return this.proxyObject;
            }
        }

        /// <summary>
        /// Only a reference to the proxy is held, so there is no cached state to refresh.
        /// </summary>
        public void UpdateFromProxy()
        {
            // do nothing
        }
    }
}
