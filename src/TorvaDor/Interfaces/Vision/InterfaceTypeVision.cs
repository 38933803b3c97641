/*
 * Declares the vision interface key. The constructor is protected, so only subclasses create
 * InterfaceTypeVision objects; the Vision field itself is a generic
 * TorvaDor.InterfaceType<ISsiVision> named "Vision" that identifies the ISsiVision interface.
 */
using TorvaDor.Interfaces.Vision;
using TorvaDor.Interfaces.Vision.Focus;
using TorvaDor.Interfaces.Vision.Image;
using TorvaDor.Interfaces.Vision.Panorama;
using TorvaDor.Interfaces.Vision.Calibration;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Property;
using TorvaDor.Interfaces.Vision.Video;

namespace TorvaDor.Interfaces.Vision
{
	public class InterfaceTypeVision : InterfaceType
	{
		protected InterfaceTypeVision(string name)
			: base (name)
		{
        }

        public static readonly TorvaDor.InterfaceType<ISsiVision> Vision = new TorvaDor.InterfaceType<ISsiVision>("Vision");
    }
}
