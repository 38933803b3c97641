namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    using System;
    using System.Collections.Generic;
    using TorvaDor.Interfaces.Gnss.Rtk;

    /// <summary>
    /// Data source which allow to connect to a resource in an
    /// IP network and pass RTCM messages.
    /// </summary>
    public abstract class CorrectionDataSourceAdvancedTCP : CorrectionDataSourceAdvancedBase, ICorrectionDataSourceTCPSettings
    {
        private string serverAddress;
        private int serverPort;

      /// <summary>
      /// Only forwards the supported correction formats to the base class; address and port stay
      /// null and 0 until set.
      /// </summary>
      public CorrectionDataSourceAdvancedTCP(IEnumerable<CorrectionDataFormat> supportedCorrectionDataFormats) : base (supportedCorrectionDataFormats)
      {
      }

      /// <summary>
      /// Virtual so a derived source can replace how subscribers are stored;
      /// OnConnectionStatusChanged raises through this event's accessor on this class.
      /// </summary>
      public virtual event EventHandler<NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged;

        /// <summary>
        /// Gets or sets the address of the TCP server
        /// </summary>
        public virtual string ServerAddress
        {
            get { return this.serverAddress; }
            set { this.serverAddress = value; }
        }

        /// <summary>
        /// Gets or sets the port of the TCP server
        /// </summary>
        public virtual int ServerPort
        {
            get { return this.serverPort; }
            set { this.serverPort = value; }
        }

        /// <summary>
        /// Throws an event which will be catched by the driver
        /// and transmit an event for the clients.
        /// </summary>
        /// <param name="ntripConnectionStatusChangedEventArgs">Event arguments</param>
        public void OnConnectionStatusChanged(NtripConnectionStatusChangedEventArgs ntripConnectionStatusChangedEventArgs)
        {
            // Copying the delegate first keeps a subscriber removed on another thread from causing
            // a null call between check and invoke; with no subscribers the status change is
            // dropped.
            var handler = this.ConnectionStatusChanged;
            if (handler != null)
                handler(this, ntripConnectionStatusChangedEventArgs);
        }
    }
}
