/*
 * Prism target with a settable UseTargetlock flag, a read-only TargetlockState, either Locked or
 * Unlocked, and support queries for target lock and search.
 */
namespace GARTEBEX.InstrumentControl.Unit.Target
{
    public interface IPrismTarget : ITarget
    {
        #region Properties

        bool UseTargetlock { get; set; }
        TargetlockState TargetlockState { get; }

        #endregion

        #region Methods

        bool IsTargetlockSupported();

        bool IsSearchSupported();

        #endregion
    }
}
