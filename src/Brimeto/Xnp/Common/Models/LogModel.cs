/*
 * Implements ILogModel by storing the latest status and log messages and raising a matching event
 * each time either one is assigned. Listeners subscribe to StatusStringChanged or LogStringChanged
 * and must read the property back to get the new value, since the events carry only empty
 * EventArgs.
 */
using System;
using Brimeto.Xnp.Common.HelpClasses;

namespace Brimeto.Xnp.Common.Models
{
    internal class LogModel : ILogModel
    {
        // ------------------------------------------------------------------
        // Privates
        // ------------------------------------------------------------------
        private LogMessage statusString;
        private LogMessage logString;

        // ------------------------------------------------------------------
        // Events
        // ------------------------------------------------------------------
        public event EventHandler StatusStringChanged;
        public event EventHandler LogStringChanged;

        // ------------------------------------------------------------------
        // Properties
        // ------------------------------------------------------------------
        public LogMessage StatusString
        {
            get { return this.statusString; }
            set
            {
                this.statusString = value;
                // The event is raised after the field is stored, so handlers see the new value. It
                // fires on every set, even when the same instance or null is assigned again.
                this.OnStatusStringChanged();
            }
        }

        public LogMessage LogString
        {
            get { return this.logString; }
            set
            {
                this.logString = value;
                this.OnLogStringChanged();
            }
        }

        // ------------------------------------------------------------------
        // Event raising
        // ------------------------------------------------------------------
        private void OnStatusStringChanged()
        {
            // Raising the event is skipped when no handler is subscribed, because invoking a null
            // delegate would throw a NullReferenceException.
            if (this.StatusStringChanged != null)
            {
                this.StatusStringChanged(this, new EventArgs());
            }
        }

        private void OnLogStringChanged()
        {
            if (this.LogStringChanged != null)
            {
                this.LogStringChanged(this, new EventArgs());
            }
        }
    }
}
