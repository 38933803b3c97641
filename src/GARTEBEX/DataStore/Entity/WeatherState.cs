/*
 * Field condition enums for sky state and wind strength, five values each.
 */
namespace GARTEBEX.DataStore.Entity
{
    public enum WeatherState
    {
        Sunny,
        Cloudy,
        Rainy,
        Snowy,
        Foggy
    }

    public enum WindState
    {
        Calm,
        GentleBreeze,
        Moderate,
        Fresh,
        NearGale
    }
}
