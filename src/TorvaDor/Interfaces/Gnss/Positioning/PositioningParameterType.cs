namespace TorvaDor.Interfaces.Gnss.Positioning
{
    /// <summary>
    /// Kinds of positioning parameters; compared by reference.
    /// </summary>
    public class PositioningParameterType
    {
        public static readonly PositioningParameterType<IPositioningParameterRate> Rate = new PositioningParameterType<IPositioningParameterRate>("Rate");
        public static readonly PositioningParameterType<IPositioningParameterMotionState> MotionState = new PositioningParameterType<IPositioningParameterMotionState>("MotionState");

        private readonly string _name;

        protected PositioningParameterType(string name)
        {
            _name = name;
        }

        public override string ToString()
        {
            return _name;
        }
    }

    /// <summary>
    /// The typed kind of a positioning parameter.
    /// </summary>
    public class PositioningParameterType<TPositioningParameter> : PositioningParameterType where TPositioningParameter : IPositioningParameter
    {
        public PositioningParameterType(string name) : base(name) { }
    }
}
