/*
 * Shared abstract base for the GSM correction sources. It stores three modem strings as plain
 * properties with no validation: an init command, a dial command and the number to dial. It also
 * carries a DialInStatusChanged event. Listeners subscribe through lock-free compare-and-swap
 * accessors. Code in this assembly raises the event through OnDialInStatusChanged, which calls
 * each subscriber synchronously on the raising thread. Subclasses supply Type and any extra
 * commands.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    using System;
    using System.Collections.Generic;

    using TorvaDor.Interfaces.Gnss.Rtk;

    public abstract class CorrectionDataSourceGSMBaseSettings : CorrectionDataSourceAdvancedBase, ICorrectionDataSourceGSMBaseSettings
    {
        /// <summary>
        /// Null when there are no subscribers. The accessors replace it with a new combined
        /// delegate on every add and remove.
        /// </summary>
        private EventHandler<DialInStatusChangedEventArgs> _dialInStatusChanged;
        /// <summary>
        /// This field backs the DialInitCommand property.
        /// </summary>
        private string _dialInCommand;
        private string _dialCommand;
        private string _dialInNumber;

        protected CorrectionDataSourceGSMBaseSettings(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats)
            : base(supportedCorrectionDataFormats)
        {
        }

        public virtual event EventHandler<DialInStatusChangedEventArgs> DialInStatusChanged
        {
            add
            {
                EventHandler<DialInStatusChangedEventArgs> snapshot;
                EventHandler<DialInStatusChangedEventArgs> dialInStatusChanged = this._dialInStatusChanged;

                do
                {
                    snapshot = dialInStatusChanged;

                    // Combine returns a new delegate and leaves the snapshot unchanged. If the field
                    // moved on since the snapshot, the exchange fails and the loop tries again
                    // against the new value.
                    dialInStatusChanged =
                        System.Threading.Interlocked.CompareExchange(ref this._dialInStatusChanged, (EventHandler<DialInStatusChangedEventArgs>)System.Delegate.Combine(snapshot, value), snapshot);
                }
                while (dialInStatusChanged != snapshot);
            }

            remove
            {
                EventHandler<DialInStatusChangedEventArgs> snapshot;
                EventHandler<DialInStatusChangedEventArgs> dialInStatusChanged = this._dialInStatusChanged;

                do
                {
                    snapshot = dialInStatusChanged;

                    // Same retry pattern as add. Removing a handler that was never added changes
                    // nothing, and removing the last one sets the field back to null.
                    dialInStatusChanged =
                        System.Threading.Interlocked.CompareExchange(ref this._dialInStatusChanged, (EventHandler<DialInStatusChangedEventArgs>)System.Delegate.Remove(snapshot, value), snapshot);
                }
                while (dialInStatusChanged != snapshot);
            }
        }

        public virtual string DialInitCommand
        {
            get
            {
                return _dialInCommand;
            }

            set
            {
                _dialInCommand = value;
            }
        }

        public virtual string DialCommand
        {
            get
            {
                return _dialCommand;
            }

            set
            {
                _dialCommand = value;
            }
        }

        public virtual string DialInNumber
        {
            get
            {
                return _dialInNumber;
            }

            set
            {
                _dialInNumber = value;
            }
        }

        /// <summary>
        /// Only code in this assembly can raise the event.
        /// </summary>
        internal void OnDialInStatusChanged(DialInStatusChangedEventArgs gSmDialInStatusChangedEventArgs)
        {
            // Reading the field once guards the call against an unsubscribe that runs between the
            // check and the invoke.
            EventHandler<DialInStatusChangedEventArgs> dialInStatusChanged = this._dialInStatusChanged;
            if (dialInStatusChanged != null)
            {
                // An exception thrown by a subscriber reaches the caller, and the subscribers
                // after it are skipped.
                dialInStatusChanged(this, gSmDialInStatusChangedEventArgs);
            }
        }
    }
}
