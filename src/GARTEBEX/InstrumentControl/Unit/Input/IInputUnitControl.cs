/*
 * Attaches a ButtonState listener to a button type and reports which button types are supported.
 */
using GARTEBEX.Model;
using System;
using System.Collections.Generic;

namespace GARTEBEX.InstrumentControl.Unit.Input
{
    public interface IInputUnitControl : IUnitControl, IDisposable
    {
        bool SetButtonListener(ButtonType buttonType, Action<ButtonState> listener);

        bool IsSupported(ButtonType buttonType);
        IEnumerable<ButtonType> ListSupportedButtonTypes();
    }
}
