/*
 * Prism target carrying an integer TargetId; IsSupported(int) and ListSupportedTargetIds describe
 * the ID values the implementation allows.
 */
using System.Collections.Generic;

namespace GARTEBEX.InstrumentControl.Unit.Target
{
    public interface ITargetIdTarget : IPrismTarget, ITarget
    {
        #region Properties

        int TargetId { get; set; }

        #endregion

        #region Methods

        bool IsSupported(int targetId);
        IEnumerable<int> ListSupportedTargetIds();

        #endregion
    }
}
