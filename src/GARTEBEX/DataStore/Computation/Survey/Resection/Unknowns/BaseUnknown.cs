namespace GARTEBEX.DataStore.Computation.Survey.Resection.Unknowns
{
    /// <summary>
    /// A parameter of the adjustment: solved for, or held at its value when fixed.
    /// </summary>
    internal abstract class BaseUnknown
    {
        public double Value { get; set; }

        public bool IsFixed { get; set; }

        /// <summary>
        /// Row and column of this unknown in the normal matrix, set when the adjustment starts.
        /// </summary>
        public int ArrayPosition { get; set; } = -1;

        public abstract BaseUnknownKey Key { get; }

        protected BaseUnknown(double value, bool isFixed = false)
        {
            Value = value;
            IsFixed = isFixed;
        }
    }

    /// <summary>Northing (X) of the instrument.</summary>
    internal sealed class Unknown_North : BaseUnknown
    {
        private static readonly BaseUnknownKey UnknownKey = new BaseUnknownKey(0, "North");
        public Unknown_North(double value) : base(value) { }
        public override BaseUnknownKey Key => UnknownKey;
    }

    /// <summary>Easting (Y) of the instrument.</summary>
    internal sealed class Unknown_East : BaseUnknown
    {
        private static readonly BaseUnknownKey UnknownKey = new BaseUnknownKey(1, "East");
        public Unknown_East(double value) : base(value) { }
        public override BaseUnknownKey Key => UnknownKey;
    }

    /// <summary>Elevation (Z) of the instrument.</summary>
    internal sealed class Unknown_Elevation : BaseUnknown
    {
        private static readonly BaseUnknownKey UnknownKey = new BaseUnknownKey(2, "Elevation");
        public Unknown_Elevation(double value) : base(value) { }
        public override BaseUnknownKey Key => UnknownKey;
    }

    /// <summary>Azimuth of the zero direction of the horizontal circle.</summary>
    internal sealed class Unknown_Orientation : BaseUnknown
    {
        private static readonly BaseUnknownKey UnknownKey = new BaseUnknownKey(3, "Orientation");
        public Unknown_Orientation(double value) : base(value) { }
        public override BaseUnknownKey Key => UnknownKey;
    }

    /// <summary>Ratio of a measured horizontal distance to the grid distance.</summary>
    internal sealed class Unknown_HorizontalScale : BaseUnknown
    {
        private static readonly BaseUnknownKey UnknownKey = new BaseUnknownKey(4, "HorizontalScale");
        public Unknown_HorizontalScale(double value, bool isFixed) : base(value, isFixed) { }
        public override BaseUnknownKey Key => UnknownKey;
    }
}
