// The IFix injector's generated patch lookup (missing from the sources, written from its callers): the
// injected checks in GiftView and ChapterGiftSlot ask it whether a method has a patch and, if so, for
// the wrapper that runs it. It reads ILFixDynamicMethodWrapper.wrapperArray, which a loaded patch would
// fill (see IFixer.IFixManager); no patch is loaded in this build, so nothing is ever patched.
using System;

namespace IFix
{
    public static class WrappersManagerImpl
    {
        public static bool IsPatched(int id)
        {
            ILFixDynamicMethodWrapper[] wrappers = ILFixDynamicMethodWrapper.wrapperArray;
            return wrappers != null && id >= 0 && id < wrappers.Length && wrappers[id] != null;
        }

        public static ILFixDynamicMethodWrapper GetPatch(int id)
        {
            if (!IsPatched(id))
            {
                throw new InvalidOperationException("IFix: method " + id + " has no patch");
            }
            return ILFixDynamicMethodWrapper.wrapperArray[id];
        }
    }
}
