/*
 * Marks a satellite correction link; it has no settings beyond its link type, Satellite.
 */
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class LinkParameterSatelliteSettings : ILinkParameterSatelliteSettings
    {
        public TorvaDor.Interfaces.Gnss.Rtk.LinkParameterType Type
        {
            get => TorvaDor.Interfaces.Gnss.Rtk.LinkParameterType.Satellite;
        }
    }
}
