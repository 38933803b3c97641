/*
 * Provides the shared capture logic for a camera's image feature: the public synchronous and
 * asynchronous CaptureImage calls all lead into the two abstract CaptureImageInternal methods that
 * a concrete driver implements. A single busy flag rejects a capture started while another is in
 * progress, and a finally block clears it whether the driver returns or throws. The Begin methods
 * hand the synchronous CaptureImage to AsyncHelper, so the same busy check applies to them.
 * EndCaptureImage retrieves the result through the same helper.
 */
namespace TorvaDor.DriverCommon.Interfaces.Vision.Image
{
	using TorvaDor.Interfaces.Vision.Camera;
	using TorvaDor.Interfaces.Vision.CaptureParameter;
	using TorvaDor.Interfaces.Vision.Image;
	using System;
	using System.Collections.Generic;
	using TorvaDor;

    public abstract class CameraFeatureImageBase : ICameraFeatureImage
    {
        /// <summary>
        /// True only while a CaptureImage call is inside CaptureImageInternal; both overloads share
        /// it, so either overload blocks the other.
        /// </summary>
        private bool isCapturing;

        #region ICameraFeature

        public CameraFeatureType FeatureType => CameraFeatureType.Image;

        public abstract bool IsSupported(CaptureParameterType captureParameterType);
        public abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);
        public abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();

        #endregion

        #region ICameraFeatureImage

        public ICapture CaptureImage()
        {
            if (this.isCapturing)
                throw new SensorBusyException("Capture image already running");

            try
            {
                this.isCapturing = true;
                return this.CaptureImageInternal();
            }
            finally
            {
                // Runs even when the driver throws, so a failed capture does not leave the feature
                // marked busy for good.
                this.isCapturing = false;
            }            
        }

        public ICapture CaptureImage(IEnumerable<IImageCaptureParameter> captureParameters)
        {
            if (this.isCapturing)
                throw new SensorBusyException("Capture image already running");

            try
            {
                this.isCapturing = true;
                return this.CaptureImageInternal(captureParameters);
            }
            finally
            {
                this.isCapturing = false;
            }
        }

        public virtual IAsyncResult BeginCaptureImage(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(this.CaptureImage, callback, state);
        }

        public virtual IAsyncResult BeginCaptureImage(IEnumerable<IImageCaptureParameter> captureParameters,
            AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(this.CaptureImage, captureParameters, callback, state);
        }

        public virtual ICapture EndCaptureImage(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<ICapture>(asyncResult);
        }

        #endregion

        protected abstract ICapture CaptureImageInternal(IEnumerable<IImageCaptureParameter> captureParameters);
        protected abstract ICapture CaptureImageInternal();
    }
}
