/*
 * Adapts a sensor's display button interface to the program's own button types. Callers register
 * one action per button, and a listener built from that table is handed to the display; the
 * listener converts each native button event back and runs the matching action through TaskPool.
 * Registration first checks support, then takes the per-controller semaphore keyed by
 * ControllerId, so it is serialised with other units that use the same id. Dispose runs on
 * TaskPool, restores the display's default listener, empties the table and removes the unit from
 * the instrument.
 */
using GARTEBEX.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor;
using TorvaDor.Interfaces.Display;

namespace GARTEBEX.InstrumentControl.Unit.Input
{
    public sealed partial class BrimetoInputUnitControl : BaseBrimetoInterfaceUnitControl, IInputUnitControl
    {
        private const string AlreadyDisposed = "'Input' unit is already disposed.";
        private const string InstrumentIsNotActive = "Instrument is not active. (@ 'Input' unit)";
        private const string NotSupportedButtonType = "{0} button is not supported.";

        /// <summary>
        /// Fetched once in the constructor and set to null by Dispose; every support check goes
        /// through it.
        /// </summary>
        private ISsiDisplayBeta _ssiDisplay;

        #region Constructors/Destructor

        private BrimetoInputUnitControl()
        {
        }

        internal BrimetoInputUnitControl(ISensor sensor, string controllerId)
        {
            ControllerId = controllerId;

            _ssiDisplay = sensor.GetInterface<ISsiDisplayBeta>();
        }

        ~BrimetoInputUnitControl()
        {
            // Dispose(bool) only has work in its disposing branch, so a finalizer run leaves the
            // display as it is.
            TaskPool.Run(() => Dispose(false));
        }

        public void Dispose()
        {
            // Cleanup runs on TaskPool, so this returns before the default listener is restored
            // and before Disposed is set.
            TaskPool.Run(() => Dispose(true));
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Keeps a second Dispose from repeating the listener restore and the RemoveUnit
                // call.
                if (Disposed)
                    return;

                Disposed = true;

                _ssiDisplay.SetButtonListener(_ssiDisplay.DefaultButtonListener);
                _actionTables.Clear();
                _ssiDisplay = null;

                BrimetoInstrumentControl.RemoveUnit(this);
                Log.Write(LogLevel.Info, "Display's unit control disposed.");
            }
        }

        #endregion Constructors/Destructor

        #region IUnitControl[Members]

        public string ControllerId { get; }

        public UnitType UnitType { get { return UnitType.Input; } }

        public bool Disposed { get; private set; }

        #endregion IUnitControl[Members]
        #region IDisplayUnitControl[Members]

        public bool SetButtonListener(ButtonType buttonType, Action<ButtonState> listener)
        {
            // IsSupported returns false when the unit is disposed or the instrument is inactive,
            // so in those states the caller gets this exception rather than a false result.
            if (IsSupported(buttonType) == false)
                throw new InvalidOperationException(string.Format(NotSupportedButtonType, string.Format("{0}", buttonType)));

            // If the semaphore for this controller can't be taken, the call returns false without
            // changing anything. Once it is taken, the finally block releases it on every path,
            // including the early returns inside try.
            bool result = SemaphoreExtensions.Wait(ControllerId, false);
            if (result == false)
                return false;

            try
            {
                if (DisposedCheck() == false)
                    return false;

                Log.Write(LogLevel.Debug, $"IDisplayUnitControl::SetButtonListener() button='{buttonType}'");

                // Shows information that is supported button-types.
                string buttonTypes = string.Join(", ", ListSupportedButtonTypes()).Trim();
                Log.Write(LogLevel.Trace, "Supported button types : " + buttonTypes);

                if (_actionTables.ContainsKey(buttonType) == false)
                    _actionTables.Add(buttonType, null); // null action

                // Replaces any earlier action for this button. A null listener leaves the key with
                // a null action, which ButtonListener skips, so the button stops being reported.
                _actionTables[buttonType] = listener;

                // A new listener is built on each call, so its long-press map has a key for every
                // button registered so far. It stores this same dictionary, not a copy.
                _ssiDisplay.SetButtonListener(new ButtonListener(_actionTables));
                Log.Write(LogLevel.Debug, "Set button listener successfully.");
                return true;
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, "Failed to set button listener.", ex);
                // Only ArgumentOutOfRangeException escapes; any other failure is logged and
                // becomes a false return.
                if (ex is ArgumentOutOfRangeException)
                    throw;
            }
            finally
            {
                SemaphoreExtensions.Release(ControllerId, 0);
            }
            return false;
        }

        public bool IsSupported(ButtonType buttonType)
        {
            if (DisposedCheck() == false)
                return false;

            return CheckSupported(buttonType);
        }

        public IEnumerable<ButtonType> ListSupportedButtonTypes()
        {
            if (DisposedCheck() == false)
                return new List<ButtonType>();

            // Distinct drops the repeated entries that Enum.GetValues yields for aliased enum
            // values. The Where is deferred, so the display is asked about each value when the
            // result is enumerated, not here.
            return Enum.GetValues(typeof(ButtonType)).Cast<ButtonType>().Distinct().Where(x => CheckSupported(x));
        }

        #endregion IDisplayUnitControl[Members]
        #region [Members]

        private readonly Dictionary<ButtonType, Action<ButtonState>> _actionTables = new Dictionary<ButtonType, Action<ButtonState>>();

        private bool DisposedCheck()
        {
            if (Disposed)
            {
                Log.Write(LogLevel.Error, AlreadyDisposed);
                return false;
            }
            if (IsActive == false)
            {
                Log.Write(LogLevel.Error, InstrumentIsNotActive);
                return false;
            }
            return true;
        }

        private bool CheckSupported(ButtonType buttonType)
        {
            return _ssiDisplay.IsSupported(BrimetoUtility.Convert(buttonType));
        }

        private bool MatchesController(IInstrumentControl instrumentControl)
        {
            return instrumentControl.Id == ControllerId;
        }

        #endregion [Members]

        #region Nested

        private class ButtonListener : IButtonListener
        {
            private readonly Dictionary<ButtonType, Action<ButtonState>> _actionTables;
            private readonly Dictionary<ButtonType, bool> _longPressCalled = new Dictionary<ButtonType, bool>();

            public ButtonListener(Dictionary<ButtonType, Action<ButtonState>> actionTables)
            {
                _actionTables = actionTables;
                if (_actionTables == null)
                    return;

                // Every button registered at construction starts as not long-pressed.
                _actionTables.ForEach(x => _longPressCalled.Add(x.Key, false));
            }

            public void OnButtonDown(TorvaDor.Interfaces.Display.ButtonType type)
            {
                ButtonType newType = BrimetoUtility.Revert(type);
                // Buttons with no entry or a null action are ignored; the action receives Down on
                // a TaskPool task.
                if (_actionTables.ContainsKey(newType) && _actionTables[newType] != null)
                    TaskPool.Run(() => _actionTables[newType].Invoke(ButtonState.Down));
            }

            public void OnButtonLongPressed(TorvaDor.Interfaces.Display.ButtonType type)
            {
                ButtonType newType = BrimetoUtility.Revert(type);
                if (_actionTables.ContainsKey(newType) && _actionTables[newType] != null)
                {
                    // Marks the press so the next OnButtonUp for this button is swallowed.
                    _longPressCalled[newType] = true;
                    TaskPool.Run(() => _actionTables[newType].Invoke(ButtonState.LongPress));
                }
            }

            public void OnButtonUp(TorvaDor.Interfaces.Display.ButtonType type)
            {
                ButtonType newType = BrimetoUtility.Revert(type);
                // After a long press the release is consumed. For example, down, long press, up
                // gives the action Down then LongPress and no Up; clearing the flag lets the next
                // plain press report Up again.
                if (_longPressCalled.ContainsKey(newType) && _longPressCalled[newType])
                {
                    _longPressCalled[newType] = false;
                    return;
                }

                if (_actionTables.ContainsKey(newType) && _actionTables[newType] != null)
                    TaskPool.Run(() => _actionTables[newType].Invoke(ButtonState.Up));
            }
        }

        #endregion Nested
    }
}
