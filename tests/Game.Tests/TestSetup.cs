using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Game.Tests
{
    internal static class TestSetup
    {
        // The engine's persistentDataPath (PlayerPrefs, downloads) is a fresh folder for each test run.
        [ModuleInitializer]
        internal static void Init()
        {
            string path = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);
            Directory.CreateDirectory(path);
            Environment.SetEnvironmentVariable("GAME_PERSISTENT_PATH", path);
            // The game's statistics posts (StaticsManager) go to a closed local port, never to the code's own address.
            if (Environment.GetEnvironmentVariable("GAME_BASE_URL") == null)
            {
                Environment.SetEnvironmentVariable("GAME_BASE_URL", "http://127.0.0.1:1/");
            }
        }
    }
}
