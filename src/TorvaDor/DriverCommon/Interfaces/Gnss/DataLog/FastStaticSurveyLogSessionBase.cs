/*
 * Provides the shared, platform-neutral part of a fast-static survey log session. Subclasses
 * supply the blocking StartMeasurement, CancelMeasurement and StoreMeasurement operations, and
 * this class layers Begin/End asynchronous wrappers over each of them through AsyncHelper. Each
 * Begin method that takes a state argument hands its abstract operation and LogSettings to
 * AsyncHelper.BeginMethod. The overload without state forwards with null state, and the matching
 * End method passes the IAsyncResult to AsyncHelper.EndMethod. The session also keeps the current
 * log settings and the receiver file of the log in two fields, and it always reports its survey
 * type as FastStatic.
 */
namespace TorvaDor.DriverCommon.Interfaces.Gnss.DataLog
{
    using TorvaDor.Interfaces.Gnss.DataLog;
    using TorvaDor.Interfaces.Gnss.ReceiverFiles;
    using System;

    /// <summary>
    /// OS independent part of the IFastStaticSurveyLogSession interface implementation.
    /// </summary>
    public abstract class FastStaticSurveyLogSessionBase :
        SurveyLogSessionBase, IFastStaticSurveyLogSession
    {
        #region Fields

        /// <summary>
        /// Starts null, so CurrentLogSettings returns null until a derived class assigns it through
        /// the protected setter.
        /// </summary>
        private LogSettings _logSettings = null;
        /// <summary>
        /// Starts null, and LogFileInfo reads and writes it with no check, so any caller can
        /// replace or clear it.
        /// </summary>
        private IReceiverFileInfo _fileInfo = null;

        #endregion

        #region IFastStaticSurveyLogSession interface implementation

        /// <summary>
        /// See <see cref="IFastStaticSurveyLogSession.StartMeasurement"/>.
        /// </summary>
        public abstract void StartMeasurement(LogSettings measureLogSettings);

        /// <summary>
        /// See <see cref="IFastStaticSurveyLogSession.CancelMeasurement"/>.
        /// </summary>
        public abstract void CancelMeasurement(LogSettings measureLogSettings);

        /// <summary>
        /// See <see cref="IFastStaticSurveyLogSession.StoreMeasurement"/>.
        /// </summary>
        public abstract void StoreMeasurement(LogSettings measureLogSettings);

        /// <summary>
        /// See <see cref="ILogSession.CurrentLogSettings"/>
        /// </summary>
        public override LogSettings CurrentLogSettings
        {
            get { return _logSettings; }
            // The setter is protected, so only derived sessions, which implement the measurement
            // operations, can change the reported settings.
            protected set { _logSettings = value; }
        }

        /// <summary>
        /// See <see cref="IFastStaticSurveyLogSession.LogFileInfo"/>.
        /// </summary>
        public override IReceiverFileInfo LogFileInfo
        {
            get { return _fileInfo; }
            set { _fileInfo = value; }
        }

        /// <summary>
        /// See <see cref="IFastStaticSurveyLogSession.BeginStartMeasurement(LogSettings, System.AsyncCallback, object)"/>.
        /// </summary>
        public virtual IAsyncResult BeginStartMeasurement(LogSettings measureLogSettings, System.AsyncCallback callback, object state)
        {
            // The method group binds to the subclass override of StartMeasurement, so the concrete
            // implementation is what AsyncHelper is given to run with the supplied settings.
            return AsyncHelper.BeginMethod<LogSettings>(StartMeasurement, measureLogSettings, callback, state);
        }

        /// <summary>
        /// See <see cref="IFastStaticSurveyLogSession.BeginStartMeasurement(LogSettings, System.AsyncCallback)"/>.
        /// </summary>
        public virtual IAsyncResult BeginStartMeasurement(LogSettings measureLogSettings, System.AsyncCallback callback)
        {
            // Forwards with null state, so a caller that needs no state object gets the same
            // behaviour as the three-argument overload.
            return BeginStartMeasurement(measureLogSettings, callback, null);
        }

        /// <summary>
        /// See <see cref="IFastStaticSurveyLogSession.EndStartMeasurement"/>.
        /// </summary>
        public virtual void EndStartMeasurement(IAsyncResult asyncResult)
        {
            // Expects the IAsyncResult returned by BeginStartMeasurement, following the Begin/End
            // pairing, and hands it to AsyncHelper.EndMethod with no value to return, since
            // StartMeasurement is void.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// See <see cref="IFastStaticSurveyLogSession.BeginCancelMeasurement(LogSettings, System.AsyncCallback, object)"/>.
        /// </summary>
        public virtual IAsyncResult BeginCancelMeasurement(LogSettings measureLogSettings, System.AsyncCallback callback, object state)
        {
            // Follows the same pattern as BeginStartMeasurement, with CancelMeasurement as the
            // wrapped operation and the settings object passed through unchanged.
            return AsyncHelper.BeginMethod<LogSettings>(CancelMeasurement, measureLogSettings, callback, state);
        }

        /// <summary>
        /// See <see cref="IFastStaticSurveyLogSession.BeginCancelMeasurement(LogSettings, System.AsyncCallback)"/>.
        /// </summary>
        public virtual IAsyncResult BeginCancelMeasurement(LogSettings measureLogSettings, System.AsyncCallback callback)
        {
            return BeginCancelMeasurement(measureLogSettings, callback, null);
        }

        /// <summary>
        /// See <see cref="IFastStaticSurveyLogSession.EndCancelMeasurement(IAsyncResult)"/>.
        /// </summary>
        public virtual void EndCancelMeasurement(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>
        /// See <see cref="IFastStaticSurveyLogSession.BeginStoreMeasurement(LogSettings, System.AsyncCallback, object)"/>.
        /// </summary>
        public virtual IAsyncResult BeginStoreMeasurement(LogSettings measureLogSettings, System.AsyncCallback callback, object state)
        {
            // Wraps StoreMeasurement in the same way, and the returned IAsyncResult belongs with
            // EndStoreMeasurement.
            return AsyncHelper.BeginMethod<LogSettings>(StoreMeasurement, measureLogSettings, callback, state);
        }

        /// <summary>
        /// See <see cref="IFastStaticSurveyLogSession.BeginStoreMeasurement(LogSettings, System.AsyncCallback)"/>.
        /// </summary>
        public virtual IAsyncResult BeginStoreMeasurement(LogSettings measureLogSettings, System.AsyncCallback callback)
        {
            return BeginStoreMeasurement(measureLogSettings, callback, null);
        }

        /// <summary>
        /// See <see cref="IFastStaticSurveyLogSession.EndStoreMeasurement(IAsyncResult)"/>.
        /// </summary>
        public virtual void EndStoreMeasurement(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion
        
        #region ISurveyLogSession interface implementation

        /// <summary>
        /// See <see cref="ISurveyLogSession.SurveyLogSessionType"/>.
        /// </summary>
        public override SurveyLogSessionType SurveyLogSessionType
        {
            // This is a fixed value that does not depend on any session state, so callers can tell
            // the session kind before any settings or file info are assigned.
            get { return SurveyLogSessionType.FastStatic; }
        }


        #endregion

    }
}
