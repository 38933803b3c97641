/*
 * Provides the shared base for panoramic camera features. Derived classes supply capture-parameter
 * support and the planning, estimating, starting and stopping of a panorama, while this base holds
 * the panorama state, three events and asynchronous wrappers. Subscriptions to the events are
 * added and removed with lock-free compare-and-swap loops, so subscribers may attach or detach
 * from any thread. Derived classes report progress through the protected fire methods and by
 * setting State, which raises PanoramaStateChanged only when the value actually changes. The
 * Begin/End pairs pass the abstract StartPanorama and StopPanorama to AsyncHelper.
 */
namespace TorvaDor.DriverCommon.Interfaces.Vision.Panorama
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using global::TorvaDor.Interfaces.Vision.Camera;
    using global::TorvaDor.Interfaces.Vision.CaptureParameter;
    using global::TorvaDor.Interfaces.Vision.Panorama;

    public abstract class CameraFeaturePanoramaBase : ICameraFeaturePanorama
    {
        #region fields

        /// <summary>
        /// Backing value for State; write it only through the State setter so that changes raise
        /// PanoramaStateChanged.
        /// </summary>
        private PanoramaState fState;

        /// <summary>
        /// Gets or sets any exception that occured during panorama planning or capture.
        /// </summary>
        protected Exception Exception;

        /// <summary>
        /// Backing delegates for the three events; each is null while it has no subscribers and is
        /// only ever replaced as a whole, never mutated in place.
        /// </summary>
        private EventHandler<PanoramaStateChangedEventArgs> panoramaStateChanged;
        private EventHandler<PanoramaUpdateEventArgs> panoramaImage;
        private EventHandler<PanoramaStatusUpdateEventArgs> panoramaStatusUpdate;

        #endregion

        #region IsSupported

        public abstract bool IsSupported(CaptureParameterType captureParameterType);

        #endregion

        #region CreateCaptureParameter

        public abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);

        #endregion

        #region ListSupportedCaptureParameterTypes

        public abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();

        #endregion

        #region FeatureType

        /// <summary>
        /// Fixed to Panoramic for every derived class; it cannot be overridden.
        /// </summary>
        public CameraFeatureType FeatureType
        {
            get { return CameraFeatureType.Panoramic; }
        }

        #endregion

        public event EventHandler<PanoramaStateChangedEventArgs> PanoramaStateChanged
        {
            add
            {
                // Compare-and-swap retry: the combined delegate is stored only if the field still
                // holds the value read at the start; if another thread changed it in between, the
                // loop rereads and tries again. Delegate.Combine with a null original simply
                // yields value.
                while (true)
                {
                    EventHandler<PanoramaStateChangedEventArgs> original = this.panoramaStateChanged;
                    EventHandler<PanoramaStateChangedEventArgs> combined = (EventHandler<PanoramaStateChangedEventArgs>)Delegate.Combine(original, value);
                    if (ReferenceEquals(original, Interlocked.CompareExchange(ref this.panoramaStateChanged, combined, original)))
                    {
                        break;
                    }
                }
            }

            remove
            {
                while (true)
                {
                    EventHandler<PanoramaStateChangedEventArgs> original = this.panoramaStateChanged;
                    // Delegate.Remove returns the original unchanged when value is not subscribed,
                    // and null once the last handler is removed, so the field returns to its
                    // no-subscriber state.
                    EventHandler<PanoramaStateChangedEventArgs> combined = (EventHandler<PanoramaStateChangedEventArgs>)Delegate.Remove(original, value);
                    if (ReferenceEquals(original, Interlocked.CompareExchange(ref this.panoramaStateChanged, combined, original)))
                    {
                        break;
                    }
                }
            }
        }

        public event EventHandler<PanoramaUpdateEventArgs> PanoramaImage
        {
            add
            {
                // Same compare-and-swap subscription pattern as PanoramaStateChanged, applied to
                // the image-update delegate.
                while (true)
                {
                    EventHandler<PanoramaUpdateEventArgs> original = this.panoramaImage;
                    EventHandler<PanoramaUpdateEventArgs> combined = (EventHandler<PanoramaUpdateEventArgs>)Delegate.Combine(original, value);
                    if (ReferenceEquals(original, Interlocked.CompareExchange(ref this.panoramaImage, combined, original)))
                    {
                        break;
                    }
                }
            }

            remove
            {
                while (true)
                {
                    EventHandler<PanoramaUpdateEventArgs> original = this.panoramaImage;
                    EventHandler<PanoramaUpdateEventArgs> combined = (EventHandler<PanoramaUpdateEventArgs>)Delegate.Remove(original, value);
                    if (ReferenceEquals(original, Interlocked.CompareExchange(ref this.panoramaImage, combined, original)))
                    {
                        break;
                    }
                }
            }
        }

        public event EventHandler<PanoramaStatusUpdateEventArgs> PanoramaStatusUpdate
        {
            add
            {
                // Same compare-and-swap subscription pattern, applied to the status-update
                // delegate.
                while (true)
                {
                    EventHandler<PanoramaStatusUpdateEventArgs> original = this.panoramaStatusUpdate;
                    EventHandler<PanoramaStatusUpdateEventArgs> combined = (EventHandler<PanoramaStatusUpdateEventArgs>)Delegate.Combine(original, value);
                    if (ReferenceEquals(original, Interlocked.CompareExchange(ref this.panoramaStatusUpdate, combined, original)))
                    {
                        break;
                    }
                }
            }

            remove
            {
                while (true)
                {
                    EventHandler<PanoramaStatusUpdateEventArgs> original = this.panoramaStatusUpdate;
                    EventHandler<PanoramaStatusUpdateEventArgs> combined = (EventHandler<PanoramaStatusUpdateEventArgs>)Delegate.Remove(original, value);
                    if (ReferenceEquals(original, Interlocked.CompareExchange(ref this.panoramaStatusUpdate, combined, original)))
                    {
                        break;
                    }
                }
            }
        }

        protected void FirePanoramaImageUpdate(PanoramaUpdateEventArgs args)
        {
            // Copying the field to a local first means a concurrent remove that sets the field to
            // null after the check cannot cause a null call; handlers run synchronously on the
            // caller's thread.
            EventHandler<PanoramaUpdateEventArgs> handler = this.panoramaImage;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        protected void FirePanoramaStatusUpdate(PanoramaStatusUpdateEventArgs args)
        {
            // Same local-copy pattern as FirePanoramaImageUpdate, so a concurrent unsubscribe
            // cannot null the handler between the check and the call.
            EventHandler<PanoramaStatusUpdateEventArgs> handler = this.panoramaStatusUpdate;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        protected void FirePanoramaCompleteEvent(TorvaDor.SsiException exception)
        {
            this.Exception = exception;
        }

        #region StartPanorama

        public abstract void StartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters);

        #endregion

        #region StopPanorama

        public abstract void StopPanorama();

        #endregion

        #region EstimatePanorama

        public abstract IPanoramaEstimate EstimatePanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters);

        #endregion

        #region State

        /// <summary>
        /// Virtual, so derived classes may override the getter and setter together.
        /// </summary>
        public virtual PanoramaState State
        {
            get { return this.fState; }

            protected set
            {
                // Assigning the current value again is a no-op, so setting Running twice in a row
                // raises the event only once.
                if (this.fState == value)
                {
                    return;
                }

                this.fState = value;

                // The field is updated before handlers run, so a handler that reads State sees the
                // new value; handlers run on the thread that set State.
                EventHandler<PanoramaStateChangedEventArgs> handler = this.panoramaStateChanged;
                if (handler != null)
                {
                    handler(this, new PanoramaStateChangedEventArgs(this.fState));
                }
            }
        }

        #endregion

        #region BeginStartPanorama

        /// <summary>
        /// Wraps the abstract StartPanorama so it is invoked through AsyncHelper.BeginMethod with
        /// captureParameters; the returned IAsyncResult must later be passed to EndStartPanorama.
        /// </summary>
        public virtual IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters,
            AsyncCallback callback, Object state)
        {
            return AsyncHelper.BeginMethod<IEnumerable<IPanoramicCaptureParameter>>(this.StartPanorama, captureParameters, callback, state);
        }

        /// <summary>
        /// Convenience overload that passes a null state object.
        /// </summary>
        public virtual IAsyncResult BeginStartPanorama(IEnumerable<IPanoramicCaptureParameter> captureParameters, 
            AsyncCallback callback)
        {
            return BeginStartPanorama(captureParameters, callback, null);
        }

        #endregion

        #region EndStartPanorama

        /// <summary>
        /// Completes a call begun by BeginStartPanorama by handing its IAsyncResult to
        /// AsyncHelper.EndMethod.
        /// </summary>
        public virtual void EndStartPanorama(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion

        #region BeginStopPanorama

        /// <summary>
        /// Wraps the parameterless StopPanorama the same way; pair it with EndStopPanorama.
        /// </summary>
        public virtual IAsyncResult BeginStopPanorama(AsyncCallback callback, Object state)
        {
            return AsyncHelper.BeginMethod(this.StopPanorama, callback, state);
        }

        public virtual IAsyncResult BeginStopPanorama(AsyncCallback callback)
        {
            return BeginStopPanorama(callback, null);
        }

        #endregion

        #region EndStopPanorama

        /// <summary>
        /// Completes a call begun by BeginStopPanorama by handing its IAsyncResult to
        /// AsyncHelper.EndMethod.
        /// </summary>
        public virtual void EndStopPanorama(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion
    }
}
