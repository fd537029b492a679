/*
 * Numbers the operation sound effects 1 through 27. Each name has the form fx_ followed by an area
 * prefix (rookie, hawaii, flowertown or venice) and then a make or click sound, and the areas
 * appear in that order.
 */
namespace Assets.Scripts.FrameWork.Managers.Audio
{
    /// <summary>
    /// 操作音效
    /// </summary>
    public enum EnumOprationAudio
    {
        /// <summary>
        /// Values are explicit and run without gaps from 1, so a new sound appended at the end
        /// takes 28.
        /// </summary>
        fx_rookie_make_drink = 1,
        fx_rookie_make_cake = 2,
        fx_rookie_make_lorrovo = 3,
        fx_rookie_click_material = 4,
        fx_rookie_click_sauce = 5,
        /// <summary>
        /// The hawaii group starts here at 6, straight after the five rookie sounds.
        /// </summary>
        fx_hawaii_make_frozen = 6,
        fx_hawaii_make_sundae = 7,
        fx_hawaii_make_drink = 8,
        fx_hawaii_make_pudding = 9,
        fx_hawaii_click_iceblockmaterial = 10,
        fx_hawaii_click_sundaematerial = 11,
        fx_hawaii_click_sauce = 12,
        fx_hawaii_click_addition = 13,
        fx_flowertown_make_cake = 14,
        fx_flowertown_make_coffee = 15,
        fx_flowertown_make_lorrovo = 16,
        fx_flowertown_click_cakematerial = 17,
        fx_flowertown_click_lorrovo = 18,
        fx_flowertown_click_cakelorrovo = 19,
        fx_flowertown_click_addition = 20,
        /// <summary>
        /// The venice group holds 21 to 27 and ends the enum.
        /// </summary>
        fx_venice_make_fryingpan = 21,
        fx_venice_make_tiramisucake = 22,
        fx_venice_make_rumcake = 23,
        fx_venice_make_drink = 24,
        fx_venice_click_material = 25,
        fx_venice_click_lorrovo = 26,
        fx_venice_click_addition = 27,
    }
}
