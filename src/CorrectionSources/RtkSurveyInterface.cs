namespace CorrectionSources
{
    using System;
    using System.Collections.Generic;
    using TorvaDor;
    using TorvaDor.Connection;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverCommon.Interfaces.Gnss.Rtk;
    using TorvaDor.DriverProxy.Common.Bridge;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.DriverProxy.Gnss.Bridge;
    using TorvaDor.DriverProxy.Gnss.Windows.Bridge;
    using TorvaDor.DriverProxy.Gnss.Wrapper;
    using TorvaDor.Interfaces;
    using TorvaDor.Interfaces.Gnss.Rtk;

    /// <summary>
    /// RTK survey through the driver: creates the link parameters, correction data sources and RTK
    /// features as adapters over the driver's objects, and starts and ends the survey.
    /// </summary>
    internal class RtkSurveyInterface : SsiRtkBase
    {
        private readonly ProxyGnssSensor sensor;

        private readonly ISsiRtkSurveyProxy rtkSurveyProxy;

        private SurveySettings surveySettings;

        public RtkSurveyInterface(ProxyGnssSensor proxySensor, ISsiInterfaceProxy interfaceProxy)
        {
            this.sensor = proxySensor;
            this.rtkSurveyProxy = ISsiRtkSurveyProxy.getSsiRtkSurvey(interfaceProxy);
        }

        public override SurveySettings SurveySettings
        {
            get { return this.surveySettings; }
        }

        public override IEnumerable<LinkParameterType> ListSupportedLinkParameterTypes()
        {
            this.CheckConnected();
            var types = new List<LinkParameterType>();
            foreach (LinkParameterTypeProxy current in this.rtkSurveyProxy.listSupportedLinkParameterTypes())
            {
                types.Add(LinkParameterTypeMap.Map.MapValueToKey(current));
            }
            return types;
        }

        public override IEnumerable<CorrectionDataSourceType> ListSupportedCorrectionDataSourceTypes(LinkParameterType linkParameterType)
        {
            this.CheckConnected();
            var types = new List<CorrectionDataSourceType>();
            foreach (CorrectionDataSourceTypeProxy current in this.rtkSurveyProxy.listSupportedCorrectionDataSourceTypes(LinkParameterTypeMap.Map.MapKeyToValue(linkParameterType)))
            {
                types.Add(CorrectionDataSourceTypeMap.Map.MapValueToKey(current));
            }
            return types;
        }

        public override IEnumerable<RtkFeatureType> ListSupportedRtkFeatureTypes(CorrectionDataSourceType correctionDataSourceType)
        {
            this.CheckConnected();
            var types = new List<RtkFeatureType>();
            foreach (RTKFeatureTypeProxy current in this.rtkSurveyProxy.listSupportedRTKFeatureTypes(CorrectionDataSourceTypeMap.Map.MapKeyToValue(correctionDataSourceType)))
            {
                types.Add(RtkFeatureTypeMap.Map.MapValueToKey(current));
            }
            return types;
        }

        public override ILinkParameter CreateLinkParameter(LinkParameterType linkParameterType)
        {
            this.CheckConnected();
            ILinkParameterProxy linkParameterProxy = this.rtkSurveyProxy.createLinkParameter(LinkParameterTypeMap.Map.MapKeyToValue(linkParameterType));
            switch (linkParameterType)
            {
                case LinkParameterType.InternalRadio:
                    return new RadioSettingsBridge(linkParameterProxy, () => ScanInternalRadio(linkParameterProxy));
                case LinkParameterType.ExternalRadio:
                    return new ExternalRadioSettingsBridge(linkParameterProxy, (port, baudRate, dataBits, stopBits, parity) => ScanExternalRadio(linkParameterProxy, port, baudRate, dataBits, stopBits, parity));
                case LinkParameterType.InternalModem:
                    return new ModemSettingsBridge(linkParameterProxy);
                case LinkParameterType.InternalInternet:
                    return new InternetSettingsBridge(linkParameterProxy);
                case LinkParameterType.InternalBluetooth:
                    return new InternalBluetoothSettingsHolder(linkParameterProxy);
                case LinkParameterType.BluetoothModem:
                    return new BluetoothModemSettingsHolder(linkParameterProxy);
                case LinkParameterType.ExternalCorrectionData:
                    return new ExternalCorrectionDataHolder(linkParameterProxy);
                case LinkParameterType.Satellite:
                    return new SatelliteSettingsBridge(linkParameterProxy);
                case LinkParameterType.RTXSatellite:
                    return new RtxSatelliteSettingsBridge(linkParameterProxy);
                default:
                    throw new ArgumentException("Unsupported link parameter type", "linkParameterType");
            }
        }

        public override ICorrectionDataSource CreateCorrectionDataSource(CorrectionDataSourceType correctionDataSourceType)
        {
            this.CheckConnected();
            ICorrectionDataSourceProxy correctionDataSourceProxy = this.rtkSurveyProxy.createCorrectionDataSource(CorrectionDataSourceTypeMap.Map.MapKeyToValue(correctionDataSourceType));
            switch (correctionDataSourceType)
            {
                case CorrectionDataSourceType.NTRIP:
                case CorrectionDataSourceType.NTRIP_VRS_Position:
                    return new NtripCorrectionDataSource(this.sensor, correctionDataSourceProxy);
                case CorrectionDataSourceType.GSMInternal:
                    return new GsmCorrectionDataSource(this.sensor, correctionDataSourceProxy);
                case CorrectionDataSourceType.GSMExternal:
                    return new GsmCorrectionSource(this.sensor, correctionDataSourceProxy);
                case CorrectionDataSourceType.ExternalRTK:
                    return new ExternalCorrectionSource(correctionDataSourceProxy);
                case CorrectionDataSourceType.PPPService:
                    return new PppServiceSettings(correctionDataSourceProxy);
                case CorrectionDataSourceType.BrimetoHub:
                    return new BrimetoHubCorrectionSource(this.sensor, correctionDataSourceProxy);
                case CorrectionDataSourceType.RtxViaIp:
                    return new RtxViaIpCorrectionSource(this.sensor, correctionDataSourceProxy);
                case CorrectionDataSourceType.RtxViaSatellite:
                    return new RtxViaSatelliteCorrectionSource(correctionDataSourceProxy);
                default:
                    throw new ArgumentException("Unsupported correction data source type", "correctionDataSourceType");
            }
        }

        public override IRtkFeature CreateRtkFeature(RtkFeatureType rtkFeatureType)
        {
            this.CheckConnected();
            IRTKFeatureProxy rtkFeatureProxy = this.rtkSurveyProxy.createRTKFeature(RtkFeatureTypeMap.Map.MapKeyToValue(rtkFeatureType));
            switch (rtkFeatureType)
            {
                case RtkFeatureType.PPP:
                    return new PppFeatureBridge(rtkFeatureProxy);
                case RtkFeatureType.UserIdentification:
                    return new UserIdFeatureBridge(rtkFeatureProxy);
                case RtkFeatureType.XFill:
                    return new XFillFeatureBridge(rtkFeatureProxy);
                default:
                    throw new ArgumentException("Unsupported RTK feature type", "rtkFeatureType");
            }
        }

        public override bool IsDatumTransformationSupported()
        {
            return this.TransformationFactory != null;
        }

        public override IDatumTransformationTimeDependent CreateDatumTransformation(bool useLocalSettings)
        {
            return this.CreateDatumTransformationInternal(useLocalSettings, this.TransformationFactory);
        }

        public override bool IsVerticalAdjustmentSupported()
        {
            return this.TransformationFactory != null;
        }

        public override IVerticalAdjustment CreateVerticalAdjustment(bool useLocalSettings)
        {
            return this.CreateVerticalAdjustmentInternal(ref useLocalSettings, this.TransformationFactory);
        }

        public override void StartSurvey(SurveySettings settings)
        {
            this.CheckConnected();
            // Only correction data sources made by CreateCorrectionDataSource carry the driver
            // object to survey with.
            var correctionDataSource = settings.CorrectionDataSource as IProxyObjectHolder<ICorrectionDataSourceProxy>;
            if (correctionDataSource == null)
            {
                throw new ArgumentException("Unknown correction data source", "settings");
            }
            this.rtkSurveyProxy.startSurvey(correctionDataSource.ProxyObject);
            this.surveySettings = settings;
        }

        public override void CancelStartSurvey()
        {
            this.CheckConnected();
            this.rtkSurveyProxy.cancelStartSurvey();
        }

        public override void EndSurvey()
        {
            this.CheckConnected();
            this.rtkSurveyProxy.endSurvey();
            this.surveySettings = null;
        }

        public override void DisconnectCorrectionSource(LinkParameterType linkParameterType)
        {
            this.CheckConnected();
            this.rtkSurveyProxy.disconnectCorrectionSource(LinkParameterTypeMap.Map.MapKeyToValue(linkParameterType));
        }

        /// <summary>
        /// The transformation factory of the driver that made the sensor, if it offers one.
        /// </summary>
        private TorvaDor.DriverCommon.Core.ITransformationFactory TransformationFactory
        {
            get
            {
                var driver = this.sensor.Driver as ProxyGnssDriver;
                return driver == null ? null : driver.TransformationFactory;
            }
        }

        private static IEnumerable<IRadioChannel> ScanInternalRadio(ILinkParameterProxy linkParameterProxy)
        {
            return ToRadioChannels(ILinkParameterProxy.getLinkParameterInternalRadioSettings(linkParameterProxy).scanForChannels());
        }

        private static IEnumerable<IRadioChannel> ScanExternalRadio(ILinkParameterProxy linkParameterProxy, int port, int baudRate, int dataBits, int stopBits, Parity parity)
        {
            return ToRadioChannels(ILinkParameterProxy.getLinkParameterExternalRadioSettings(linkParameterProxy).scanForChannels(port, baudRate, dataBits, stopBits, MappingTable<ParityMap, Parity, ParityProxy>.Map.MapKeyToValue(parity)));
        }

        private static IEnumerable<IRadioChannel> ToRadioChannels(RadioChannelVector channelVector)
        {
            var channels = new List<IRadioChannel>();
            foreach (RadioChannelProxy channel in channelVector)
            {
                channels.Add(new RadioChannel(channel.getId(), channel.getFrequency(), channel.isInUse()));
            }
            return channels;
        }

        private void CheckConnected()
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
        }

        private class LinkParameterTypeMap : MappingTable<LinkParameterTypeMap, LinkParameterType, LinkParameterTypeProxy>
        {
            protected override void Fill()
            {
                this.Add(LinkParameterType.InternalRadio, LinkParameterTypeProxy.LinkParameterType_InternalRadio);
                this.Add(LinkParameterType.ExternalRadio, LinkParameterTypeProxy.LinkParameterType_ExternalRadio);
                this.Add(LinkParameterType.InternalModem, LinkParameterTypeProxy.LinkParameterType_InternalModem);
                this.Add(LinkParameterType.InternalInternet, LinkParameterTypeProxy.LinkParameterType_InternalInternet);
                this.Add(LinkParameterType.InternalBluetooth, LinkParameterTypeProxy.LinkParameterType_InternalBluetooth);
                this.Add(LinkParameterType.BluetoothModem, LinkParameterTypeProxy.LinkParameterType_BluetoothModem);
                this.Add(LinkParameterType.ControllerModem, LinkParameterTypeProxy.LinkParameterType_ControllerModem);
                this.Add(LinkParameterType.ControllerInternet, LinkParameterTypeProxy.LinkParameterType_ControllerInternet);
                this.Add(LinkParameterType.ExternalCorrectionData, LinkParameterTypeProxy.LinkParameterType_ExternalCorrectionData);
                this.Add(LinkParameterType.Satellite, LinkParameterTypeProxy.LinkParameterType_Satellite);
                this.Add(LinkParameterType.RTXSatellite, LinkParameterTypeProxy.LinkParameterType_RTXSatellite);
            }
        }

        private class CorrectionDataSourceTypeMap : MappingTable<CorrectionDataSourceTypeMap, CorrectionDataSourceType, CorrectionDataSourceTypeProxy>
        {
            protected override void Fill()
            {
                this.Add(CorrectionDataSourceType.NTRIP, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_NTRIP);
                this.Add(CorrectionDataSourceType.GSMInternal, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_GSMInternal);
                this.Add(CorrectionDataSourceType.GSMExternal, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_GSM);
                this.Add(CorrectionDataSourceType.RadioRover, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_RadioRover);
                this.Add(CorrectionDataSourceType.RadioBase, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_RadioBase);
                this.Add(CorrectionDataSourceType.BluetoothRover, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_BluetoothRover);
                this.Add(CorrectionDataSourceType.BluetoothBase, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_BluetoothBase);
                this.Add(CorrectionDataSourceType.RtxViaSatellite, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_RTXViaSatellite);
                this.Add(CorrectionDataSourceType.NTRIP_VRS_Position, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_NTRIPWithVRSPosition);
                this.Add(CorrectionDataSourceType.DirectIP, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_DirectIP);
                this.Add(CorrectionDataSourceType.DirectIPBase, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_DirectIPBase);
                this.Add(CorrectionDataSourceType.RtxViaIp, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_RTXViaIP);
                this.Add(CorrectionDataSourceType.BrimetoHub, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_BrimetoHub);
                this.Add(CorrectionDataSourceType.PPPService, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_PPP_Service);
                this.Add(CorrectionDataSourceType.ExternalRTK, CorrectionDataSourceTypeProxy.CorrectionDataSourceType_ExternalCorrectionData);
            }
        }

        private class RtkFeatureTypeMap : MappingTable<RtkFeatureTypeMap, RtkFeatureType, RTKFeatureTypeProxy>
        {
            protected override void Fill()
            {
                this.Add(RtkFeatureType.PPP, RTKFeatureTypeProxy.RTKFeatureType_PPP);
                this.Add(RtkFeatureType.UserIdentification, RTKFeatureTypeProxy.RTKFeatureType_UserIdentification);
                this.Add(RtkFeatureType.XFill, RTKFeatureTypeProxy.RTKFeatureType_XFill);
            }
        }
    }
}
