/*
 * Defines an empty internal attribute class that carries no data, itself tagged with Marker.
 */
namespace Markers
{
    using System;

    [Marker]
    internal sealed class JitDebuggerAttribute : Attribute
    {
    }
}
