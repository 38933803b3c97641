using System;

namespace TorvaDor.Interfaces.Authentication
{
    /// <summary>
    /// Reads and sets the PIN that protects the sensor, and reads its PUK.
    /// </summary>
    public interface ISsiAuthentication : ISsiInterface
    {
        void SetAuthenticationPin(string pin);

        IAsyncResult BeginSetAuthenticationPin(string pin, AsyncCallback asyncCallback, object state);

        IAsyncResult BeginSetAuthenticationPin(string pin, AsyncCallback asyncCallback);

        void EndSetAuthenticationPin(IAsyncResult asyncResult);

        string GetAuthenticationPin();

        IAsyncResult BeginGetAuthenticationPin(AsyncCallback asyncCallback, object state);

        IAsyncResult BeginGetAuthenticationPin(AsyncCallback asyncCallback);

        string EndGetAuthenticationPin(IAsyncResult asyncResult);

        string GetAuthenticationPuk();

        IAsyncResult BeginGetAuthenticationPuk(AsyncCallback asyncCallback, object state);

        IAsyncResult BeginGetAuthenticationPuk(AsyncCallback asyncCallback);

        string EndGetAuthenticationPuk(IAsyncResult asyncResult);
    }
}
