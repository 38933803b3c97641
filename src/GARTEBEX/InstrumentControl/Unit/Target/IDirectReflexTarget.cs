/*
 * Target adding a settable UseLaser flag and the IsLaserSupported query paired with it.
 */
namespace GARTEBEX.InstrumentControl.Unit.Target
{
    public interface IDirectReflexTarget : ITarget
    {
        #region Properties

        bool UseLaser { get; set; }

        #endregion

        #region Methods

        bool IsLaserSupported();

        #endregion
    }
}
