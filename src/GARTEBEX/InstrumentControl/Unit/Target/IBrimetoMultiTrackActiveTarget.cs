/*
 * Target-ID prism target with a settable BrimetoMultiTrackCheckIdMode; IsSupported and
 * ListSupportedCheckIdModes report which of those modes the implementation offers for Mode.
 */
using System.Collections.Generic;

namespace GARTEBEX.InstrumentControl.Unit.Target
{
    public interface IBrimetoMultiTrackActiveTarget : ITargetIdTarget, IPrismTarget, ITarget
    {
        #region Properties

        BrimetoMultiTrackCheckIdMode Mode { get; set; }

        #endregion

        #region Methods

        bool IsSupported(BrimetoMultiTrackCheckIdMode mode);
        IEnumerable<BrimetoMultiTrackCheckIdMode> ListSupportedCheckIdModes();

        #endregion
    }
}
