/*
 * Handbook categories numbered 0 to 3: medal, story, customer and food.
 */
namespace Assets.Scripts.UI.Viewer.HandBook
{
    public enum HandBookType
    {
        medal = 0,
        story = 1,
        customer = 2,
        food = 3
    }
}
