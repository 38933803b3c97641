/*
 * Assembly-level attribute holding one build version string; it can be applied once per assembly,
 * and a null version throws ArgumentNullException.
 */
using System;

namespace VersionInfo
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    class BuildVersionAttribute : Attribute
    {
        public BuildVersionAttribute(string version) { if (version == null) throw new ArgumentNullException("version"); Version = version; }
        public string Version { get; private set; }
    }
}
