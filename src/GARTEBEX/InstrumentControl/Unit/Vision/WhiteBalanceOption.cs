/*
 * White balance setting for vision or panorama. The parameterless constructor leaves WhiteBalance
 * at the enum's zero value rather than assigning WhiteBalanceType.Default, and ToString gives
 * WhiteBalance= followed by the enum name.
 */
using System;

namespace GARTEBEX.InstrumentControl.Unit.Vision
{
    [Serializable]
    public sealed class WhiteBalanceOption : IVisionOption, IPanoramaOption
    {
        private const WhiteBalanceType DefaultWhiteBalance = WhiteBalanceType.Default;

        public WhiteBalanceType WhiteBalance { get; set; }

        public WhiteBalanceOption()
        {
            //nothing to do
        }

        public WhiteBalanceOption(WhiteBalanceType whiteBalance)
        {
            WhiteBalance = whiteBalance;
        }

        public override string ToString()
        {
            return $"{nameof(WhiteBalance)}={WhiteBalance}";
        }
    }
}
