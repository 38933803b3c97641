/*
 * Kinds of functional unit an instrument can expose, used to request a unit control and to check
 * whether a unit is supported.
 */
namespace GARTEBEX.InstrumentControl.Unit
{
    public enum UnitType
    {
        Measurement,
        Angle,
        Target,
        Tilt,
        Servo,
        Light,
        Reticle,
        Focus,
        Display,
        Power,
        Vision,
        Panorama,
        Scan,
        Sensor,
        Input,
        Configuration
    }
}
