/*
 * Holds one stakeout guidance result as six pairs. Each pair is a Direction and the matching
 * remaining angle or distance, mirroring the outputs of the StakeoutCalculator methods. The
 * setters and the constructor are internal, so only code in this assembly creates and fills it.
 */
namespace GARTEBEX.DataStore.Computation.Survey.Stakeout
{
    using GARTEBEX.DataStore.Computation.Data;
    using GARTEBEX.DataStore.Entity.Survey.Stakeout;
    using GARTEBEX.Model.Raw;

    /// <summary>
    /// 杭打ちガイドの残差データオブジェクトを定義します。
    /// </summary>
    public sealed class StakeoutResidual
    {
        public Direction DirectionHorizontalAngle { get; internal set; }
        public Angle RemainHorizontalAngle { get; internal set; }
        public Direction DirectionVerticalAngle { get; internal set; }
        public Angle RemainVerticalAngle { get; internal set; }
        public Direction DirectionHorizontalDistance { get; internal set; }
        public Distance RemainHorizontalDistance { get; internal set; }
        public Direction DirectionVerticalDistance { get; internal set; }
        public Distance RemainVerticalDistance { get; internal set; }
        public Direction DirectionWidth { get; internal set; }
        public Distance RemainWidth { get; internal set; }
        public Direction DirectionDepth { get; internal set; }
        public Distance RemainDepth { get; internal set; }
        /// <summary>
        /// Internal, so instances come only from this assembly.
        /// </summary>
        internal StakeoutResidual() { }
    }
}
