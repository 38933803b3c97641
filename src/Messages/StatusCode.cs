/*
 * Byte status codes Status1 through Status18, each valued at its own number; the value 0 has no
 * member.
 */
namespace Messages
{
    internal enum StatusCode : byte
    {
        Status1 = 1,
        Status2 = 2,
        Status3 = 3,
        Status4 = 4,
        Status5 = 5,
        Status6 = 6,
        Status7 = 7,
        Status8 = 8,
        Status9 = 9,
        Status10 = 10,
        Status11 = 11,
        Status12 = 12,
        Status13 = 13,
        Status14 = 14,
        Status15 = 15,
        Status16 = 16,
        Status17 = 17,
        Status18 = 18
    }
}
