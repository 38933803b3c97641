namespace GARTEBEX.DataStore.Entity.Project
{
    /// <summary>
    /// システムデータベースに登録されたプロジェクトを表します。
    /// </summary>
    public sealed class ProjectEntity : BaseEntity
    {
        [Indexes]
        public string Name { get; private set; } = string.Empty;

        /// <summary>
        /// The last index given to a work collection of this project.
        /// </summary>
        private int Index { get; set; }

        public ProjectEntity() { }

        internal ProjectEntity(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Advances the collection counter and returns the new value; ProjectManager.Update
        /// stores it.
        /// </summary>
        internal int IncrementIndex() => ++Index;

        protected override void Mapping(DocumentValueCollection collection)
        {
            Name = collection.GetString(nameof(Name)) ?? string.Empty;
            Index = collection.GetInt(nameof(Index));
        }

        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();
            collection.SetString(nameof(Name), Name);
            collection.SetInt(nameof(Index), Index);
            return collection;
        }
    }
}
