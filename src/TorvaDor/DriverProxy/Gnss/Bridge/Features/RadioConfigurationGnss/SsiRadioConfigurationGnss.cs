namespace TorvaDor.DriverProxy.Gnss.Bridge.Features.RadioConfigurationGnss
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TorvaDor.Connection;
    using TorvaDor.DriverCommon;
    using TorvaDor.DriverCommon.Interfaces.Gnss.RadioConfigurationGnss;
    using TorvaDor.DriverProxy.Common.Wrapper;
    using TorvaDor.DriverProxy.Gnss.Wrapper;
    using TorvaDor.Interfaces.Gnss.RadioConfigurationGnss;

    /// <summary>
    /// Reads and writes the receiver's internal radio configuration through the driver. The driver's
    /// configuration is copied into the public configuration class of its radio type, and copied
    /// back when set.
    /// </summary>
    public class SsiRadioConfigurationGnss : SsiRadioConfigurationGnssBase
    {
        private readonly ProxyGnssSensor sensor;

        private readonly ISsiRadioConfigurationGnssProxy radioConfigurationProxy;

        public SsiRadioConfigurationGnss(ProxyGnssSensor proxySensor, ISsiInterfaceProxy interfaceProxy)
        {
            this.sensor = proxySensor;
            this.radioConfigurationProxy = ISsiRadioConfigurationGnssProxy.getSsiRadioConfigurationGnss(interfaceProxy);
        }

        public override IEnumerable<RadioProtocolType> ListSupportedRadioModes()
        {
            this.CheckConnected();
            var modes = new List<RadioProtocolType>();
            foreach (RadioProtocolTypeProxy current in this.radioConfigurationProxy.listSupportedRadioModes())
            {
                modes.Add(RadioProtocolTypeMap.Map.MapValueToKey(current));
            }
            return modes;
        }

        public override IRadioConfigurationGnss CreateRadioConfiguration(RadioProtocolType mode)
        {
            this.CheckConnected();
            return ToRadioConfiguration(this.radioConfigurationProxy.createRadioConfiguration(RadioProtocolTypeMap.Map.MapKeyToValue(mode)));
        }

        public override IRadioConfigurationGnss GetRadioConfiguration()
        {
            this.CheckConnected();
            return ToRadioConfiguration(this.radioConfigurationProxy.getRadioConfiguration());
        }

        public override void SetRadioConfiguration(IRadioConfigurationGnss radioConfiguration)
        {
            this.CheckConnected();
            IRadioConfigurationGnssProxy configurationProxy = this.radioConfigurationProxy.createRadioConfiguration(RadioProtocolTypeMap.Map.MapKeyToValue(radioConfiguration.Type));
            var brimeto = radioConfiguration as IRadioConfigurationBrimeto;
            if (brimeto != null)
            {
                configurationProxy.setSpeed(brimeto.Speed);
                configurationProxy.setOutputPower(brimeto.OutputPower);
            }
            var pacificCrest = radioConfiguration as IRadioConfigurationPacificCrest;
            if (pacificCrest != null)
            {
                configurationProxy.setSensitivity((int)pacificCrest.Sensitivity);
                configurationProxy.setScramblerOn(pacificCrest.ScramblerOn);
                configurationProxy.setErrorCorrectionOn(pacificCrest.ErrorCorrectionOn);
            }
            this.radioConfigurationProxy.setRadioConfiguration(configurationProxy);
        }

        private static IRadioConfigurationGnss ToRadioConfiguration(IRadioConfigurationGnssProxy configurationProxy)
        {
            RadioProtocolType type = RadioProtocolTypeMap.Map.MapValueToKey(configurationProxy.getType());
            List<int> speedRates = configurationProxy.listSupportedSpeedRates().ToList();
            List<double> outputPowers = configurationProxy.listSupportedOutputPowers().ToList();
            int speed = configurationProxy.getSpeed();
            double outputPower = configurationProxy.getOutputPower();
            switch (type)
            {
                case RadioProtocolType.TrimMark2:
                    return new RadioConfigurationTrimMark2(speedRates, speed, outputPowers, outputPower);
                case RadioProtocolType.TrimMark3:
                    return new RadioConfigurationTrimMark3(speedRates, speed, outputPowers, outputPower);
                case RadioProtocolType.TT450S_HW:
                    return new RadioConfigurationTT450S_HW(speedRates, speed, outputPowers, outputPower);
                case RadioProtocolType.TrimTalk450S:
                    return new RadioConfigurationTrimTalk450S(speedRates, speed, outputPowers, outputPower);
            }
            List<RadioSensitivityMode> sensitivityModes = configurationProxy.listSupportedSensitivityModes().Select(mode => (RadioSensitivityMode)mode).ToList();
            var sensitivity = (RadioSensitivityMode)configurationProxy.getSensitivity();
            bool scramblerOn = configurationProxy.isScramblerOn();
            bool errorCorrectionOn = configurationProxy.isErrorCorrectionOn();
            switch (type)
            {
                case RadioProtocolType.Satel:
                    return new RadioConfigurationSatel(speedRates, speed, outputPowers, outputPower, sensitivityModes, sensitivity, scramblerOn, errorCorrectionOn);
                case RadioProtocolType.TransparentFST:
                    return new RadioConfigurationTransparentFst(speedRates, speed, outputPowers, outputPower, sensitivityModes, sensitivity, scramblerOn, errorCorrectionOn);
                default:
                    return new RadioConfigurationPacificCrest(speedRates, speed, outputPowers, outputPower, sensitivityModes, sensitivity, scramblerOn, errorCorrectionOn);
            }
        }

        private void CheckConnected()
        {
            if (this.sensor.ConnectionState != ConnectionState.Connected)
            {
                throw new NotConnectedException();
            }
        }

        private class RadioProtocolTypeMap : MappingTable<RadioProtocolTypeMap, RadioProtocolType, RadioProtocolTypeProxy>
        {
            protected override void Fill()
            {
                this.Add(RadioProtocolType.Pacific_Crest, RadioProtocolTypeProxy.RadioProtocolType_PacificCrest);
                this.Add(RadioProtocolType.Satel, RadioProtocolTypeProxy.RadioProtocolType_Satel);
                this.Add(RadioProtocolType.TransparentFST, RadioProtocolTypeProxy.RadioProtocolType_TransparentFST);
                this.Add(RadioProtocolType.TrimMark2, RadioProtocolTypeProxy.RadioProtocolType_TrimMark2);
                this.Add(RadioProtocolType.TrimMark3, RadioProtocolTypeProxy.RadioProtocolType_TrimMark3);
                this.Add(RadioProtocolType.TT450S_HW, RadioProtocolTypeProxy.RadioProtocolType_TT450S_HW);
                this.Add(RadioProtocolType.TrimTalk450S, RadioProtocolTypeProxy.RadioProtocolType_TrimTalk450S);
            }
        }
    }
}
