/*
 * Reads and sets the instrument's reticle brightness as an integer.
 */
using System;

namespace GARTEBEX.InstrumentControl.Unit.Reticle
{
    public interface IReticleUnitControl : IUnitControl, IDisposable
    {
        int Brightness { get; }

        void SetBrightness(int brightness);
    }
}
