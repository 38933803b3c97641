/*
 * Shared base for radio links that stores the selected channel id and turns the subclass's
 * synchronous ScanForChannels into a Begin/End pair through AsyncHelper. Each subclass only
 * supplies the link type and the scan itself.
 */
using TorvaDor.Interfaces.Gnss.Rtk;
using System;
using System.Collections.Generic;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    public abstract class LinkParameterRadioSettings : ILinkParameterRadioSettings, ILinkParameter
    {
        /// <summary>
        /// Starts at 0 and is not checked against the channels a scan returns.
        /// </summary>
        private int _channelId;

        public abstract LinkParameterType Type { get; }

        public abstract IEnumerable<IRadioChannel> ScanForChannels();

        public virtual int ChannelId
        {
            get => this._channelId;
            set => this._channelId = value;
        }

        public IAsyncResult BeginScanForChannels(AsyncCallback asyncCallback) => BeginScanForChannels(asyncCallback, null);

        public IAsyncResult BeginScanForChannels(AsyncCallback asyncCallback, object state)
        {
            return AsyncHelper.BeginMethod<IEnumerable<IRadioChannel>>(new Func<IEnumerable<IRadioChannel>>(ScanForChannels), asyncCallback, state);
        }

        public IEnumerable<IRadioChannel> EndScanForChannels(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<IEnumerable<IRadioChannel>>(asyncResult);
        }
    }
}
