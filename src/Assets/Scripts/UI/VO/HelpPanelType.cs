/*
 * Help panel kinds numbered from 1 to 6, so the default value 0 matches none of them.
 */
namespace Assets.Scripts.UI.VO
{
    public enum HelpPanelType
    {
        MainUpHelp = 1,
        RaceHelp = 2,
        HalloweenHelp = 3,
        SpinHelp = 4,
        PropsHelp = 5,
        BoostsHelp = 6
    }
}
