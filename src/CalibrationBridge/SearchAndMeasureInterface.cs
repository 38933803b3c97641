/*
 * A total station's search-and-measure interface. It inherits all of its measurement behaviour
 * from TotalStationMeasurements and adds only an InterfaceType of SearchAndMeasure.
 */
using TorvaDor;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.TotalStation;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Features.InstrumentFiles;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.TotalStation.Wrapper;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.TotalStation.Observations;

namespace CalibrationBridge
{
	internal class SearchAndMeasureInterface : TotalStationMeasurements, ISsiSearchAndMeasure
    {
        public SearchAndMeasureInterface(ProxyTotalStation sensor, ISsiInterfaceProxy itf)
			: base(sensor, itf)
		{
		}

        public override InterfaceType InterfaceType
        {
            get { return InterfaceTypeTotalStation.SearchAndMeasure; }
        }
    }
}
