// The project's IFix patch loader (IFixer.IFixManager, missing from the sources; StartLoadProgress calls
// Init() once the static resources are loading). It looks for a patch file under
// Application.persistentDataPath. None is shipped, and this build's IFix.Core.VirtualMachine is a
// stand-in that cannot run patch code, so a patch that is present is reported and not applied: every
// patch check (IFix.WrappersManagerImpl.IsPatched) stays false and each method runs its own code.
using System.IO;
using UnityEngine;

namespace IFixer
{
    public static class IFixManager
    {
        public const string PatchFileName = "Assembly-CSharp.patch.bytes";

        public static string PatchPath
        {
            get { return Path.Combine(Application.persistentDataPath, PatchFileName); }
        }

        public static void Init()
        {
            string path = PatchPath;
            if (!File.Exists(path))
            {
                return;
            }
            long size = new FileInfo(path).Length;
            Debug.LogWarning("IFix: patch file " + path + " (" + size + " bytes) found but not applied: this build's VirtualMachine stand-in cannot run patches, so every method runs its own code");
        }
    }
}
