/*
 * Byte sensor kinds 1 to 9. The names do not follow the values: Sensor1 is 2, Sensor2 is 3 and
 * Sensor3 is 1.
 */
namespace Messages
{
    internal enum SensorKind : byte
    {
        Sensor1 = 2,
        Sensor2 = 3,
        Sensor3 = 1,
        Sensor4 = 4,
        Sensor5 = 5,
        Sensor6 = 6,
        Sensor7 = 7,
        Sensor8 = 8,
        Sensor9 = 9
    }
}
