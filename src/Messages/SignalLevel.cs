/*
 * Byte signal levels Level1 through Level17. Each member's value equals its number, so no member
 * has the value 0.
 */
namespace Messages
{
    internal enum SignalLevel : byte
    {
        Level1 = 1,
        Level2 = 2,
        Level3 = 3,
        Level4 = 4,
        Level5 = 5,
        Level6 = 6,
        Level7 = 7,
        Level8 = 8,
        Level9 = 9,
        Level10 = 10,
        Level11 = 11,
        Level12 = 12,
        Level13 = 13,
        Level14 = 14,
        Level15 = 15,
        Level16 = 16,
        Level17 = 17
    }
}
