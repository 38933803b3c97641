/*
 * Exposes a camera's focus control, translating between public focus types and proxy types and
 * forwarding each call to the focus proxy. Reading or writing the focus mode, and setting or
 * reading the focus position or distance, first checks the parent sensor's connection state and
 * throws NotConnectedException when it is not Connected. Three listener bridges connect the public
 * focus events to the proxy's add and remove listener methods. Each Begin/End pair wraps its
 * synchronous counterpart through AsyncHelper, so the same checks run inside the asynchronous
 * work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Focus;

namespace CaptureParameters
{
    internal class FocusCameraFeature : CameraFeatureAdapter, ICameraFeatureFocus
    {
        /// <summary>
        /// Two-way table between public and proxy focus modes, in which Fill adds one pair per
        /// mode. Most names match, but FIXED pairs with INFINITY. Setting FocusMode.FIXED sends
        /// FocusModeProxy.INFINITY, and a proxy report of INFINITY reads back as FIXED.
        /// </summary>
        public class FocusModeMap : MappingTable<FocusModeMap, FocusMode, FocusModeProxy>
        {
            protected override void Fill()
            {
                Add(FocusMode.AUTO, FocusModeProxy.AUTO);
                Add(FocusMode.MANUAL, FocusModeProxy.MANUAL);
                Add(FocusMode.FIXED, FocusModeProxy.INFINITY);
                Add(FocusMode.SINGLE, FocusModeProxy.SINGLE); 
            }
        }
        #region fields

        /// <summary>
        /// Focus-specific view of the proxy also passed to the base, which keeps it only as
        /// ICameraFeatureProxy.
        /// </summary>
        private readonly ICameraFeatureFocusProxy m_ProxyObject;
        /// <summary>
        /// Parent sensor whose ConnectionState gates the proxy calls below; it is also handed to
        /// each listener bridge.
        /// </summary>
        private readonly ProxySensor m_Sensor;
        private readonly ListenerBridgeContainer<FocusStateChangedEventArgs, FocusStateListener> focusStateBridge;
        private readonly ListenerBridgeContainer<FocusChangedEventArgs, FocusListener> focusBridge;
        private readonly ListenerBridgeContainer<FocusModeChangedEventArgs, FocusModeListener> focusModeBridge;
        #endregion

        public FocusCameraFeature(ProxySensor parent, ICameraFeatureFocusProxy proxyObject)
            : base(CameraFeatureType.Focus, proxyObject)
        {
            m_Sensor = parent;
            m_ProxyObject = proxyObject;

            // Each bridge gets the parent sensor plus the proxy's matching add and remove listener
            // methods. Subscribing to an event below therefore goes through the bridge rather than
            // straight to the proxy.
            this.focusStateBridge = new ListenerBridgeContainer<FocusStateChangedEventArgs, FocusStateListener>(parent, proxyObject.addFocusStateChangedListener,
         proxyObject.removeFocusStateChangedListener);
            this.focusBridge = new ListenerBridgeContainer<FocusChangedEventArgs, FocusListener>(parent, proxyObject.addFocusChangedListener,
              proxyObject.removeFocusChangedListener);
            this.focusModeBridge = new ListenerBridgeContainer<FocusModeChangedEventArgs, FocusModeListener>(parent, proxyObject.addFocusModeChangedListener,
              proxyObject.removeFocusModeChangedListener);
        }

        #region ICameraFeatureFocus Members

        public event System.EventHandler<FocusStateChangedEventArgs> FocusStateChanged
        {
            // Custom accessors route handlers into the bridge; this class has no backing delegate
            // field.
            add
            {
                this.focusStateBridge.Add(value);
            }
            remove
            {
                this.focusStateBridge.Remove(value);
            }
        }

        public event System.EventHandler<FocusChangedEventArgs> FocusChanged
        {
            add
            {
                this.focusBridge.Add(value);
            }
            remove
            {
                this.focusBridge.Remove(value);
            }
        }

        public event System.EventHandler<FocusModeChangedEventArgs> FocusModeChanged
        {
            add
            {
                this.focusModeBridge.Add(value);
            }
            remove
            {
                this.focusModeBridge.Remove(value);
            }
        }

        public FocusState CurrentFocusState
        {
            get
            {
                // Translated through the map held by FocusStateListener, not a table in this
                // class.
                return FocusStateListener.FocusStateMap.Map.MapValueToKey(m_ProxyObject.getCurrentFocusState());
            }
        }

        public FocusMode FocusMode
        {
            get
            {
                // Checked before touching the proxy. When the sensor is not Connected, the caller
                // gets NotConnectedException instead of a proxy call.
                if (this.m_Sensor.ConnectionState != ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }
                return FocusModeMap.Map.MapValueToKey(m_ProxyObject.getFocusMode());
            }
            set
            {
                if (this.m_Sensor.ConnectionState != ConnectionState.Connected)
                {
                    throw new NotConnectedException();
                }
                m_ProxyObject.setFocusMode(FocusModeMap.Map.MapKeyToValue(value));
            }
        }

        public IEnumerable<FocusMode> ListSupportedFocusModes()
        {
            // The proxy vector is fetched at call time, but Select maps lazily, so each mode is
            // translated only as the result is enumerated.
            FocusModeVectorVision proxyReturnValue = m_ProxyObject.listSupportedFocusModes();

            return proxyReturnValue.Select(e => FocusModeMap.Map.MapValueToKey(e));
        }

        public bool IsSupported(FocusMode focusMode)
        {
            // Asks the proxy for the full list on every call and stops at the first matching mode.
            return ListSupportedFocusModes().Contains(focusMode);
        }

        public int MinimalStepperPosition
        {
            get
            {
                return m_ProxyObject.getMinimumPositionStep();
            }
        }

        public int MaximalStepperPosition
        {
            get
            {
                return m_ProxyObject.getMaximumPositionStep();
            }
        }

        public void SetFocus(int focus)
        {
            if (this.m_Sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            m_ProxyObject.setPositionStep(focus);
        }

        public IAsyncResult BeginSetFocus(int focus, AsyncCallback OnCompletition, object asyncState)
        {
            // The lambda captures focus, and SetFocus only runs when AsyncHelper invokes the
            // delegate. The connection check therefore happens when the delegate runs, not when
            // BeginSetFocus is called.
            Action doit = () => this.SetFocus(focus);
            return AsyncHelper.BeginMethod(doit, OnCompletition, asyncState);
        }

        public IAsyncResult BeginSetFocus(int focus, AsyncCallback OnCompletition)
        {
            Action doit = () => this.SetFocus(focus);
            // Same as the overload above, with a null asyncState.
            return AsyncHelper.BeginMethod(doit, OnCompletition, null);
        }

        public void EndSetFocus(IAsyncResult ar)
        {
            // Pairs with either BeginSetFocus overload and takes the IAsyncResult it returned.
            AsyncHelper.EndMethod(ar);
        }

        public int GetFocus()
        {
            if (this.m_Sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            return m_ProxyObject.getPositionStep();
        }

        public IAsyncResult BeginGetFocus(AsyncCallback OnCompletition, object asyncState)
        {
            // A method group is enough here because GetFocus takes no argument, unlike the
            // capturing lambdas used for SetFocus.
            Func<int> doit = new Func<int>(this.GetFocus);
            return AsyncHelper.BeginMethod(doit, OnCompletition, asyncState);
        }

        public IAsyncResult BeginGetFocus(AsyncCallback OnCompletition)
        {
            Func<int> doit = new Func<int>(this.GetFocus);
            return AsyncHelper.BeginMethod(doit, OnCompletition, null);
        }

        public int EndGetFocus(IAsyncResult ar)
        {
            // Typed as int to match the Func<int> started in BeginGetFocus, returning the position
            // GetFocus read.
            return AsyncHelper.EndMethod<int>(ar);
        }

        public double GetCurrentFocusDistance()
        {
            if (this.m_Sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            return m_ProxyObject.getCurrentFocusDistance();
        }

        public IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback OnCompletition, object asyncState)
        {
            Func<double> doit = new Func<double>(this.GetCurrentFocusDistance);
            return AsyncHelper.BeginMethod(doit, OnCompletition, asyncState);
        }

        public IAsyncResult BeginGetCurrentFocusDistance(AsyncCallback OnCompletition)
        {
            Func<double> doit = new Func<double>(this.GetCurrentFocusDistance); 
            return AsyncHelper.BeginMethod(doit, OnCompletition, null); 
        }

        public double EndGetCurrentFocusDistance(IAsyncResult ar)
        {
            // Returns the double produced by GetCurrentFocusDistance in the started operation.
            return AsyncHelper.EndMethod<double>(ar);
        }

        public void FocusToDistance(double distance)
        {
            if (this.m_Sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
            // Moves focus by distance instead of by stepper position; the value goes to the proxy
            // unchanged.
            m_ProxyObject.focusToDistance(distance);
        }

        public IAsyncResult BeginFocusToDistance(double distance, AsyncCallback OnCompletition, object asyncState)
        {
            // Captures distance for FocusToDistance, so the connection check again runs when the
            // delegate is invoked.
            Action doit = () => this.FocusToDistance(distance);
            return AsyncHelper.BeginMethod(doit, OnCompletition, asyncState);
        }

        public IAsyncResult BeginFocusToDistance(double distance, AsyncCallback OnCompletition)
        {
            Action doit = () => this.FocusToDistance(distance);
            return AsyncHelper.BeginMethod(doit, OnCompletition, null);
        }

        public void EndFocusToDistance(IAsyncResult ar)
        {
            // Completes a BeginFocusToDistance call; there is no result to return.
            AsyncHelper.EndMethod(ar);
        }

        #endregion
    }
}
