namespace CaptureParameters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Vision.Wrapper;
    using TorvaDor.Interfaces.Vision.CaptureParameter;
    using TorvaDor.Interfaces.Vision.Camera;
    using TorvaDor.Interfaces.Vision.Image;
    using ICaptureProxy = TorvaDor.DriverProxy.Vision.Wrapper.ICaptureProxy;

    /// <summary>
    /// Camera sub feature used to trigger image capture. A connection must exist between this object and a
    /// sensor before a capture can be successfully triggered.
    /// </summary>
    internal class ImageCameraFeature : CameraFeatureAdapter, ICameraFeatureImage
    {
        /// <summary>
        /// The proxy is kept in its own typed field because the base class receives it only through
        /// its base type, and the capture calls below need the image-specific members.
        /// </summary>
        private readonly ICameraFeatureImageProxy proxy;

        /// <summary>
        /// <see cref="List{IImageCaptureParameter}"/> used to hold the parameter retrieved by 
        /// <see cref="ICameraFeatureImage.CaptureImage(IEnumerable{IImageCaptureParameter})"/> method.
        /// </summary>
        private IEnumerable<IImageCaptureParameter> parameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="ImageCameraFeature"/> class.
        /// </summary>
        /// <param name="proxy">The proxy object being extended.</param>
        public ImageCameraFeature(ICameraFeatureImageProxy proxy)
            : base(CameraFeatureType.Image, proxy)
        {
            // The same proxy instance is passed to the base constructor, so this field and the
            // base view always refer to one object.
            this.proxy = proxy;
        }

        /// <summary>
        /// Triggers a system capture.
        /// </summary>
        /// <returns>The captures object result from capture.</returns>
        public ICapture CaptureImage()
        {
            return WrapCapture(this.proxy.captureImage());
        }

        /// <summary>
        /// Triggers a system capture with the defined <paramref name="captureParameters"/>.
        /// </summary>
        /// <param name="captureParameters">The capture parameters.
        /// This object can either be individual objects or a single array of objects.
        /// </param>
        /// <returns>The captures object result from capture.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// The method was called with a null <paramref name="captureParameters"/>.
        /// </exception>
        /// <exception cref="System.ArgumentException">
        /// The method was called with a non valid object.
        /// </exception>
        public ICapture CaptureImage(IEnumerable<IImageCaptureParameter> captureParameters)
        {
            // The null check runs before anything is stored, so a rejected call leaves the
            // previously recorded parameters untouched.
            if (captureParameters == null)
            {
                throw new ArgumentNullException(nameof(captureParameters));
            }

            // The enumerable is stored as given, not copied, so a lazily evaluated sequence is
            // enumerated again by the conversion that follows.
            this.parameters = captureParameters;
            return WrapCapture(this.proxy.captureImage(CameraAdapter.ToProxyVector(this.parameters)));
        }

        /// <summary>
        /// Maps a given CaptureProxy object into a proxy ICapture object using the capture types active.
        /// </summary>
        /// <param name="captureProxy">A reference to the capture object to convert.</param>
        /// <returns>A reference to the capture object.</returns>
        internal static ICapture WrapCapture(ICaptureProxy captureProxy)
        {
            // Only captures reporting the image type are wrapped; any other capture type yields
            // null, which both CaptureImage overloads and the panorama image event pass on to
            // their callers.
            if (captureProxy.getCaptureType() == CaptureTypeProxy.CT_Image)
            {
                // The capture is cloned before wrapping, so the returned object does not share the
                // proxy instance that was passed in.
                return new ImageCapture(captureProxy.clone());
            }

            return null;
        }

        /// <summary>
        /// Starts executing the method <see cref="CaptureImage()"/> asynchronously.
        /// </summary>
        /// <param name="callback">An optional callback method to be called when the method
        /// completes.</param>
        /// <param name="state">A user-defined state object to be passed to the callback method.
        /// </param>
        /// <returns>An <see cref="IAsyncResult"/> instance representing the state of the method.
        /// Which should be used as the parameter to <see cref="EndCaptureImage"/>to determine
        /// the result of the method.</returns>
        public IAsyncResult BeginCaptureImage(AsyncCallback callback, object state)
        {
            // The capture runs through AsyncHelper, and its result or exception is read back with
            // EndCaptureImage.
            return AsyncHelper.BeginMethod(CaptureImage, callback, state);
        }

        /// <summary>
        /// Starts executing the method <see cref="CaptureImage(IEnumerable{IImageCaptureParameter})"/>
        /// asynchronously.
        /// </summary>
        /// <param name="captureParameters">The capture parameters.
        /// This object can either be individual objects or a single array of objects.
        /// </param>
        /// <param name="callback">An optional callback method to be called when the method
        /// completes.</param>
        /// <param name="state">A user-defined state object to be passed to the callback method.
        /// </param>
        /// <returns>An <see cref="IAsyncResult"/> instance representing the state of the method.
        /// Which should be used as the parameter to <see cref="EndCaptureImage"/>to determine
        /// the result of the method.</returns>
        /// <exception cref="ArgumentNullException">
        /// The method was called with a null <paramref name="captureParameters"/>.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// The method was called with not valid caputre parameters.
        /// </exception>
        public IAsyncResult BeginCaptureImage(IEnumerable<IImageCaptureParameter> captureParameters, AsyncCallback callback, object state)
        {
            // A lambda is used because the method group is overloaded; the parameters are captured
            // here, so the null check runs only when the asynchronous call executes, not when it
            // is begun.
            return AsyncHelper.BeginMethod(() => this.CaptureImage(captureParameters), callback, state);
        }

        /// <summary>
        /// Wait for the pending asynchronous method to complete.
        /// </summary>
        /// <param name="asyncResult">The reference to the pending asynchronous request to finish.</param>
        /// <returns>The <see cref="ICapture"/> result of the method.</returns>
        public ICapture EndCaptureImage(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<ICapture>(asyncResult);
        }
    }
}
