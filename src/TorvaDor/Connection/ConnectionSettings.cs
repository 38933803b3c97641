using System.Collections.Generic;
using System.Linq;

namespace TorvaDor.Connection
{
    /// <summary>
    /// The connection type and the parameters a sensor connects with; the parameters come from
    /// the sensor's CreateConnectionParameter.
    /// </summary>
    public class ConnectionSettings
    {
        private readonly List<IConnectionParameter> _connectionParameters;

        public ConnectionSettings(ConnectionType connectionType)
            : this(connectionType, Enumerable.Empty<IConnectionParameter>())
        {
        }

        public ConnectionSettings(ConnectionType connectionType, IEnumerable<IConnectionParameter> connectionParameters)
        {
            ConnectionType = connectionType;
            _connectionParameters = new List<IConnectionParameter>(connectionParameters);
        }

        public ConnectionType ConnectionType { get; private set; }

        public IEnumerable<IConnectionParameter> ConnectionParameters
        {
            get { return _connectionParameters.AsReadOnly(); }
        }

        /// <summary>
        /// Returns the first parameter of the given kind, or null if there is none.
        /// </summary>
        public T GetParameter<T>() where T : class, IConnectionParameter
        {
            return _connectionParameters.OfType<T>().FirstOrDefault();
        }
    }
}
