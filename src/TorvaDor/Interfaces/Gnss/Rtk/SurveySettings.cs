namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// What a survey runs with: the correction source and the transformations applied to its positions; further settings can follow in a chain.
    /// </summary>
    public class SurveySettings
    {
        public ICorrectionDataSource CorrectionDataSource { get; set; }
        public IDatumTransformation DatumTransformation { get; set; }
        public IVerticalAdjustment VerticalAdjustment { get; set; }
        public SurveySettings FollowingSettings { get; set; }
    }
}
