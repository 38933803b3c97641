using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.TotalStation
{
    /// <summary>
    /// Lists the supported faces of a dual faced total station, reports the current face and changes
    /// it.
    /// </summary>
    public interface ISsiFace : ISsiInterface
    {
        IEnumerable<InstrumentFace> ListSupportedInstrumentFaces();
        bool IsSupported(InstrumentFace face);
        InstrumentFace GetFace();
        IAsyncResult BeginGetFace(AsyncCallback callback, object state);
        IAsyncResult BeginGetFace(AsyncCallback callback);
        InstrumentFace EndGetFace(IAsyncResult asyncResult);
        void ChangeFace();
        IAsyncResult BeginChangeFace(AsyncCallback callback, object state);
        IAsyncResult BeginChangeFace(AsyncCallback callback);
        void EndChangeFace(IAsyncResult asyncResult);
    }
}
