namespace GARTEBEX.DataStore.Entity.Setting
{
    /// <summary>
    /// The surveyor and instrument written into exported files in place of those recorded with
    /// the survey.
    /// </summary>
    public sealed class UserInfo : BaseDependentSetting, ISystemDependentSetting
    {
        public string Surveyer
        {
            get => Values.GetString(nameof(Surveyer)) ?? string.Empty;
            set => Values.SetString(nameof(Surveyer), value);
        }

        public string Model
        {
            get => Values.GetString(nameof(Model)) ?? string.Empty;
            set => Values.SetString(nameof(Model), value);
        }

        public string Serial
        {
            get => Values.GetString(nameof(Serial)) ?? string.Empty;
            set => Values.SetString(nameof(Serial), value);
        }
    }
}
