using System;

namespace TorvaDor.Interfaces.Tilt
{
    /// <summary>
    /// Switches the tilt compensator of the sensor.
    /// </summary>
    public interface ISsiTiltCompensator : ISsiInterface
    {
        bool IsCompensatorEnabled { get; }

        void EnableCompensator();

        IAsyncResult BeginEnableCompensator(AsyncCallback callback, object state);

        IAsyncResult BeginEnableCompensator(AsyncCallback callback);

        void EndEnableCompensator(IAsyncResult asyncResult);

        void DisableCompensator();

        IAsyncResult BeginDisableCompensator(AsyncCallback callback, object state);

        IAsyncResult BeginDisableCompensator(AsyncCallback callback);

        void EndDisableCompensator(IAsyncResult asyncResult);
    }
}
