namespace TorvaDor.Interfaces.Gnss.InertialNavigation
{
    /// <summary>
    /// How the inertial unit is mounted and used.
    /// </summary>
    public enum InertialNavigationMode
    {
        Off,
        UserDefined,
        VehicleMounted
    }
}
