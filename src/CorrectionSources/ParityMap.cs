/*
 * Pairs the interface parity values with the driver proxy parity values through the shared mapping
 * table base.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces;

namespace CorrectionSources
{
    class ParityMap : MappingTable<ParityMap, Parity, ParityProxy>
    {
        protected override void Fill()
        {
            Add(Parity.ODD, ParityProxy.Parity_Odd);
            Add(Parity.EVEN, ParityProxy.Parity_Even);
            // INVALID is paired with the proxy's Parity_None.
            Add(Parity.INVALID, ParityProxy.Parity_None);
        }
    }
}
