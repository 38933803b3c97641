using System;

namespace TorvaDor
{
    /// <summary>
    /// Marks a driver class for the driver host. The named type implements IDriverInformation and
    /// has a public parameterless constructor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class SensorDriverAttribute : Attribute
    {
        public SensorDriverAttribute(Type driverInformation)
        {
            DriverInformation = driverInformation;
        }

        public Type DriverInformation { get; private set; }
    }
}
