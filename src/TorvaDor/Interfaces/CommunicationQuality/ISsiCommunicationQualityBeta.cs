using System;

namespace TorvaDor.Interfaces.CommunicationQuality
{
    /// <summary>
    /// Checks the quality of the radio link to the sensor.
    /// </summary>
    public interface ISsiCommunicationQualityBeta : ISsiInterface
    {
        event EventHandler<LinkQualityChangedEventArgs> LinkQualityChanged;

        void CheckCommunicationQuality(double timeout);

        IAsyncResult BeginCheckCommunicationQuality(double timeout, AsyncCallback callback, object state);

        IAsyncResult BeginCheckCommunicationQuality(double timeout, AsyncCallback callback);

        void EndCheckCommunicationQuality(IAsyncResult asyncResult);
    }
}
