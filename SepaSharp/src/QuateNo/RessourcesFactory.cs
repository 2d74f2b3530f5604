using System.IO;
using LanvoRo;
using TalmeRex;

namespace QuateNo {
	/// <summary>
	/// base folders of the server, read from the AisConfiguration_Paths section: one ConfigPath
	/// per FileSystemBasePathType, named as the type; a relative url is taken from the folder of
	/// the program
	/// </summary>
	public static class RessourcesFactory {
		public static string GetBasePath(FileSystemBasePathType basePathType) {
			return GetBasePath(basePathType, null, false);
		}

		/// <summary>
		/// the folder of the type, or its sub folder when given; created when asked
		/// </summary>
		public static string GetBasePath(FileSystemBasePathType basePathType, string subFolder, bool create) {
			string path = Path.GetFullPath(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, PridalinConfigurationSection_Paths.GetConfigByName(basePathType.ToString()).url));
			if (!string.IsNullOrEmpty(subFolder))
				path = Path.Combine(path, subFolder);
			if (create && !Directory.Exists(path))
				Directory.CreateDirectory(path);
			return path;
		}
	}
}
