/*
 * Reads instrument accuracy values from a connected sensor and converts the proxy types into the
 * public ones. The constructor throws NotConnectedException unless the sensor is connected, and
 * the later calls do not check the connection again. Profiles are converted in both directions
 * through the private ProfileMappingTable. Accuracy proxies go through Translate, which builds a
 * result only for the total-station type and gives null for anything else.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.Interfaces.InstrumentAccuracies;
using TorvaDor.DriverCommon.Interfaces.InstrumentAccuracies;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverCommon;

namespace Adapters
{
    class InstrumentAccuraciesAdapter : SsiInstrumentAccuraciesBase
    {
        private readonly ProxySensor _proxySensor;
        private readonly ISsiInstrumentAccuraciesProxy _interface;

        public InstrumentAccuraciesAdapter(ProxySensor proxySensor, ISsiInterfaceProxy interfaceProxy)
        {
            _proxySensor = proxySensor;

            // This is the only connection check in the class, so a later disconnect is not caught
            // here before proxy calls.
            if (_proxySensor.ConnectionState != TorvaDor.Connection.ConnectionState.ConnectionState_Connected)
            {
                throw new NotConnectedException();
            }

            _interface = ISsiInstrumentAccuraciesProxy.getInstrumentAccuracies(interfaceProxy);
        }

        /// <summary>
        /// Translate returns null for a null input and for any type other than IAT_TotalStation, so
        /// GetAccuracy and GetAccuracyFromProfile can both return null.
        /// </summary>
        private static IInstrumentAccuracy Translate(IInstrumentAccuracyProxy value)
        {
            if (value != null)
            {
                switch (value.getType())
                {
                    case TorvaDor.DriverProxy.Common.Wrapper.IInstrumentAccuracyProxy.TYPE.IAT_TotalStation:

                        IInstrumentAccuracyTotalStationProxy totalStation = IInstrumentAccuracyTotalStationProxy.getInstrumentAccuracyTotalStation(value);
                        // With NaN defaults, a downcast that yields null still gives an
                        // InstrumentAccuracyTotalStation, with all four values set to NaN, instead
                        // of null.
                        double verticalAngle = double.NaN;
                        double additionConstant = double.NaN;
                        double scaleFactor = double.NaN;
                        double horizontalAngle = double.NaN;
                        if (totalStation != null)
                        {
                            horizontalAngle = totalStation.getHorizontalAngleAccuracy();
                            verticalAngle = totalStation.getVerticalAngleAccuracy();
                            additionConstant = totalStation.getEDMAccuracyAdditionConstant();
                            scaleFactor = totalStation.getEDMAccuracyScaleFactor();
                        }
                        // The values are read in a different order from the one in which they are
                        // declared, but they are passed as horizontal angle, vertical angle, EDM
                        // addition constant and EDM scale factor, and that positional order must
                        // match the constructor.
                        return new InstrumentAccuracyTotalStation(horizontalAngle, verticalAngle, additionConstant, scaleFactor);
                    default:
                        break;
                }
            }
            return null;
        }

        public override IInstrumentAccuracy GetAccuracy()
        {
            return Translate(_interface.getAccuracy());
        }

        public override IEnumerable<InstrumentAccuracyProfile> ListSupportedProfile()
        {
            // listSupportedProfile is called immediately, but Select is lazy, so each proxy
            // profile is mapped back to the public enum only when the result is enumerated.
            return _interface.listSupportedProfile().Select(p => ProfileMappingTable.Map.MapValueToKey(p));
        }

        public override bool IsSupported(InstrumentAccuracyProfile instrumentAccuracyProfile)
        {
            // The public profile is turned into its proxy counterpart before the query, and
            // GetAccuracyFromProfile below does the same.
            return _interface.isSupported(ProfileMappingTable.Map.MapKeyToValue(instrumentAccuracyProfile));
        }

        public override IInstrumentAccuracy GetAccuracyFromProfile(InstrumentAccuracyProfile instrumentAccuracyProfile)
        {
            return Translate(_interface.getAccuracyFromProfile(ProfileMappingTable.Map.MapKeyToValue(instrumentAccuracyProfile)));
        }

        /// <summary>
        /// Pairs each of the five public profiles with the proxy profile of the same name; a
        /// profile added to either enum needs a pair here before MapKeyToValue or MapValueToKey can
        /// map it.
        /// </summary>
        private class ProfileMappingTable : MappingTable<ProfileMappingTable, TorvaDor.Interfaces.InstrumentAccuracies.InstrumentAccuracyProfile, TorvaDor.DriverProxy.Common.Wrapper.InstrumentAccuracyProfileProxy>
        {
            protected override void Fill()
            {
                Add(TorvaDor.Interfaces.InstrumentAccuracies.InstrumentAccuracyProfile.IAP_Default, TorvaDor.DriverProxy.Common.Wrapper.InstrumentAccuracyProfileProxy.IAP_Default);
                Add(TorvaDor.Interfaces.InstrumentAccuracies.InstrumentAccuracyProfile.IAP_Prism, TorvaDor.DriverProxy.Common.Wrapper.InstrumentAccuracyProfileProxy.IAP_Prism);
                Add(TorvaDor.Interfaces.InstrumentAccuracies.InstrumentAccuracyProfile.IAP_PrismTracking, TorvaDor.DriverProxy.Common.Wrapper.InstrumentAccuracyProfileProxy.IAP_PrismTracking);
                Add(TorvaDor.Interfaces.InstrumentAccuracies.InstrumentAccuracyProfile.IAP_DirectReflex, TorvaDor.DriverProxy.Common.Wrapper.InstrumentAccuracyProfileProxy.IAP_DirectReflex);
                Add(TorvaDor.Interfaces.InstrumentAccuracies.InstrumentAccuracyProfile.IAP_DirectReflexTracking, TorvaDor.DriverProxy.Common.Wrapper.InstrumentAccuracyProfileProxy.IAP_DirectReflexTracking);
            }
        }
    }
}
