/*
 * Holds the on/off options for a hub correction source and lets listeners follow its connection
 * status. The constructor sets the defaults: local settings and RTX fallback on, survey monitor
 * off, and SBAS left at the field default of false. Each flag is a plain virtual property with no
 * validation and no change notification. The one event fires only when other code calls
 * OnConnectionStatusChanged, which invokes the current subscribers synchronously on the caller's
 * thread.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    using System;

    using TorvaDor.Interfaces.Gnss.Rtk;

    /// <summary>
    /// Hub settings that also raise connection status changes. The brimetoId is fixed at
    /// construction and cannot change afterwards.
    /// </summary>
    public class CorrectionDataSourceBrimetoHubSettings : ICorrectionDataSourceBrimetoHubSettings
    {
        /// <summary>
        /// Holds the combined multicast delegate, and null means nobody is subscribed. The add and
        /// remove accessors swap in a whole new delegate and never change the stored one in place.
        /// </summary>
        private EventHandler<NtripConnectionStatusChangedEventArgs> _connectionStatusChanged;

        private readonly string _brimetoId;
        private bool _useLocalSettings;
        private bool _useRtxFallBack;
        private bool _useSbas;
        private bool _useSurveyMonitor;

        public CorrectionDataSourceType Type
        {
            get
            {
                return CorrectionDataSourceType.BrimetoHub;
            }
        }

        /// <summary>
        /// _useSbas is not assigned here, so it starts as false. UseSurveyMonitor is set to false
        /// explicitly, which gives the same value.
        /// </summary>
        public CorrectionDataSourceBrimetoHubSettings(string brimetoId)
        {
            this._brimetoId = brimetoId;
            this._useLocalSettings = true;
            this._useRtxFallBack = true;
            this._useSurveyMonitor = false;
        }

        public virtual event EventHandler<NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged
        {
            add
            {
                EventHandler<NtripConnectionStatusChangedEventArgs> snapshot;
                EventHandler<NtripConnectionStatusChangedEventArgs> connectionStatusChanged = this._connectionStatusChanged;

                do
                {
                    snapshot = connectionStatusChanged;

                    // Combine builds a new delegate from the snapshot. For example, if two threads
                    // add A and B at the same moment, one exchange finds the field already changed
                    // and fails, so its loop runs again on the new value and stacks its handler on
                    // top, and neither handler is lost.
                    connectionStatusChanged =
                        System.Threading.Interlocked.CompareExchange(ref this._connectionStatusChanged, (EventHandler<NtripConnectionStatusChangedEventArgs>)System.Delegate.Combine(snapshot, value), snapshot);
                }
                while (connectionStatusChanged != snapshot);
            }

            remove
            {
                EventHandler<NtripConnectionStatusChangedEventArgs> snapshot;
                EventHandler<NtripConnectionStatusChangedEventArgs> connectionStatusChanged = this._connectionStatusChanged;

                do
                {
                    snapshot = connectionStatusChanged;

                    // If value is not subscribed, Remove returns the snapshot unchanged and the
                    // exchange succeeds at once. If value was added twice, only its last
                    // occurrence goes. Removing the final handler leaves null.
                    connectionStatusChanged =
                        System.Threading.Interlocked.CompareExchange(ref this._connectionStatusChanged, (EventHandler<NtripConnectionStatusChangedEventArgs>)System.Delegate.Remove(snapshot, value), snapshot);
                }
                while (connectionStatusChanged != snapshot);
            }
        }

        public virtual bool UseLocalSettings
        {
            get
            {
                return _useLocalSettings;
            }

            set
            {
                _useLocalSettings = value;
            }
        }

        public virtual bool UseRTXFallBack
        {
            get
            {
                return _useRtxFallBack;
            }

            set
            {
                _useRtxFallBack = value;
            }
        }

        public virtual bool UseSBAS
        {
            get
            {
                return _useSbas;
            }

            set
            {
                _useSbas = value;
            }
        }

        public virtual bool UseSurveyMonitor
        {
            get
            {
                return _useSurveyMonitor;
            }

            set
            {
                _useSurveyMonitor = value;
            }
        }

        public void OnConnectionStatusChanged(NtripConnectionStatusChangedEventArgs ntripConnectionStatusChangedEventArgs)
        {
            // Copying the field first means a concurrent unsubscribe between the null check and
            // the call cannot make the call hit null.
            EventHandler<NtripConnectionStatusChangedEventArgs> handler = this._connectionStatusChanged;

            if (handler != null)
            {
                // Handlers run one after another on this thread. An exception from one reaches the
                // caller and the handlers after it do not run.
                handler(this, ntripConnectionStatusChangedEventArgs);
            }
        }
    }
}
