/*
 * Common base of the unit controls: controller id, unit type and disposal state.
 */
using GARTEBEX.Model;
using System;

namespace GARTEBEX.InstrumentControl.Unit
{
    public interface IUnitControl : IDisposable
    {
        string ControllerId { get; }
        UnitType UnitType { get; }

        bool Disposed { get; }
    }
}
