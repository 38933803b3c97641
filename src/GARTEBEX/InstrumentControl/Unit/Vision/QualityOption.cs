/*
 * Vision-only quality setting that starts at QualityType.Default when built without an argument.
 * ToString gives Quality= followed by the enum name.
 */
using System;

namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    [Serializable]
    public sealed class QualityOption : IVisionOption
    {
        private const QualityType DefaultQuality = QualityType.Default;

        public QualityType Quality { get; set; } = QualityType.Default;

        public QualityOption()
        {
            //nothing to do
        }

        public QualityOption(QualityType quality)
        {
            Quality = quality;
        }

        public override string ToString()
        {
            return nameof(Quality) + "=" + Quality;
        }
    }
}
