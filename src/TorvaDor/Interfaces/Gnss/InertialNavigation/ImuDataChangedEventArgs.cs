using System;

namespace TorvaDor.Interfaces.Gnss.InertialNavigation
{
    /// <summary>
    /// Reports new data of the inertial unit.
    /// </summary>
    public class ImuDataChangedEventArgs : EventArgs
    {
        public ImuDataChangedEventArgs(ImuData imuData)
        {
            ImuData = imuData;
        }

        public ImuData ImuData { get; private set; }
    }
}
