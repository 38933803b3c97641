/*
 * Indexed work item with timestamps; SetLabel is its only mutator here.
 */
using System;

namespace GARTEBEX.DataStore.Entity.Survey
{
    public interface IWorkCollection
    {
        string Label { get; }
        DateTime Created { get; }
        DateTime Modified { get; }
        int Index { get; }
        bool CanExport { get; }

        void SetLabel(string label);
    }
}
