/*
 * Settings for a correction link through the controller's modem: a port number that the
 * constructor sets to 1, and a PIN that stays null until set.
 */
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class LinkParameterControllerModemSettings : ILinkParameterControllerModemSettings
    {
        public LinkParameterControllerModemSettings()
        {
            Port = 1;
        }

        public TorvaDor.Interfaces.Gnss.Rtk.LinkParameterType Type
        {
            get => TorvaDor.Interfaces.Gnss.Rtk.LinkParameterType.ControllerModem;
        }

        public int Port { get; set; }

        public string Pin { get; set; }
    }
}
