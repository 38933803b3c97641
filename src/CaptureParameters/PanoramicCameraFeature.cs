namespace CaptureParameters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TorvaDor;
    using TorvaDor.Connection;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverCommon.Interfaces.Vision.Panorama;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.DriverProxy.Vision.Wrapper;
    using TorvaDor.Interfaces.Vision.CaptureParameter;
    using TorvaDor.Interfaces.Vision.Camera;
    using TorvaDor.Interfaces.Vision.Image;
    using TorvaDor.Interfaces.Vision.Panorama;

    /// <summary>
    /// Camera sub feature used to trigger panoramic capture. A connection must exist between this object and a
    /// sensor before a capture can be successfully triggered.
    /// </summary>
    internal class PanoramicCameraFeature : CameraFeatureAdapter, ICameraFeaturePanorama
    {
        /// <summary>
        /// The proxy reference.
        /// </summary>
        private ICameraFeaturePanoramaProxy proxy;

        /// <summary>
        /// A reference to the connectable of the sensor.
        /// </summary>
        private ProxySensor connectable;

        /// <summary>
        /// Container for supporting a registry of panorama state listeners.
        /// </summary>
        private ListenerBridgeContainer<PanoramaStateChangedEventArgs, PanoramaStateListener> panoramaStateListener;

        /// <summary>
        /// Container for supporting a registry of panorama image listeners.
        /// </summary>
        private ListenerBridgeContainer<PanoramaUpdateEventArgs, PanoramaImageListener> panoramaUpdateListener;

        /// <summary>
        /// Container for supporting a registry of panorama status listeners.
        /// </summary>
        private ListenerBridgeContainer<PanoramaStatusUpdateEventArgs, PanoramaStatusListener> panoramaStatusUpdateListener;

        /// <summary>
        /// <see cref="List{IPanoramicCaptureParameter}"/> used to hold the parameter retrieved by 
        /// <see cref="ICameraFeaturePanorama.StartPanorama(IEnumerable{IPanoramicCaptureParameter})"/> method.
        /// </summary>
        private List<IPanoramicCaptureParameter> startParameters;

        /// <summary>
        /// <see cref="List{IPanoramicCaptureParameter}"/> used to hold the parameter retrieved by 
        /// <see cref="ICameraFeaturePanorama.EstimatePanorama(IEnumerable{IPanoramicCaptureParameter})"/> 
        /// method.
        /// </summary>
        private List<IPanoramicCaptureParameter> estimateParameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="PanoramicCameraFeature"/> class.
        /// </summary>
        /// <param name="panoramaConnectable">The sensor whose connection is used by this feature.
        /// </param>
        /// <param name="proxy">The proxy object being extended.</param>
        public PanoramicCameraFeature(ProxySensor panoramaConnectable, ICameraFeaturePanoramaProxy proxy)
            : base(CameraFeatureType.Panoramic, proxy)
        {
            // The proxy field must be set before the listener containers are built, because they
            // take the proxy's add and remove methods as delegates.
            this.proxy = proxy;
            // The connection state of this sensor gates StartPanorama, StopPanorama and
            // EstimatePanorama, which throw NotConnectedException unless it is Connected.
            this.connectable = panoramaConnectable;

            // Each container is given the sensor together with the proxy's add and remove methods,
            // so registering with the proxy is left to the container rather than this class.
            this.panoramaStateListener = new ListenerBridgeContainer
                <PanoramaStateChangedEventArgs, PanoramaStateListener>(
                    this.connectable,
                    this.proxy.addPanoramaStateListener,
                    this.proxy.removePanoramaStateListener);

            this.panoramaUpdateListener = new ListenerBridgeContainer
                <PanoramaUpdateEventArgs, PanoramaImageListener>(
                    this.connectable,
                    this.proxy.addPanoramaImageListener,
                    this.proxy.removePanoramaImageListener);

            this.panoramaStatusUpdateListener = new ListenerBridgeContainer
                <PanoramaStatusUpdateEventArgs, PanoramaStatusListener>(
                    this.connectable,
                    this.proxy.addPanoramaStatusListener,
                    this.proxy.removePanoramaStatusListener);
        }

        /// <summary>
        /// This event is triggered when there is a state change, as defined by <see cref="PanoramaState"/>,
        /// of the camera.
        /// </summary>
        public event EventHandler<PanoramaStateChangedEventArgs> PanoramaStateChanged
        {
            // Event handlers are not kept by this class; adding and removing are handed to the
            // container for this event.
            add { this.panoramaStateListener.Add(value); }
            remove { this.panoramaStateListener.Remove(value); }
        }

        /// <summary>
        /// This event is triggered when there is an image update from the panorama.
        /// </summary>
        public event EventHandler<PanoramaUpdateEventArgs> PanoramaImage
        {
            add { this.panoramaUpdateListener.Add(value); }
            remove { this.panoramaUpdateListener.Remove(value); }
        }

        /// <summary>
        /// This event is triggered when there is an update on the status of the panorama.
        /// </summary>
        public event EventHandler<PanoramaStatusUpdateEventArgs> PanoramaStatusUpdate
        {
            add { this.panoramaStatusUpdateListener.Add(value); }
            remove { this.panoramaStatusUpdateListener.Remove(value); }
        }

        /// <summary>
        /// Gets the panorama state, as defined by <see cref="PanoramaState"/>>.
        /// </summary>
        public PanoramaState State
        {
            get
            {
                // The proxy state is mapped back to the public enum through PanoramaStateMap,
                // which holds only NotRunning and Running.
                return MappingTable<PanoramaStateMap, PanoramaState, PanoramaStateProxy>.Map.MapValueToKey(this.proxy.getPanoramaState());
            }
        }

        /// <summary>
        /// Initiate a panorama capture with given capture parameters. Results of the capture will be
        /// returned using the event listeners.
        /// </summary>
        /// <param name="captureParameters">The configuration of the panorama to start.</param>
        /// <exception cref="ArgumentNullException">
        /// When parameter <paramref name="captureParameters"/> is null.
        /// </exception>
        /// <exception cref="NotConnectedException">
        /// When a connection to the device could not be establish.
        /// </exception>
        public void StartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters)
        {
            // The connection is checked first, so a disconnected call throws before the parameters
            // are read or stored.
            if (this.connectable.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            // ToList takes a snapshot that is kept in the field while the proxy vector is built
            // from it; a null argument fails here as an ArgumentNullException from ToList, not
            // from an explicit check.
            this.startParameters = captureParameters.ToList();
            this.proxy.startPanorama(CameraAdapter.ToProxyVector(this.startParameters));
        }

        /// <summary>
        /// Starts executing the method <see cref="StartPanorama(IEnumerable{IPanoramicCaptureParameter})"/>
        /// asynchronously.
        /// </summary>
        /// <param name="captureParameters">The capture parameters.
        /// This object can either be individual objects or a single array of objects.
        /// </param>
        /// <param name="callback">An optional callback method to be called when the method
        /// completes.</param>
        /// <param name="state">A user-defined state object to be passed to the callback method.</param>
        /// <returns>An <see cref="IAsyncResult"/> instance representing the state of the method.
        /// Which can be used as the parameter to <see cref="EndStartPanorama"/>
        /// to determine the result of the method.</returns>
        public IAsyncResult BeginStartPanorama(
            IEnumerable<IPanoramicCaptureParameter> captureParameters,
            AsyncCallback callback,
            object state)
        {
            // This overload hands the method and its argument to AsyncHelper separately instead of
            // wrapping them in a lambda.
            return AsyncHelper.BeginMethod(StartPanorama, captureParameters, callback, state);
        }

        /// <summary>
        /// Same as <see cref="BeginStartPanorama(System.Collections.Generic.IEnumerable{IPanoramicCaptureParameter},AsyncCallback,object)"/>,
        /// but without the state object.
        /// </summary>
        /// <param name="captureParameters">The capture parameters.
        /// This object can either be individual objects or a single array of objects.
        /// </param>
        /// <param name="callback">An optional callback method to be called when the method
        /// completes.</param>
        /// <returns>An <see cref="IAsyncResult"/> instance representing the state of the method.
        /// Which can be used as the parameter to <see cref="EndStartPanorama"/>
        /// to determine the result of the method.</returns>
        public IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters, AsyncCallback callback)
        {
            // A null state is passed on, so the callback sees a null AsyncState.
            return this.BeginStartPanorama(captureParameters, callback, null);
        }

        /// <summary>
        /// Wait for the pending asynchronous method to complete.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to finish.</param>
        public void EndStartPanorama(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Stop a panorama capture.
        /// </summary>
        /// <exception cref="NotConnectedException">
        /// When a connection to the device could not be establish.
        /// </exception>
        public void StopPanorama()
        {
            // Stopping needs a connection as well; when disconnected, NotConnectedException is
            // thrown and the proxy is not called.
            if (this.connectable.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }

            this.proxy.stopPanorama();
        }

        /// <summary>
        /// Starts executing the method <see cref="StopPanorama()"/>
        /// asynchronously.
        /// </summary>
        /// <param name="callback">An optional callback method to be called when the method
        /// completes.</param>
        /// <param name="state">A user-defined state object to be passed to the callback method.
        /// </param>
        /// <returns>An <see cref="IAsyncResult"/> instance representing the state of the method.
        /// Which should be used as the parameter to <see cref="EndStopPanorama"/>to determine
        /// the result of the method.</returns>
        public IAsyncResult BeginStopPanorama(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(this.StopPanorama, callback, state);
        }

        /// <summary>
        /// Same as <see cref="BeginStopPanorama(System.AsyncCallback,object)"/>, but without the state
        /// object.
        /// </summary>
        /// <param name="callback">An optional callback method to be called when the method
        /// completes.</param>
        /// <returns>An <see cref="IAsyncResult"/> instance representing the state of the method.
        /// Which should be used as the parameter to <see cref="EndStopPanorama"/>to determine
        /// the result of the method.</returns>
        public IAsyncResult BeginStopPanorama(AsyncCallback callback)
        {
            return this.BeginStopPanorama(callback, null);
        }

        /// <summary>
        /// Wait for the pending asynchronous method to complete.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to finish.</param>
        public void EndStopPanorama(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Gets an estimate for the panoramic capture.
        /// </summary>
        /// <param name="parameters">The parameter used to estimate the capture.</param>
        /// <returns>The panorama estimate.</returns>
        /// <exception cref="ArgumentNullException">
        /// When parameter <paramref name="parameters"/> is null.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// When the provided arguments are not correct.
        /// </exception>
        /// <exception cref="NotConnectedException">
        /// When a connection to the device could not be establish.
        /// </exception>
        public IPanoramaEstimate EstimatePanorama(IEnumerable<IPanoramicCaptureParameter> parameters)
        {
            // The same connection check as StartPanorama runs before the parameters are read.
            if (this.connectable.ConnectionState != ConnectionState.Connected)
            {
                throw new TorvaDor.NotConnectedException();
            }

            // As in StartPanorama, the parameters are snapshotted into their own field, which is
            // kept separate from the start parameters.
            this.estimateParameters = parameters.ToList();
            return Map(this.proxy.estimatePanorama(CameraAdapter.ToProxyVector(this.estimateParameters)));
        }

        /// <summary>
        /// Maps a given panorama estimate proxy object into a PanoramaEstimate object.
        /// </summary>
        /// <param name="estimateProxy">The return value of a proxy call.</param>
        /// <returns>A reference to a proxy implementation object.</returns>
        private static IPanoramaEstimate Map(IPanoramaEstimateProxy estimateProxy)
        {
            // The proxy reports times in seconds; each value is turned into a TimeSpan, so 90
            // elapsed and 30 remaining become 00:01:30 and 00:00:30.
            TimeEstimateProxy timeEstimateProxy = estimateProxy.getTimeEstimate();
            // The same conversion is used for status events, so an estimate and a status update
            // report their values in the same form.
            return new PanoramaEstimate(
                estimateProxy.getImagesCompleted(),
                estimateProxy.getImagesTotal(),
                new TorvaDor.Interfaces.Utilities.Time.TimeEstimate(
                    TimeSpan.FromSeconds(timeEstimateProxy.getTimeElapsed()),
                    TimeSpan.FromSeconds(timeEstimateProxy.getTimeRemaining()),
                    TimeSpan.FromSeconds(timeEstimateProxy.getPredictedDuration())));
        }

        /// <summary>
        /// A two class value map defining the proxy values to associate with the enum values of the
        /// <see cref="PanoramaState"/>.
        /// </summary>
        private class PanoramaStateMap : MappingTable<PanoramaStateMap, PanoramaState, PanoramaStateProxy>
        {
            /// <summary>
            /// Fills out the value in the hash map list.
            /// </summary>
            protected override void Fill()
            {
                // Only these two states are mapped; the mapping in both directions depends on this
                // table.
                this.Add(PanoramaState.NotRunning, PanoramaStateProxy.Panorama_NotRunning);
                this.Add(PanoramaState.Running, PanoramaStateProxy.Panorama_Running);
            }
        }

        /// <summary>
        /// Implement communication bridge for panorama state related callback events.
        /// </summary>
        private class PanoramaStateListener : IPanoramaStateListenerProxy,
                IListenerBridge<PanoramaStateChangedEventArgs>
        {
            /// <summary>
            /// See <see cref="IListenerBridge{T}.EventInvokeQueue"/> for details.
            /// </summary>
            public IEventInvokeQueue<PanoramaStateChangedEventArgs> EventInvokeQueue { get; set; }

            /// <summary>
            /// See <see cref="IListenerBridge{T}.EventHandler"/> for details.
            /// </summary>
            public EventHandler<PanoramaStateChangedEventArgs> EventHandler { get; set; }

            /// <inheritdoc />
            public override void onPanoramaStateChange(PanoramaStateUpdateEventProxy panoramaStateUpdateEventArgsProxy)
            {
                // A callback that comes before the queue is set is dropped without being raised.
                if (this.EventInvokeQueue == null)
                {
                    return;
                }

                // Events are queued, not invoked directly, so client handlers are called through
                // the queue rather than on the thread that delivers the proxy callback.
                this.EventInvokeQueue.Enqueue(
                    new PanoramaStateChangedEventArgs(
                        MappingTable<
                            PanoramaStateMap,
                            PanoramaState,
                            PanoramaStateProxy>.Map
                        .MapValueToKey(panoramaStateUpdateEventArgsProxy.getState())));
            }
        }

        /// <summary>
        /// Implement communication bridge for panorama update related callback events.
        /// </summary>
        private class PanoramaImageListener : IPanoramaImageListenerProxy, IListenerBridge<PanoramaUpdateEventArgs>
        {
            /// <summary>
            /// See <see cref="IListenerBridge{T}.EventInvokeQueue"/> for details.
            /// </summary>
            public IEventInvokeQueue<PanoramaUpdateEventArgs> EventInvokeQueue { get; set; }

            /// <summary>
            /// See <see cref="IListenerBridge{T}.EventHandler"/> for details.
            /// </summary>
            public EventHandler<PanoramaUpdateEventArgs> EventHandler { get; set; }

            /// <inheritdoc />
            public override void onPanoramaUpdate(PanoramaUpdateEventProxy panoramaUpdateEventArgsProxy)
            {
                if (this.EventInvokeQueue == null)
                {
                    return;
                }

                // WrapCapture returns null for a capture that is not of the image type, so
                // handlers can receive an update whose capture is null, along with its image
                // index.
                this.EventInvokeQueue.Enqueue(new PanoramaUpdateEventArgs(ImageCameraFeature.WrapCapture(panoramaUpdateEventArgsProxy.getCapture()), panoramaUpdateEventArgsProxy.getImageIndex()));
            }
        }

        /// <summary>
        /// Implement communication bridge for panorama status related callback events.
        /// </summary>
        private class PanoramaStatusListener :
            IPanoramaStatusListenerProxy,
            IListenerBridge<PanoramaStatusUpdateEventArgs>
        {
            /// <summary>
            /// See <see cref="IListenerBridge{T}.EventInvokeQueue"/> for details.
            /// </summary>
            public IEventInvokeQueue<PanoramaStatusUpdateEventArgs> EventInvokeQueue { get; set; }

            /// <summary>
            /// See <see cref="IListenerBridge{T}.EventHandler"/> for details.
            /// </summary>
            public EventHandler<PanoramaStatusUpdateEventArgs> EventHandler { get; set; }

            /// <inheritdoc />
            public override void onPanoramaStatusChange(PanoramaStatusUpdateEventProxy panoramaStatusUpdateEventArgsProxy)
            {
                if (this.EventInvokeQueue == null)
                {
                    return;
                }

                // The estimate goes through the same Map as EstimatePanorama, so times arrive as
                // TimeSpans converted from seconds.
                this.EventInvokeQueue.Enqueue(
                    new PanoramaStatusUpdateEventArgs(
                        Map(panoramaStatusUpdateEventArgsProxy.getEstimate())));
            }
        }
    }
}
