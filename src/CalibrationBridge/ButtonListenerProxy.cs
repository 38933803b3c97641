/*
 * Carries button events from the driver side into the local listener. Each ButtonTypeProxy value
 * is turned back into a ButtonType through the shared ButtonTypeMap.Map and passed to the wrapped
 * IButtonListener. It works in the opposite direction to ButtonListenerAdapter, which maps
 * ButtonType to ButtonTypeProxy before calling a proxy.
 */
using TorvaDor.Interfaces.Display;
using TorvaDor.DriverProxy.TotalStation.Wrapper;

namespace CalibrationBridge {
    internal class ButtonListenerProxy : IButtonListenerProxy {
        /// <summary>
        /// Set once by the constructor and never checked for null, so a null listener only fails
        /// when the first event arrives.
        /// </summary>
        private readonly IButtonListener listener;

        //-----------------------------------------------------------------------------
        // ButtonListenerProxy
        //-----------------------------------------------------------------------------
        public ButtonListenerProxy(IButtonListener listener) {
            this.listener = listener;
        }

        //-----------------------------------------------------------------------------
        // onButtonDown
        //-----------------------------------------------------------------------------
        public override void onButtonDown(ButtonTypeProxy button) {
            // MapValueToKey looks up the key registered for this value in ButtonTypeMap.Fill, so
            // ButtonTypeProxy.BT_Enter arrives as ButtonType.BT_Enter.
            this.listener.OnButtonDown(ButtonTypeMap.Map.MapValueToKey(button));
        }

        //-----------------------------------------------------------------------------
        // onButtonLongPressed
        //-----------------------------------------------------------------------------
        public override void onButtonLongPressed(ButtonTypeProxy button) {
            this.listener.OnButtonLongPressed(ButtonTypeMap.Map.MapValueToKey(button));
        }

        //-----------------------------------------------------------------------------
        // onButtonUp
        //-----------------------------------------------------------------------------
        public override void onButtonUp(ButtonTypeProxy button) {
            this.listener.OnButtonUp(ButtonTypeMap.Map.MapValueToKey(button));
        }
    }
}
