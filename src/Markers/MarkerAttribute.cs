/*
 * Defines an empty internal attribute class that carries no data and is applied to itself.
 */
namespace Markers
{
    using System;

    [Marker]
    internal sealed class MarkerAttribute : Attribute
    {
    }
}
