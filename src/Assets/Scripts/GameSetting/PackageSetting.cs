/*
 * Static build and package values (version strings, server name, default language, a
 * language-switch flag and the package name), kept as plain mutable fields for other code to read.
 */
using Assets.Scripts.FrameWork.Managers;

namespace Assets.Scripts.GameSetting
{
	public class PackageSetting
	{
		public static string bundleversion = "1.1.4.08";

		public static string versioncode = "11408";

		public static string buildtime = "2020-07-22 13:58:23";

		public static string servername = "Server_Release";

		public static string clientversion = "1.1.4.08";

		public static string inclientversion = "1.1.4.08";

		public static bool changelanguageenable = true;

		public static LanguageIndex language = LanguageIndex.Chinese;

		public static string packagename = "com.quaranor.mwtpd";
	}
}
