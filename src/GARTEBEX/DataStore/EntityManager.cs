/*
 * Holds collection names shared by the data store and moves an entity version forward through
 * migration steps run in a fixed order.
 */
using LiteDB;

#pragma warning disable CS0618

namespace GARTEBEX.DataStore
{
    internal static class EntityManager
    {
        public const string ReferencesCollection = "internal_references";
        public const string SettingsCollection = "settings";
        public const string ProjectSettingsCollection = "project_settings";
        public const string SystemSettingsCollection = "system_settings";

        /// <summary>
        /// Order matters: a version of 0 becomes 1 in the first step and then 2 in the second, so
        /// one call carries it to 2. Any version other than 0 or 1 passes through unchanged.
        /// </summary>
        public static void Migration(int oldEntityVersion)
        {
            oldEntityVersion = Migration_v1(oldEntityVersion);
            oldEntityVersion = Migration_v2(oldEntityVersion);
        }

        private static int Migration_v1(int oldEntityVersion)
        {
            return oldEntityVersion switch
            {
                0 => 1,
                _ => oldEntityVersion
            };
        }

        private static int Migration_v2(int oldEntityVersion)
        {
            return oldEntityVersion switch
            {
                1 => 2,
                _ => oldEntityVersion
            };
        }
    }
}
