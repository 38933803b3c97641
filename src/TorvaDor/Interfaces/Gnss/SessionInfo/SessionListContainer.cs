using System.Collections.Generic;
using TorvaDor.Interfaces.Gnss.DataLog;

namespace TorvaDor.Interfaces.Gnss.SessionInfo
{
    /// <summary>
    /// The logging sessions stored on the receiver, each as the information it was logged with.
    /// </summary>
    public class SessionListContainer
    {
        public SessionListContainer(IEnumerable<ILogInfoContainer> sessions)
        {
            Sessions = sessions;
        }

        public IEnumerable<ILogInfoContainer> Sessions { get; private set; }
    }
}
