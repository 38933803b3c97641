/*
 * Base for a survey log session. Subclasses provide the settings, the session type, the log file
 * information and the supported session parameters, and this class handles the LogInfoUpdate
 * event. Subscribers are kept in one delegate field that is updated without locks. OnLogInfoUpdate
 * raises the event with the given LogInfoContainer wrapped in event args.
 */
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.Gnss.DataLog;
using TorvaDor.Interfaces.Gnss.ReceiverFiles;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    public abstract class SurveyLogSessionBase : TorvaDor.Interfaces.Gnss.DataLog.ISurveyLogSession
    {
        private System.EventHandler<TorvaDor.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs> logInfoUpdateHandler;
        public abstract TorvaDor.Interfaces.Gnss.DataLog.LogSettings CurrentLogSettings
        { get; protected set; }
        public abstract TorvaDor.Interfaces.Gnss.DataLog.SurveyLogSessionType SurveyLogSessionType
        { get; }
        public abstract TorvaDor.Interfaces.Gnss.ReceiverFiles.IReceiverFileInfo LogFileInfo
        { get; set; }
        protected SurveyLogSessionBase()
        {
        }
        public abstract TLogParameter CreateSessionLogParameter<TLogParameter>(TorvaDor.Interfaces.Gnss.DataLog.LogParameterType<TLogParameter> logParameterType) where TLogParameter : TorvaDor.Interfaces.Gnss.DataLog.ILogParameter;
        public abstract System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.Gnss.DataLog.LogParameterType> ListSupportedSessionLogParameterTypes();
        public virtual event System.EventHandler<TorvaDor.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs> LogInfoUpdate
        {
            add
            {
                System.EventHandler<TorvaDor.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs> handler;
                System.EventHandler<TorvaDor.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs> previousHandler;
                // Reads the current handler list, builds a combined copy and swaps it in only if
                // the field still holds what was read. If another thread changed the field in the
                // meantime, CompareExchange returns that other value and the loop retries with it,
                // so no subscription is lost.
                do
                {
                    handler = this.logInfoUpdateHandler;
                    previousHandler = handler;
                    handler = (System.EventHandler<TorvaDor.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs>)System.Delegate.Combine(previousHandler, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref logInfoUpdateHandler, handler, previousHandler) != previousHandler);
            }
            remove
            {
                System.EventHandler<TorvaDor.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs> handler;
                System.EventHandler<TorvaDor.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs> previousHandler;
                do
                {
                    handler = this.logInfoUpdateHandler;
                    previousHandler = handler;
                    // Delegate.Remove drops the last matching entry and leaves the list unchanged
                    // if the handler is absent. It yields null once the last handler is gone.
                    handler = (System.EventHandler<TorvaDor.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs>)System.Delegate.Remove(previousHandler, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref logInfoUpdateHandler, handler, previousHandler) != previousHandler);
            }
        }
        public virtual bool IsSupportedSessionLogParameterType(TorvaDor.Interfaces.Gnss.DataLog.LogParameterType logParameterType)
        {
            return ListSupportedSessionLogParameterTypes().Contains(logParameterType);
        }
        public void OnLogInfoUpdate(LogInfoContainer logInfoContainer)
        {
            // Copying the field to a local first means that a concurrent removal emptying the list
            // after the null check cannot cause a null invocation.
            System.EventHandler<TorvaDor.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs> handler = this.logInfoUpdateHandler;
            if (handler != null)
            {
                // Handlers run synchronously on the calling thread in subscription order. An
                // exception from one stops the rest and propagates to the caller.
                handler(this, new TorvaDor.Interfaces.Gnss.DataLog.LogInfoUpdateEventArgs(logInfoContainer));
            }
        }
    }
}
