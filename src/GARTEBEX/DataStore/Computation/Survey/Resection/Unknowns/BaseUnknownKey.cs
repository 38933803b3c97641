using System;

namespace GARTEBEX.DataStore.Computation.Survey.Resection.Unknowns
{
    /// <summary>
    /// Identifies an unknown of the adjustment. Unknowns with equal keys are one unknown, and the
    /// key order fixes their place in the normal matrix.
    /// </summary>
    internal sealed class BaseUnknownKey : IComparable<BaseUnknownKey>, IComparable
    {
        private readonly int _order;

        public string Name { get; }

        public BaseUnknownKey(int order, string name)
        {
            _order = order;
            Name = name;
        }

        public int CompareTo(BaseUnknownKey other) => _order.CompareTo(other._order);

        public int CompareTo(object obj) => CompareTo((BaseUnknownKey)obj);

        public override string ToString() => Name;
    }
}
