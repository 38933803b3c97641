using System;

namespace TorvaDor.Interfaces.Corrections
{
    /// <summary>
    /// Reads the instrument errors the sensor corrects its observations for.
    /// </summary>
    public interface ISsiCorrectionValues : ISsiInterface
    {
        bool IsSupported<TInstrumentError>();

        TInstrumentError GetError<TInstrumentError>() where TInstrumentError : IInstrumentError;

        IAsyncResult BeginGetError<TInstrumentError>(AsyncCallback callback, object state) where TInstrumentError : IInstrumentError;

        IAsyncResult BeginGetError<TInstrumentError>(AsyncCallback callback) where TInstrumentError : IInstrumentError;

        TInstrumentError EndGetError<TInstrumentError>(IAsyncResult asyncResult) where TInstrumentError : IInstrumentError;
    }
}
