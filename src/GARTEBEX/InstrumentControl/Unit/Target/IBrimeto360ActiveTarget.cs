/*
 * Target-ID prism target with a settable Brimeto360CheckIdMode; IsSupported and
 * ListSupportedCheckIdModes report which modes the implementation offers for Mode.
 */
using System.Collections.Generic;

namespace GARTEBEX.InstrumentControl.Unit.Target
{
    public interface IBrimeto360ActiveTarget : ITargetIdTarget, IPrismTarget, ITarget
    {
        #region Properties

        Brimeto360CheckIdMode Mode { get; set; }

        #endregion

        #region Methods

        bool IsSupported(Brimeto360CheckIdMode mode);
        IEnumerable<Brimeto360CheckIdMode> ListSupportedCheckIdModes();

        #endregion
    }
}
