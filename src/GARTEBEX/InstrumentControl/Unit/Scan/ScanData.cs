/*
 * Serializable scan result holding the scanned points and a ScanPointFlags value, both stored as
 * passed to the constructor.
 */
using System;
using System.Collections.Generic;

namespace GARTEBEX.InstrumentControl.Unit.Scan
{
    [Serializable]
    public sealed class ScanData
    {
        public IEnumerable<IScanPoint> Points { get; }
        public ScanPointFlags Flags { get; }

        public ScanData(IEnumerable<IScanPoint> points, ScanPointFlags flags)
        {
            Points = points;
            Flags = flags;
        }
    }
}
