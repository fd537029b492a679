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
        }
    }
}
