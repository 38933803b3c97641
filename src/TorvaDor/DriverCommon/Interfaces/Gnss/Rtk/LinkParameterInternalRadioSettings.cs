/*
 * Internal radio link settings that need no serial parameters, unlike the external radio. Channel
 * scanning just calls the delegate given at construction and returns its channels, either directly
 * or through the inherited Begin/End methods.
 */
using TorvaDor.Interfaces.Gnss.Rtk;
using System;
using System.Collections.Generic;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public class LinkParameterInternalRadioSettings : LinkParameterRadioSettings, ILinkParameterInternalRadioSettings, ILinkParameterRadioSettings, ILinkParameter
    {
        private readonly Func<IEnumerable<IRadioChannel>> _radioScanDelegate;

        public LinkParameterInternalRadioSettings(Func<IEnumerable<IRadioChannel>> radioScanDelegate) => this._radioScanDelegate = radioScanDelegate;

        public override LinkParameterType Type => LinkParameterType.InternalRadio;

        public override IEnumerable<IRadioChannel> ScanForChannels() => _radioScanDelegate();
    }
}
