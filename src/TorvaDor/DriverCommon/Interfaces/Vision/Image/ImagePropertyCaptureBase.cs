/*
 * Keeps a timestamped list of imaging properties for one capture and looks them up by property
 * type; derived captures may add or remove entries.
 */
namespace TorvaDor.DriverCommon.Interfaces.Vision.Image
{
	using TorvaDor.Interfaces.Vision.Image;
	using TorvaDor.Interfaces.Vision.Property;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	public abstract class ImagePropertyCaptureBase : IImagePropertyCapture
    {
        private readonly List<IImagingProperty> cameraImageProperties = new List<IImagingProperty>();
        private long timeStamp;

        protected ImagePropertyCaptureBase(IEnumerable<IImagingProperty> cameraProperties)
        {
            // Ticks are 100 ns, so dividing by 10,000 gives milliseconds: 25,000 ticks become 2.
            this.TimeStamp = DateTime.UtcNow.Ticks/10000;
            // OfType skips null entries.
            this.cameraImageProperties.AddRange(cameraProperties.OfType<IImagingProperty>());
        }

        protected void AddProperty(IImagingProperty cameraImageProperty)
        {
            // No duplicate check: a second property of a type already present makes GetProperty
            // throw, though HasProperty still returns true.
            this.cameraImageProperties.Add(cameraImageProperty);
        }

        protected void RemoveProperty(IImagingProperty cameraImageProperty)
        {
            this.cameraImageProperties.Remove(cameraImageProperty);
        }

        #region IImagePropertyCapture

        public long TimeStamp
        {
            get { return this.timeStamp; }
            private set { this.timeStamp = value; }
        }

        public bool HasProperty(ImagingPropertyType type)
        {
            // The object casts force reference comparison, so only the very same type instance
            // matches.
            return this.cameraImageProperties.Any(_ => (object)_.ImagingPropertyType == (object)type);
        }

        public bool HasProperty<TCameraImageProperty>(ImagingPropertyType<TCameraImageProperty> type)
            where TCameraImageProperty : IImagingProperty
        {
            return this.cameraImageProperties.Any(_ => (object)_.ImagingPropertyType == (object)type);
        }

        public IImagingProperty GetProperty(ImagingPropertyType type)
        {
            // Null when nothing matches; SingleOrDefault throws if several do.
            return this.cameraImageProperties.SingleOrDefault(_ => (object)_.ImagingPropertyType == (object)type);
        }

        public TCameraImageProperty GetProperty<TCameraImageProperty>(ImagingPropertyType<TCameraImageProperty> type)
            where TCameraImageProperty : class, IImagingProperty
        {
            // The as cast also yields null when the match is not of the requested class.
            return this.cameraImageProperties.SingleOrDefault(_ => (object)_.ImagingPropertyType == (object)type) as TCameraImageProperty;
        }

        #endregion

        #region ICapture

        public virtual CaptureType CaptureType => CaptureType.ImageProperty;

        #endregion
    }
}
