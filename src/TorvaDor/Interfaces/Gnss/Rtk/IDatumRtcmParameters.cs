namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Datum transformation parameters received in RTCM messages.
    /// </summary>
    public interface IDatumRtcmParameters
    {
        int MessageNumber { get; set; }
        int SourceNameCounter { get; set; }
        string SourceName { get; set; }
        string SourceKey { get; set; }
        int TargetNameCounter { get; set; }
        string TargetName { get; set; }
        string TargetKey { get; set; }
        int SystemIDNumber { get; set; }
        int InvolvedTransformationMessages { get; set; }
        int PlateNumber { get; set; }
        RtcmDatumCalculationType ComputationIndicator { get; set; }
        RtcmHeightIndicationType HeightIndicator { get; set; }
        double ValidAreaLatOrigin { get; set; }
        double ValidAreaLongOrigin { get; set; }
        double ValidAreaLatExtents { get; set; }
        double ValidAreaLongExtents { get; set; }
        double DX { get; set; }
        double DY { get; set; }
        double DZ { get; set; }
        double RX { get; set; }
        double RY { get; set; }
        double RZ { get; set; }
        double SF { get; set; }
        double MoloBadekasX { get; set; }
        double MoloBadekasY { get; set; }
        double MoloBadekasZ { get; set; }
        double SourceSemiMajorAxis { get; set; }
        double SourceSemiMinorAxis { get; set; }
        double TargetSemiMajorAxis { get; set; }
        double TargetSemiMinorAxis { get; set; }
        int Horz7PQualityIndicator { get; set; }
        int Vert7PQualityIndicator { get; set; }
    }
}
