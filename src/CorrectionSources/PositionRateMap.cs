/*
 * Pairs each interface position rate with the driver proxy position rate of the same frequency
 * through the shared mapping table base.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Gnss;

namespace CorrectionSources
{
    class PositionRateMap : MappingTable<PositionRateMap, PositionRate, PositionRateProxy>
    {
        /// <summary>
        /// Five rates are registered, from one to fifty hertz, and the Add calls do not follow
        /// frequency order.
        /// </summary>
        protected override void Fill()
        {
            Add(PositionRate.OneHz, PositionRateProxy.PositionRate_OneHz);
            Add(PositionRate.TwentyHz, PositionRateProxy.PositionRate_TwentyHz);
            Add(PositionRate.TenHz, PositionRateProxy.PositionRate_TenHz);
            Add(PositionRate.FiveHz, PositionRateProxy.PositionRate_FiveHz);
            Add(PositionRate.FiftyHz, PositionRateProxy.PositionRate_FiftyHz);
        }
    }
}
