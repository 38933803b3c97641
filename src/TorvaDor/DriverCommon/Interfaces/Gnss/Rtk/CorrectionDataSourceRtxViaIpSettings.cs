/*
 * Holds the settings for real time extended corrections received over IP. The constructor selects
 * the QZSS stream, ListSupportedRTXDataStreams offers the streams a caller may choose, and the
 * server address and port are fixed values. Connection status changes reach subscribers through
 * OnConnectionStatusChanged.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.Rtk
{
    using System;
    using System.Collections.Generic;
      using TorvaDor.Interfaces.Gnss.Rtk;
  
    /// <summary>
    /// Correction data source settings, which consist
    /// of real time extended connections to the internet
    /// </summary>
    public class CorrectionDataSourceRtxViaIpSettings: ICorrectionDataSourceRtxViaIpSettings
    {
        private RTXDataStream rTXDataStream;
        public CorrectionDataSourceRtxViaIpSettings()
        {
            this.Stream = RTXDataStream.QZSS;
        }

        /// <summary>
        /// Gets the type of this object instance
        /// </summary>
        public CorrectionDataSourceType Type => CorrectionDataSourceType.RtxViaIp;
      
        public virtual event EventHandler<NtripConnectionStatusChangedEventArgs> ConnectionStatusChanged;

        /// <summary>
        /// Getters return constant values and the setters discard their input, so assigning an
        /// address or port has no effect.
        /// </summary>
        public string ServerAddress { get => "TPSDK"; set { } }
        public int ServerPort { get => 0; set { } }

        public void OnConnectionStatusChanged(NtripConnectionStatusChangedEventArgs ntripConnectionStatusChangedEventArgs)
        {
            // Copying the delegate to a local first means a subscriber detaching between the null
            // check and the call cannot cause a null invocation.
            var handler = this.ConnectionStatusChanged;
            if (handler != null)
              handler(this, ntripConnectionStatusChangedEventArgs);
        }

        /// <summary>
        /// Iterator method: each enumeration yields QZSS, MSS, PPP and Atlas in that order.
        /// </summary>
        public IEnumerable<RTXDataStream> ListSupportedRTXDataStreams()
        {
            yield return RTXDataStream.QZSS;
            yield return RTXDataStream.MSS; 
            yield return RTXDataStream.PPP;
            yield return RTXDataStream.Atlas;      
        }

        public RTXDataStream Stream { get => this.rTXDataStream; set => this.rTXDataStream = value; }
    }
}
