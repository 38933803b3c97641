/*
 * Describes the XFill RTK feature; it carries only its fixed feature type.
 */
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class RtkFeatureXFill : IRtkFeatureXFill
    {
        public TorvaDor.Interfaces.Gnss.Rtk.RtkFeatureType Type
        {
            get => TorvaDor.Interfaces.Gnss.Rtk.RtkFeatureType.XFill;
        }
    }
}
