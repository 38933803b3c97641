using System.Collections.Generic;

namespace GARTEBEX.InstrumentControl
{
    /// <summary>
    /// Horizontal angle offsets this program keeps itself for instruments that cannot hold one,
    /// one per model and serial number. An instrument with no saved offset has an offset of 0.
    /// </summary>
    internal static class InternalData
    {
        private static readonly Dictionary<string, double> AngleOffsets = new Dictionary<string, double>();

        public static double GetAngleOffset(string model, string serial)
        {
            lock (AngleOffsets)
            {
                return AngleOffsets.TryGetValue(model + "/" + serial, out var offset) ? offset : 0;
            }
        }

        public static void SaveAngleOffset(double offset, string model, string serial)
        {
            lock (AngleOffsets)
            {
                AngleOffsets[model + "/" + serial] = offset;
            }
        }
    }
}
