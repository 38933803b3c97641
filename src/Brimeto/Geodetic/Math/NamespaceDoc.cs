/*
 * Holds no members and declares only an empty class in this namespace.
 */
namespace Brimeto.Geodetic.Math
{
    public class NamespaceDoc
    {
    }
}
