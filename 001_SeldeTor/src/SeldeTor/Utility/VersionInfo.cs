using System;

namespace SeldeTor.Utility
{
	/// <summary>
	/// Provides the version of the SeldeTor library.
	/// </summary>
	public class VersionInfo
	{
		private static readonly VersionInfo _instance = new VersionInfo();

		private VersionInfo()
		{
		}

		/// <summary>
		/// Gets the instance of the <see cref="VersionInfo"/> class.
		/// </summary>
		public static VersionInfo Instance
		{
			get { return _instance; }
		}

		/// <summary>
		/// Gets the assembly version.
		/// </summary>
		public string AssemblyVersion
		{
			get { return typeof(VersionInfo).Assembly.GetName().Version.ToString(); }
		}
	}
}
