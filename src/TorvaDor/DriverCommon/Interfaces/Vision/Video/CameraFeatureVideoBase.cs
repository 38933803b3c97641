using System;
using System.Collections.Generic;
using System.Threading;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Video;

namespace TorvaDor.DriverCommon.Interfaces.Vision.Video
{
    /// <summary>
    /// Adds asynchronous method versions of the exposed methods in TorvaDor.Interfaces.Vision.Camera.ICameraFeatureVideo interface.
    /// @see TorvaDor.Interfaces.Vision.Camera.ICameraFeatureVideo.StartVideo
    /// @see TorvaDor.Interfaces.Vision.Camera.ICameraFeatureVideo.StopVideo
    /// @see TorvaDor.Interfaces.Vision.Camera.ICameraFeatureVideo.ChangeVideo
    /// </summary>
    public abstract class CameraFeatureVideoBase : ICameraFeatureVideo, ICameraFeature
    {
        #region fields
        /// <summary>
        /// Starts as Stopped, so a subclass that first sets Stopped raises no change event; only a
        /// transition to a different state notifies listeners.
        /// </summary>
        StreamingState streamingState = StreamingState.Stopped;
        /// <summary>
        /// Backing delegate for VideoUpdate; replaced only through the compare-and-swap loops
        /// below, never mutated in place.
        /// </summary>
        EventHandler<VideoStreamingUpdateEventArgs> video;
        /// <summary>
        /// Backing delegate for VideoStreamingStateChanged; updated lock-free the same way as the
        /// video field.
        /// </summary>
        EventHandler<StreamingStateChangedEventArgs> videoStreamingStateChanged;
        #endregion

        #region ICameraFeatureVideo implementation
        /// <summary>
        /// Occurs when the video stream is updated with a new video image.
        /// </summary>
        public event EventHandler<VideoStreamingUpdateEventArgs> VideoUpdate
        {
            add
            {
                // Delegates are immutable, so subscribing builds a new combined delegate and
                // publishes it atomically instead of taking a lock.
                EventHandler<VideoStreamingUpdateEventArgs> newEventHandler;
                EventHandler<VideoStreamingUpdateEventArgs> originalValue = this.video;
                EventHandler<VideoStreamingUpdateEventArgs> comparand;
                do
                {
                    comparand = originalValue;
                    newEventHandler = (EventHandler<VideoStreamingUpdateEventArgs>)Delegate.Combine(comparand, value);
                    // The swap succeeds only if no other thread replaced the field since it was
                    // read; otherwise the loop retries with the value that thread stored, so no
                    // concurrent subscription is lost.
                    originalValue = Interlocked.CompareExchange(ref this.video, newEventHandler, comparand);
                } while (originalValue != comparand);
            }
            remove
            {
                EventHandler<VideoStreamingUpdateEventArgs> newEventHandler;
                EventHandler<VideoStreamingUpdateEventArgs> originalValue = this.video;
                EventHandler<VideoStreamingUpdateEventArgs> comparand;
                do
                {
                    comparand = originalValue;
                    // Removing a handler that is not subscribed leaves the list unchanged, and
                    // removing the last one leaves the field null, which the raise code checks
                    // for.
                    newEventHandler = (EventHandler<VideoStreamingUpdateEventArgs>)Delegate.Remove(comparand, value);
                    // Same retry rule as add: if a concurrent add or remove won the race, repeat
                    // against the newer list.
                    originalValue = Interlocked.CompareExchange(ref this.video, newEventHandler, comparand);
                } while (originalValue != comparand);
            }
        }

        /// <summary>
        /// Occurs when the ICameraFeatureVideo.VideoStreamingState changes value.
        /// </summary>
        public event EventHandler<StreamingStateChangedEventArgs> VideoStreamingStateChanged
        {
            add
            {
                EventHandler<StreamingStateChangedEventArgs> newEventHandler;
                EventHandler<StreamingStateChangedEventArgs> originalValue = this.videoStreamingStateChanged;
                EventHandler<StreamingStateChangedEventArgs> comparand;
                do
                {
                    comparand = originalValue;
                    // Mirrors the VideoUpdate accessor; combining with a null list yields just the
                    // new handler.
                    newEventHandler = (EventHandler<StreamingStateChangedEventArgs>)Delegate.Combine(comparand, value);
                    originalValue = Interlocked.CompareExchange(ref this.videoStreamingStateChanged, newEventHandler, comparand);
                } while (originalValue != comparand);
            }
            remove
            {
                EventHandler<StreamingStateChangedEventArgs> newEventHandler;
                EventHandler<StreamingStateChangedEventArgs> originalValue = this.videoStreamingStateChanged;
                EventHandler<StreamingStateChangedEventArgs> comparand;
                do
                {
                    comparand = originalValue;
                    newEventHandler = (EventHandler<StreamingStateChangedEventArgs>)Delegate.Remove(comparand, value);
                    // Retries until the removal is applied to the current list, so a racing
                    // subscribe is kept.
                    originalValue = Interlocked.CompareExchange(ref this.videoStreamingStateChanged, newEventHandler, comparand);
                } while (originalValue != comparand);
            }
        }

        /// <summary>
        /// Gets the video streaming state.
        /// @see TorvaDor.Interfaces.StreamingState
        /// </summary>
        /// 
        /// <value>
        /// The ICameraFeatureVideo.VideoStreamingState.
        /// </value>
        /// 
        /// <exception cref="T:TorvaDor.Interfaces.SsiException">
        /// Thrown when the streaming state can not be determined.
        /// </exception>
        /// 
        public StreamingState VideoStreamingState
        {
            get
            { return streamingState; }
            protected set
            {
                // Setting the same state again is a no-op, so listeners see one event per real
                // transition.
                if (value == streamingState)
                { return; }
                // The field is assigned before raising, so handlers that read VideoStreamingState
                // see the new value.
                streamingState = value;
                EventHandler<StreamingStateChangedEventArgs> handler = videoStreamingStateChanged;
                if (handler != null)
                { handler(this, new StreamingStateChangedEventArgs(streamingState)); }
            }
        }

        /// <summary>
        /// Begins an asynchronous operation to start video.
        /// @see TorvaDor.Interfaces.Vision.Camera.ICameraFeatureVideo.StartVideo
        /// @see System.IAsyncResult
        /// @see System.AsyncCallback
        /// </summary>
        /// 
        /// <param name="videoCaptureParameters">
        /// Contains the values of parameters used to start a video.
        /// </param>
        /// 
        /// <param name="callback">
        /// An AsyncCallback delegate that references the method to be
        /// executed when the asynchronous operation completes.
        /// </param>
        /// 
        /// <param name="state">
        /// A user-defined object that qualifies or contains information
        /// about an asynchronous operation.
        /// </param>
        /// 
        /// <returns>
        /// An IAsyncResult that references the asynchronous operation.
        /// </returns>
        /// 
        /// <exception cref="T:TorvaDor.Interfaces.SsiException">
        /// Thrown when there is an error starting video.
        /// </exception>
        /// 
        public virtual IAsyncResult BeginStartVideo(IEnumerable<IVideoCaptureParameter> videoCaptureParameters, AsyncCallback callback, object state)
        {
            // Runs the subclass StartVideo through AsyncHelper; errors from StartVideo are
            // expected to surface when EndStartVideo is called.
            return AsyncHelper.BeginMethod(StartVideo, videoCaptureParameters, callback, state);
        }

        /// <summary>
        /// Called when a previously started asynchronous operation to start video completes.
        /// @see System.IAsyncResult
        /// @see System.AsyncCallback
        /// </summary>
        /// 
        /// <param name="asyncResult">
        /// An IAsyncResult from a BeginStartVideo operation.
        /// </param>
        /// 
        /// <exception cref="T:TorvaDor.Interfaces.SsiException">
        /// Thrown when there is an error starting video.
        /// </exception>
        /// 
        public virtual void EndStartVideo(IAsyncResult asyncResult)
        {
            // Must be given the IAsyncResult returned by BeginStartVideo for this instance.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Begins an asynchronous operation to stop video
        /// @see TorvaDor.Interfaces.Vision.Camera.ICameraFeatureVideo.StopVideo
        /// @see System.IAsyncResult
        /// @see System.AsyncCallback
        /// </summary>
        /// 
        /// <param name="callback">
        /// An AsyncCallback delegate that references the method to be
        /// executed when the asynchronous operation completes.
        /// </param>
        /// 
        /// <param name="state">
        /// A user-defined object that qualifies or contains information
        /// about an asynchronous operation.
        /// </param>
        /// 
        /// <returns>
        /// An IAsyncResult that references the asynchronous operation.
        /// </returns>
        /// 
        /// <exception cref="T:TorvaDor.Interfaces.SsiException">
        /// Thrown when there is an error stopping video.
        /// </exception>
        /// 
        public virtual IAsyncResult BeginStopVideo(AsyncCallback callback, object state)
        {
            // StopVideo takes no arguments, so only the callback and state are passed along.
            return AsyncHelper.BeginMethod(StopVideo, callback, state);
        }

        /// <summary>
        /// Called when a previously started asynchronous operation to stop video completes.
        /// @see System.IAsyncResult
        /// @see System.AsyncCallback
        /// </summary>
        /// 
        /// <param name="asyncResult">
        /// An IAsyncResult from a BeginStopVideo operation.
        /// </param>
        /// 
        /// <exception cref="T:TorvaDor.Interfaces.SsiException">
        /// Thrown when there is an error stopping video.
        /// </exception>
        /// 
        public virtual void EndStopVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Begins an asynchronous operation to change video.
        /// @see TorvaDor.Interfaces.Vision.Camera.ICameraFeatureVideo.ChangeVideo
        /// @see System.IAsyncResult
        /// @see System.AsyncCallback
        /// </summary>
        /// 
        /// <param name="captureParameters">
        /// Contains the values of parameters used to start a video.
        /// </param>
        /// 
        /// <param name="callback">
        /// An AsyncCallback delegate that references the method to be
        /// executed when the asynchronous operation completes.
        /// </param>
        /// 
        /// <param name="state">
        /// A user-defined object that qualifies or contains information
        /// about an asynchronous operation.
        /// </param>
        /// 
        /// <returns>
        /// An IAsyncResult that references the asynchronous operation.
        /// </returns>
        /// 
        /// <exception cref="T:TorvaDor.Interfaces.SsiException">
        /// Thrown when there is an error changing video.
        /// </exception>
        /// 
        public virtual IAsyncResult BeginChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters, AsyncCallback callback, object state)
        {
            // Same pattern as BeginStartVideo, running the subclass ChangeVideo in the background.
            return AsyncHelper.BeginMethod(ChangeVideo, captureParameters, callback, state);
        }

        /// <summary>
        /// Called when a previously started asynchronous operation to change video completes.
        /// @see System.IAsyncResult
        /// @see System.AsyncCallback
        /// </summary>
        /// 
        /// <param name="asyncResult">
        /// An IAsyncResult from a BeginChangeVideo operation.
        /// </param>
        /// 
        /// <exception cref="T:TorvaDor.Interfaces.SsiException">
        /// Thrown when there is an error changing video.
        /// </exception>
        /// 
        public virtual void EndChangeVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// Gets the ICameraFeature.FeatureType.
        /// </summary>
        /// 
        /// <value>
        /// Enumerated type indicating the capability of the camera.
        /// </value>
        /// 
        public CameraFeatureType FeatureType
        {
            // Fixed value; every video feature built on this base reports itself as the Video
            // feature.
            get { return CameraFeatureType.Video; }
        }

        /// <summary>
        /// Starts a video with the given capture parameters.
        /// @see TorvaDor.Interfaces.Vision.Camera.ICameraFeatureVideo.StopVideo
        /// </summary>
        /// 
        /// <param name="captureParameters">
        /// Contains the value of parameters used to start a video.
        /// </param>
        ///
        /// <exception cref="T:TorvaDor.Interfaces.SsiException">
        /// Thrown when there is trouble starting video.
        /// </exception>
        /// 
        public abstract void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters);

        /// <summary>
        /// Stops a currently-running video.
        /// @see TorvaDor.Interfaces.Vision.Camera.ICameraFeatureVideo.StartVideo
        /// </summary>
        /// 
        /// <exception cref="T:TorvaDor.Interfaces.SsiException">
        /// Thrown when there is trouble stopping video.
        /// </exception>
        /// 
        public abstract void StopVideo();

        /// <summary>
        /// Changes a currently running video.
        /// </summary>
        /// 
        /// <param name="captureParameters">
        /// Contains the values of parameters used to start a video.
        /// </param>
        /// 
        /// <exception cref="T:TorvaDor.Interfaces.SsiException">
        /// Thrown when there is trouble changing video.
        /// </exception>
        /// 
        public abstract void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters);

        /// <summary>
        /// Determines whether the specified capture parameter is supported.
        /// </summary>
        /// 
        /// <param name="captureParameterType">
        /// The capture parameter type.
        /// </param>
        /// 
        /// <returns>
        /// True if the specified capture parameter is supported, false if not.
        /// </returns>
        /// 
        public abstract bool IsSupported(CaptureParameterType captureParameterType);

        /// <summary>
        /// Identifies the type of CaptureParameter it will return.
        /// </summary>
        /// 
        /// <param name="type">
        /// The capture parameter to create.
        /// </param>
        /// 
        /// <returns>
        /// The requested ICaptureParameter, or null if the requested type does not exist.
        /// </returns>
        /// 
        public abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);

        /// <summary>
        /// Lists the supported capture parameter types.
        /// </summary>
        /// 
        /// <returns>
        /// The supported capture parameter types.
        /// </returns>
        /// 
        public abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();
        #endregion

        /// <summary>
        /// Raises the ICameraFeatureVideo.VideoUpdate event.
        /// </summary>
        /// <param name="eventArgs">  eventArgs Arguments for the event.</param>
        protected void OnVideoUpdate(VideoStreamingUpdateEventArgs eventArgs)
        {
            // Handlers run synchronously on whichever thread the subclass calls this from; an
            // exception in a handler propagates to that caller.
            EventHandler<VideoStreamingUpdateEventArgs> handler = video;
            if (handler != null)
            { handler(this, eventArgs); }
        }
    }
}
