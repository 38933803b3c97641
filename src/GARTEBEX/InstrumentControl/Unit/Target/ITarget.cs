/*
 * Root target interface: each target interface shown here derives from it.
 */
using GARTEBEX.DataStore.Entity.Survey;

namespace GARTEBEX.InstrumentControl.Unit.Target
{
    public interface ITarget
    {
        #region Properties

        TargetType TargetType { get; }

        #endregion
    }
}
