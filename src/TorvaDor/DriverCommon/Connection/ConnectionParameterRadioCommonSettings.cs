using TorvaDor.Connection;

namespace TorvaDor.DriverCommon.Connection
{
    /// <summary>
    /// Class describing parameters for settings shared by radio devices. 
    /// </summary>
    public class ConnectionParameterRadioCommonSettings : IConnectionParameterRadioCommonSettings
    {
        /// <summary>
        /// Name of the settings.
        /// </summary>
        public string Name => "Radio Common Settings";

        /// <summary>
        /// Returns the channel to be used.
        /// </summary>
        public virtual int Channel
        {
            // Channel is not checked against ChannelMinimum or ChannelMaximum in this class, so a
            // value outside those borders is stored unchanged.
            get;
            set;
        }

        /// <summary>
        /// Returns the channel maximum range border to be used.
        /// </summary>
        public int ChannelMaximum
        {
            // The border properties are not virtual, unlike Channel and NetworkId, so subclasses
            // cannot override them.
            get;
            set;
        }

        /// <summary>
        /// Returns the channel minimum range border to be used.
        /// </summary>
        public int ChannelMinimum
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the network id to be used.
        /// </summary>
        public virtual int NetworkId
        {
            // NetworkId is not checked against NetworkIdMinimum or NetworkIdMaximum here, and all
            // values default to zero.
            get;
            set;
        }

         /// <summary>
         /// Returns the network id minimum range border to be used.
         /// </summary>
        public int NetworkIdMinimum
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the network id maximum range border to be used.
        /// </summary>
        public int NetworkIdMaximum
        {
            get;
            set;
        }
        
        /// <inheritdoc /> 
        public ConnectionParameterType Type => ConnectionParameterType.RadioCommonSettings;
    }
}
