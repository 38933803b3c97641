
/*
 * Derived unit controls share an active flag, true at start, changed only through SetIsActive.
 */
namespace GARTEBEX.InstrumentControl.Unit
{
    public abstract class BaseBrimetoInterfaceUnitControl
    {

        public bool IsActive { get; private set; } = true;

        public void SetIsActive(bool isActive)
        {
            IsActive = isActive;
        }

    }
}
