using System.Collections.Generic;
using System.Linq;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.WirelessNetworking;
using TorvaDor.Connection;
using RadioFrequency = Brimeto.Core.WirelessNetworking.RadioFrequency;
using Brimeto.Core.Battery;
using System;
using Brimeto.Core.CoreCommon;

namespace TorvaDor.Driver.XNPCommon
{
    /// <summary>
    /// A XNP Sallnicus based instrument e. g. S7. This class is internal since the types used in this interface are
    /// internal.
    /// </summary>
    internal abstract class SallnicusInstrument : System.IDisposable
    {
        #region Data

        /// <summary>
        /// The connection to the instrument driver. This can be used to retrieve and set instrument data.
        /// </summary>
        protected readonly Connection Connection;

        #endregion

        #region

        /// <summary>
        /// Set of event handlers to be called when the battery is updated.
        /// </summary>
        private EventHandler<BatteryStatusUpdateEventArgs> batteryUpdated;

        /// <summary>
        /// Event to add and remove event-handlers for battery updates.
        /// </summary>
        public event EventHandler<BatteryStatusUpdateEventArgs> BatteryUpdated
        {
            // Lock-free subscribe: the combined delegate is stored only if the field still holds
            // the value it was built from, otherwise the loop retries. This way two concurrent
            // subscriptions cannot overwrite each other.
            add
            {
                EventHandler<BatteryStatusUpdateEventArgs> originalValue;
                EventHandler<BatteryStatusUpdateEventArgs> combinedValue;
                do
                {
                    originalValue = this.batteryUpdated;
                    combinedValue = (EventHandler<BatteryStatusUpdateEventArgs>)System.Delegate.Combine(originalValue, value);
                }
                while (originalValue !=
                       System.Threading.Interlocked.CompareExchange(ref this.batteryUpdated, combinedValue,
                           originalValue));
            }
            // The same compare-and-retry pattern as add, so a concurrent add and remove never
            // loses either change.
            remove
            {
                EventHandler<BatteryStatusUpdateEventArgs> originalValue;
                EventHandler<BatteryStatusUpdateEventArgs> combinedValue;
                do
                {
                    originalValue = this.batteryUpdated;
                    combinedValue = (EventHandler<BatteryStatusUpdateEventArgs>)System.Delegate.Remove(originalValue, value);
                }
                while (originalValue !=
                       System.Threading.Interlocked.CompareExchange(ref this.batteryUpdated, combinedValue,
                           originalValue));
            }
        }

        /// <summary>
        /// Gets the latest battery state. This might be outdated. For getting up-to-date value <see cref="UpdatePower"/> will have to be called 
        /// prior to getting this value.
        /// </summary>
        public BatteryStatus LastBatteryStatus;

        #endregion


        #region Constructor

        /// <summary>
        /// Create a <see cref="SallnicusInstrument"/>. The connection must be established for this class to be of use.
        /// </summary>
        /// <param name="connection">
        /// The connection to the physical instrument.</param>
        protected SallnicusInstrument(Connection connection)
        {
            // The connection must be non-null, since the instrument subscribes to its battery
            // event right away. From then on, battery updates are forwarded for the instrument's
            // lifetime.
            this.Connection = connection;
            this.Connection.BatteryUpdated += this.OnBatteryUpdated;
        }

        /// <summary>
        /// Private event handler for the internal connection's battery updated event. This updates the local battery status object and  then updates this class' 
        /// battery updated event to enable client code to subscribe to these updates. 
        /// </summary>
        /// <param name="sender">Sender of this event</param>
        /// <param name="eventArgs">Event to receive containing the battery status.</param>
        private void OnBatteryUpdated(object sender, BatteryStatusUpdateEventArgs eventArgs)
        {
            // The status is stored before the handlers are invoked, so a handler that reads
            // LastBatteryStatus sees the value it is being notified about.
            this.LastBatteryStatus = eventArgs.Status;
            if (this.batteryUpdated != null)
            {
                // The connection's sender is passed through unchanged rather than this instrument.
                this.batteryUpdated(sender, eventArgs);
            }
        }

        #endregion
        #region Commons for all Xnp-Instruments

        /// <summary>
        /// Ask if the instrument supports a particular capability.
        /// </summary>
        /// <param name="capability">The capability</param>
        /// <returns>True if the capability is supported</returns>
        internal protected bool Supports(CapabilityId capability)
        {
            // The capability check goes to the connection. This class keeps no capability state of
            // its own.
            return this.Connection.Supports(capability);
        }

        /// <summary>
        /// Obtains the instrument's firmware as a <see cref="string" />.
        /// </summary>
        /// <returns>
        /// The instrument's firmware as a string.
        /// </returns>
        public string GetFirmware()
        {
            return this.Connection.SensorDataFirmware;
        }
        /// <summary>
        /// Obtains the instrument's name as a <see cref="string" />.
        /// </summary>
        /// <returns>
        /// The instrument's name as a string.
        /// </returns>
        public string GetInstrumentName()
        {
            return this.Connection.SensorDataName;
        }
        /// <summary>
        /// Obtains the instrument's model as a <see cref="string" />.
        /// </summary>
        /// <returns>
        /// The instrument's model as a string.
        /// </returns>
        public string GetModel()
        {
            return this.Connection.SensorDataModel;
        }
        /// <summary>
        /// Obtains the instrument's serial number as a <see cref="string" />.
        /// </summary>
        /// <returns>
        /// The instrument's serial number as a string.
        /// </returns>
        public string GetSerialNumber()
        {
            return this.Connection.SensorDataSerial;
        }

        /// <summary>
        /// Gets all broken capabilities.
        /// </summary>
        /// <returns>
        /// All broken capabilities. May be empty if none is broken.
        /// </returns>
        public CapabilityV2[] GetBrokenCapabilities()
        {
            return this.Connection.BrokenCapabilities;
        }

        /// <summary>
        /// Gets all root causes which were returned with the last capability error.
        /// </summary>
        /// <returns>
        /// All root causes. May be empty if none was returned.
        /// </returns>
        public List<string> GetRootCause()
        {
            // Returns a new list, so a caller that modifies the result does not alter the
            // connection's root causes.
            return this.Connection.RootCauses.Select(cause => cause).ToList();
        }

        /// <exception cref="ConnectionException">Error communicating with instrument</exception>
        public void UpdatePower()
        {
            // The new value is not returned here. It arrives through the battery event and then
            // shows up in LastBatteryStatus.
            this.Connection.UpdatePower();
        }

        /// <summary>
        /// This is used when server does not support V3 types
        /// </summary>
        public GetChannelRange_Response GetChannelRange()
        {
            return this.Connection.GetChannelRange();
        }

        /// <summary>
        /// This is used when server does not support V3 types
        /// </summary>
        public void SetChannelRange(int serverChannel, RadioFrequency freq, IEnumerable<int> channels)
        {
            this.Connection.SetChannelRange(serverChannel, freq, channels);
        }

        /// <summary>
        /// Interface for clean up resources
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Suppressing finalization is meant for derived classes that add a finalizer, so
            // cleanup does not run twice.
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            // Remove the OnBatteryUpdated EventHandler from the connection
            this.Connection.BatteryUpdated -= this.OnBatteryUpdated;
        }

        #endregion
    }
}
