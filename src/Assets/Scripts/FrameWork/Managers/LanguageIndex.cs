
/*
 * Numbers two languages: English as 0 and Chinese as 1.
 */
namespace Assets.Scripts.FrameWork.Managers
{
    public enum LanguageIndex
    {
        English = 0,
        Chinese = 1,
    }
}
