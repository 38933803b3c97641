/*
 * Declares a model holding two replaceable messages, one for status and one for the log.
 */
using Brimeto.Xnp.Common.HelpClasses;

namespace Brimeto.Xnp.Common.Models
{
    internal interface ILogModel
    {
        LogMessage StatusString { get; set; }

        LogMessage LogString { get; set; }
    }
}
