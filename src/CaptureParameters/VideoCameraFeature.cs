namespace CaptureParameters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Common.Bridge.Features;
    using TorvaDor.DriverProxy.Vision.Wrapper;
    using TorvaDor.Interfaces;
    using TorvaDor.Interfaces.Vision.CaptureParameter;
    using TorvaDor.Interfaces.Vision.Camera;
    using TorvaDor.Interfaces.Vision.Video;

    /// <summary>
    /// Camera sub feature used to manage video capture.
    /// A connection must exist between the object and a sensor before video streaming starts.
    /// </summary>
    internal class VideoCameraFeature : CameraFeatureAdapter, ICameraFeatureVideo
    {
        /// <summary>
        /// Container for supporting a registry of video streaming updated listeners.
        /// </summary>
        private readonly ListenerBridgeContainer<VideoStreamingUpdateEventArgs, VideoStreamingListener> videoStreamingUpdate;

        /// <summary>
        /// Container for supporting a registry of streaming State changed listeners.
        /// </summary>
        private readonly ListenerBridgeContainer<StreamingStateChangedEventArgs, StreamingStateListener> videoStreamingState;

        /// <summary>
        /// The proxy reference.
        /// </summary>
        private ICameraFeatureVideoProxy proxy;

        /// <summary>
        /// <see cref="List{IVideoCaptureParameter}"/> used to hold the parameter retrieved by 
        /// <see cref="ICameraFeatureVideo.StartVideo(IEnumerable{IVideoCaptureParameter})"/> method.
        /// </summary>
        private List<IVideoCaptureParameter> startParameters;

        /// <summary>
        /// <see cref="List{IVideoCaptureParameter}"/> used to hold the paarameter retrieved by 
        /// <see cref="ICameraFeatureVideo.ChangeVideo(IEnumerable{IVideoCaptureParameter})"/> method.
        /// </summary>
        private List<IVideoCaptureParameter> changeParameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoCameraFeature"/> class.
        /// </summary>
        /// <param name="connectable">The background object is managed by this proxy.</param>
        /// <param name="proxy">The proxy object being extended.</param>
        public VideoCameraFeature(ProxySensor connectable, ICameraFeatureVideoProxy proxy)
            : base(CameraFeatureType.Video, proxy)
        {
            // The proxy field is set before the containers, which take its add and remove methods
            // as delegates.
            this.proxy = proxy;
            // The sensor is handed to each listener container but not stored, and none of the
            // video methods check its connection state.
            this.videoStreamingUpdate = new ListenerBridgeContainer
                <VideoStreamingUpdateEventArgs, VideoStreamingListener>(
                connectable, 
                this.proxy.addVideoStreamingUpdateListener, 
                this.proxy.removeVideoStreamingUpdateListener);
            this.videoStreamingState = new ListenerBridgeContainer
                <StreamingStateChangedEventArgs, StreamingStateListener>(
                connectable, 
                this.proxy.addStreamingStateChangedListener, 
                this.proxy.removeStreamingStateChangedListener);
        }

        /// <summary>
        /// This event is triggered when there is an update on the camera video device.
        /// </summary>
        public event EventHandler<VideoStreamingUpdateEventArgs> VideoUpdate
        {
            add { this.videoStreamingUpdate.Add(value); }
            remove { this.videoStreamingUpdate.Remove(value); }
        }

        /// <summary>
        /// This event is triggered when there is a state change, as defined by  
        /// <see cref="StreamingState"/>, of the camera video device.
        /// </summary>
        public event EventHandler<StreamingStateChangedEventArgs> VideoStreamingStateChanged
        {
            add { this.videoStreamingState.Add(value); }
            remove { this.videoStreamingState.Remove(value); }
        }

        /// <summary>
        /// Gets the video streaming state.
        /// </summary>
        public StreamingState VideoStreamingState
        {
            get
            {
                // The state map comes from StreamingStateListener, so the property and the state
                // events map values the same way.
                return StreamingStateListener.StreamingStateMap.Map.MapValueToKey(
                    this.proxy.getVideoStreamingState());
            }
        }

        /// <summary>
        /// Initiate video capture with given capture parameters.
        /// Updates from the capture will be sent using the registered event listener.
        /// </summary>
        /// <param name="captureParameters">The configuration of the video capture to start.</param>
        /// <exception cref="ArgumentNullException">
        /// When parameter <paramref name="captureParameters"/> is null.
        /// </exception>
        public void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
        {
            // The null is rejected explicitly here, unlike StartPanorama, so this method throws
            // ArgumentNullException itself instead of failing inside ToList.
            if (captureParameters == null)
            {
                throw new ArgumentNullException(nameof(captureParameters));
            }

            // A list snapshot is stored so the proxy vector is built from a fixed sequence of
            // parameters.
            this.startParameters = captureParameters.ToList();
            this.proxy.startVideo(CameraAdapter.ToProxyVector(this.startParameters));
        }

        /// <summary>
        /// Starts executing the method <see cref="StartVideo(IEnumerable{IVideoCaptureParameter})"/>
        /// asynchronously.
        /// </summary>
        /// <param name="parameters">The parameter used to start the video.</param>
        /// <param name="callback">An optional callback method to be called when the method
        /// completes.</param>
        /// <param name="state">A user-defined state object to be passed to the callback method.
        /// </param>
        /// <returns>An <see cref="IAsyncResult"/> instance representing the state of the method.
        /// Which should be used as the parameter to <see cref="EndStartVideo"/>to determine
        /// the result of the method.</returns>
        /// <exception cref="ArgumentNullException">
        /// The method was called with a null <paramref name="parameters"/>.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// The method was called with not valid video parameters.
        /// </exception>
        public IAsyncResult BeginStartVideo(IEnumerable<IVideoCaptureParameter> parameters, AsyncCallback callback, object state)
        {
            // The lambda captures the parameters, so a null argument is reported only when
            // EndStartVideo is called.
            return AsyncHelper.BeginMethod(() => this.StartVideo(parameters), callback, state);
        }

        /// <summary>
        /// Wait for the pending asynchronous method to complete.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to finish.</param>
        public void EndStartVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Stop video capture. Video can no longer be updated from either the registered event listener.
        /// </summary>
        public void StopVideo()
        {
            // No connection or state check runs before the stop is handed to the proxy.
            this.proxy.stopVideo();
        }

        /// <summary>
        /// Starts executing the method <see cref="StopVideo()"/>
        /// asynchronously.
        /// </summary>
        /// <param name="callback">An optional callback method to be called when the method
        /// completes.</param>
        /// <param name="state">A user-defined state object to be passed to the callback method.
        /// </param>
        /// <returns>An <see cref="IAsyncResult"/> instance representing the state of the method.
        /// Which should be used as the parameter to <see cref="EndStopVideo"/>to determine
        /// the result of the method.</returns>
        public IAsyncResult BeginStopVideo(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(this.StopVideo, callback, state);
        }

        /// <summary>
        /// Wait for the pending asynchronous method to complete.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to finish.</param>
        public void EndStopVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Dynamically change video parameters, without completely restarting the video capture.
        /// </summary>
        /// <param name="captureParameters">The new video parameters </param>
        /// <exception cref="ArgumentNullException">
        /// When parameter <paramref name="captureParameters"/> is null.
        /// </exception>
        public void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
        {
            if (captureParameters == null)
            {
                throw new ArgumentNullException(nameof(captureParameters));
            }

            // The change parameters are kept apart from the start parameters, so a change does not
            // replace the stored start parameters.
            this.changeParameters = captureParameters.ToList();
            this.proxy.changeVideo(CameraAdapter.ToProxyVector(this.changeParameters));
        }

        /// <summary>
        /// Starts executing the method <see cref="ChangeVideo(IEnumerable{IVideoCaptureParameter})"/>
        /// asynchronously.
        /// </summary>
        /// <param name="parameters">The parameter used to change the video.</param>
        /// <param name="callback">An optional callback method to be called when the method
        /// completes.</param>
        /// <param name="state">A user-defined state object to be passed to the callback method.
        /// </param>
        /// <returns>An <see cref="IAsyncResult"/> instance representing the state of the method.
        /// Which should be used as the parameter to <see cref="EndChangeVideo"/>to determine
        /// the result of the method.</returns>
        /// <exception cref="ArgumentNullException">
        /// The method was called with a null <paramref name="parameters"/>.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// The method was called with not valid video parameters.
        /// </exception>
        public IAsyncResult BeginChangeVideo(IEnumerable<IVideoCaptureParameter> parameters, AsyncCallback callback, object state)
        {
            // As with BeginStartVideo, any null check or proxy exception comes back through
            // EndChangeVideo.
            return AsyncHelper.BeginMethod(() => this.ChangeVideo(parameters), callback, state);
        }

        /// <summary>
        /// Wait for the pending asynchronous method to complete.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to finish.</param>
        public void EndChangeVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
    }
}
