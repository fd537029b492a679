/*
 * String constants naming GM commands; each value is the same text as its field name.
 */
namespace Assets.Scripts.GameServer.Content.GMMessage
{
    public class GMCMD
    {
        public GMCMD() { }
        /// <summary>
        /// These are static fields rather than const, so code can reassign them at run time.
        /// </summary>
        public static string AddItem = "AddItem";

        public static string SkipLevel = "SkipLevel";

        public static string Cheat = "Cheat";

        public static string SkipLevels = "SkipLevels";

        public static string AchvDone = "AchvDone";

        public static string AddExp = "AddExp";

        public static string AddSatis = "AddSatis";

        public static string SpawnOrder = "SpawnOrder";
    }
}
