/*
 * Nine option values from 1 through 0x100, each a distinct power of two, so they combine without
 * overlap.
 */
namespace Messages
{
    internal enum OptionFlags : uint
    {
        Option1 = 1u,
        Option2 = 2u,
        Option3 = 4u,
        Option4 = 8u,
        Option5 = 0x10u,
        Option6 = 0x20u,
        Option7 = 0x40u,
        Option8 = 0x80u,
        Option9 = 0x100u
    }
}
