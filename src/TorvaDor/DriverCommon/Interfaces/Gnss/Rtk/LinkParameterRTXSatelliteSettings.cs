/*
 * Marks an RTX satellite correction link; it carries nothing but its link type, RTXSatellite.
 */
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class LinkParameterRTXSatelliteSettings : ILinkParameterRTXSatelliteSettings
    {
        public TorvaDor.Interfaces.Gnss.Rtk.LinkParameterType Type
        {
            get => TorvaDor.Interfaces.Gnss.Rtk.LinkParameterType.RTXSatellite;
        }
    }
}
