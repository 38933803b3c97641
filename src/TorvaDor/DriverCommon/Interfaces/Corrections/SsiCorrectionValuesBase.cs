using System;
using System.Linq;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Corrections;

namespace TorvaDor.DriverCommon.Interfaces.Corrections
{
    /// <summary>
    /// Provides access to all kinds of correction values which can be obtained from the device.
    /// </summary>
    public abstract class SsiCorrectionValuesBase : ISsiCorrectionValues
    {
        #region ISsiCorrectionValues members

        /// <summary>
        /// Determines whether this <see cref="ISsiCorrectionValues"/> object supports the given error type.
        /// </summary>
        public abstract bool IsSupported<IInstrumentError>();
        /// <summary>
        /// Gets correction values of the specified type.
        /// </summary>
        /// <typeparam name="TInstrumentError"></typeparam>
        /// <returns></returns>
        public abstract TInstrumentError GetError<TInstrumentError>() where TInstrumentError : IInstrumentError;

        #endregion

        #region ISsiCorrectionValuesBeta members

        /// <summary>
        /// Starts an asynchronous operation of GetError(s) using the given callback function.
        /// </summary>
        public virtual IAsyncResult BeginGetError<TInstrumentError>(AsyncCallback callback, Object state) where TInstrumentError : IInstrumentError
        {
            // Binds the generic GetError for this type argument. EndGetError must use the same
            // type argument.
            return AsyncHelper.BeginMethod(this.GetError<TInstrumentError>, callback, state);
        }

        /// <summary>
        /// Starts an asynchronous operation of GetError(s) using the given callback function without state object.
        /// </summary>
        public virtual IAsyncResult BeginGetError<TInstrumentError>(AsyncCallback callback) where TInstrumentError : IInstrumentError
        {
            return this.BeginGetError<TInstrumentError>(callback, null);
        }

        /// <summary>
        /// Ends the asynchronous operation of GetError(s).
        /// </summary>
        /// <param name="asyncResult"></param>
        public virtual TInstrumentError EndGetError<TInstrumentError>(IAsyncResult asyncResult) where TInstrumentError : IInstrumentError
        {
            // The type argument must match the one given to BeginGetError.
            return AsyncHelper.EndMethod<TInstrumentError>(asyncResult);
        }

        #endregion

        #region ISsiInterface members

        /// <summary>
        /// Gets the category of the SSI interface this object implements.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get { return InterfaceType.CorrectionValues; }
        }

        #endregion

        #region basic implementation
        protected SsiCorrectionValuesBase()
        {

        }
        #endregion
    }
}
