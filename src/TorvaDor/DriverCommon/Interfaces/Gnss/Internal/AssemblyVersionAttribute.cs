/*
 * An assembly-level attribute that carries one version string and may appear only once per
 * assembly; the value is set once in the constructor.
 */
using System;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Internal
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false)]
	internal class AssemblyVersionAttribute : Attribute
	{
		private string _version;

		public AssemblyVersionAttribute(string version)
		{
			// A null version throws ArgumentNullException, but an empty string is accepted.
			if (version == null)
			{
				throw new ArgumentNullException("version");
			}
			this.Version = version;
		}

		public string Version
		{
			get
			{
				return this._version;
			}
			private set
			{
				this._version = value;
			}
		}
	}
}
