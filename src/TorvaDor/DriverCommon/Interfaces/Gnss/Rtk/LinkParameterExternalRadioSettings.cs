/*
 * Settings for a radio attached through a serial port: port, baud rate, data bits, stop bits and
 * parity, plus the channel inherited from LinkParameterRadioSettings. Channel scanning is handed
 * to a delegate given at construction, which receives the current serial settings. The base
 * class's Begin/End scan methods go through the same path.
 */
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Gnss.Rtk;
using System;
using System.Collections.Generic;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class LinkParameterExternalRadioSettings : LinkParameterRadioSettings, ILinkParameterExternalRadioSettings, ILinkParameterRadioSettings, ILinkParameter
    {
        private readonly Func<int, int, int, int, Parity, IEnumerable<IRadioChannel>> _radioScanDelegate;
        private int _port;
        private int _baudRate;
        private int _dataBits;
        private int _stopBits;
        private Parity _parity;

        public override LinkParameterType Type => LinkParameterType.ExternalRadio;

        public virtual int Port
        {
            get
            {
                return this._port;
            }
            set => this._port = value;
        }

        public virtual int BaudRate
        {
            get
            {
                return this._baudRate;
            }
            set => this._baudRate = value;
        }

        public virtual int DataBits
        {
            get
            {
                return this._dataBits;
            }
            set => this._dataBits = value;
        }

        public virtual int StopBits
        {
            get
            {
                return this._stopBits;
            }
            set => this._stopBits = value;
        }

        public virtual Parity Parity
        {
            get
            {
                return this._parity;
            }
            set => this._parity = value;
        }

        public LinkParameterExternalRadioSettings(
          Func<int, int, int, int, Parity, IEnumerable<IRadioChannel>> radioScanDelegate)
        {
            // Port starts at 1. Baud rate, data bits and stop bits start at 0, and parity at its
            // enum default, until they are set.
            this._port = 1;
            this._radioScanDelegate = radioScanDelegate;
        }

        /// <summary>
        /// Reads the properties at call time through their virtual getters, so the delegate sees
        /// values set just before the scan and any overrides in a subclass.
        /// </summary>
        public override IEnumerable<IRadioChannel> ScanForChannels() => _radioScanDelegate(Port, BaudRate, DataBits, StopBits, Parity);
    }
}
