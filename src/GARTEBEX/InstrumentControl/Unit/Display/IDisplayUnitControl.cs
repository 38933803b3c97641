/*
 * Drives an instrument's display: it reports its size and on/off state, draws a set of display
 * elements, clears the screen, switches state and notifies registered handlers of DisplayState
 * changes.
 */
using GARTEBEX.InstrumentControl.Unit.Angle;
using GARTEBEX.Model;
using GARTEBEX.Model.Geometry;
using System;
using System.Collections.Generic;

namespace GARTEBEX.InstrumentControl.Unit.Display
{
    public interface IDisplayUnitControl : IUnitControl, IDisposable
    {
        Size2 DisplaySize { get; }

        DisplayState DisplayState { get; }

        void DrawDisplay(IEnumerable<IDisplayElement> displayElements, bool force = false);

        void ClearDisplay();

        bool SetDisplayState(DisplayState displayState);

        void RegisterEvent(Action<DisplayState> eventAction, bool doInitNotify = true);

        void UnregisterEvent(Action<DisplayState> eventAction);
    }
}
