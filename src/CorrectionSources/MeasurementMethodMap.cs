/*
 * Translates antenna height measurement methods between the public MeasurementMethod enumeration
 * and the driver's MeasurementMethodProxy values. ProxyAntenna uses it to send a height
 * configuration to the native layer and to convert what it reads back. The pairs are registered in
 * the Fill override and reached through the table's Map member.
 */
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Gnss.Antenna;

namespace CorrectionSources
{
    internal class MeasurementMethodMap : MappingTable<MeasurementMethodMap, MeasurementMethod, MeasurementMethodProxy>
    {
        protected override void Fill()
        {
            // Each key and each proxy value appears in exactly one pair, so a lookup in either
            // direction finds a single match.
            Add(MeasurementMethod.AntennaApc, MeasurementMethodProxy.MeasurementMethod_AntennaPhaseCenter);
            Add(MeasurementMethod.SlantedSlopeBottom, MeasurementMethodProxy.MeasurementMethod_0);
            Add(MeasurementMethod.PerpendicularSquareBottom, MeasurementMethodProxy.MeasurementMethod_1);
            Add(MeasurementMethod.VerticalSquareBottom, MeasurementMethodProxy.MeasurementMethod_2);
            Add(MeasurementMethod.HorizontalSquareBottom, MeasurementMethodProxy.MeasurementMethod_3);
            Add(MeasurementMethod.VerticalNotchToEdge, MeasurementMethodProxy.MeasurementMethod_4);
            Add(MeasurementMethod.HorizontalNotchToTop, MeasurementMethodProxy.MeasurementMethod_5);
            Add(MeasurementMethod.VerticalNotchToBottom, MeasurementMethodProxy.MeasurementMethod_6);
            Add(MeasurementMethod.CircularTop, MeasurementMethodProxy.MeasurementMethod_7);
            Add(MeasurementMethod.CircularBottom, MeasurementMethodProxy.MeasurementMethod_8);
            Add(MeasurementMethod.TallTribrachTopOfThread, MeasurementMethodProxy.MeasurementMethod_9);
        }
    }
}
