/*
 * A polygonal frame built from Angles vertices that can be added, removed one at a time, or
 * cleared.
 */
using GARTEBEX.DataStore.Computation.Data;
using System.Collections.Generic;

namespace GARTEBEX.InstrumentControl.Unit.Frame
{
    public interface IPolygonalFrame : IFrame
    {
        IEnumerable<Angles> Vertices { get; }

        void Add(Angles angle);

        void Remove(Angles angle);

        void Clear();
    }
}
