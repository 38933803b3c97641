namespace TorvaDor.Interfaces.TotalStation.Search
{
    /// <summary>
    /// Kinds of search parameter; the later names are other names of the first ones.
    /// </summary>
    public enum SearchParameterType
    {
        LimitedAngles,
        LimitedHorizontalAngle,
        LineOfSight,
        SearchAbsolute,
        SearchMode,
        SearchView,
        TargetMode,
        LimitedAnglesLongRange,
        RelativeAngles = LimitedAngles,
        HorizontalAngle = LimitedHorizontalAngle,
        AbsoluteAngles = SearchAbsolute,
        Mode = SearchMode,
        View = SearchView,
        SearchParameterTypeRelativeAngles = LimitedAngles,
        SearchParameterTypeHorizontalAngle = LimitedHorizontalAngle,
        SearchParameterTypeLineOfSight = LineOfSight,
        SearchParameterTypeAbsoluteAngles = SearchAbsolute,
        SearchParameterTypeSearchMode = SearchMode,
        SearchParameterTypeSearchView = SearchView,
        SearchParameterTypeTargetMode = TargetMode,
        SearchParameterTypeRelativeAnglesLongRange = LimitedAnglesLongRange
    }
}
