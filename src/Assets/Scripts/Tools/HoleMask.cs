/*
 * A Mask that counts a raycast as hitting it only where its sprite is nearly transparent, so input
 * passes through where the sprite is opaque. The screen point becomes a rect position measured
 * from the bottom-left corner. That position maps to a texel of the sprite's texture, scaled for
 * Simple images and nine-slice aware for Sliced ones. The hit is accepted when that texel's alpha
 * is below 0.3.
 */
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Scripts.Tools
{
    public class HoleMask : Mask
    {
        private float alpahThreshold = 0.3f;
        public override bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
        {
            if (!isActiveAndEnabled)
            {
                // An inactive mask treats every point as a hit.
                return true;
            }

            Image maskImage = GetComponent<Image>();
            Sprite maskSprite = GetComponent<Image>().sprite;
            if (maskSprite == null || maskImage == null)
            {
                // Without a sprite, the whole rect counts as a hit.
                return true;
            }

            Vector2 local;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, sp, eventCamera, out local);
            Rect rect = GetComponent<Image>().GetPixelAdjustedRect(); // 应该不需要
            // Moves the pivot-relative local point so (0,0) is the bottom-left corner; with pivot
            // 0.5 and width 200, local x -100 becomes 0.
            Vector2 newSp = new Vector2(local.x + rectTransform.pivot.x * rectTransform.rect.width,
                local.y + rectTransform.pivot.y * rectTransform.rect.height);

            Rect textureRect = maskSprite.textureRect;
            Rect spriteSizeRect = rectTransform.rect;

            int textureX = 0;
            int textureY = 0;

            switch (maskImage.type)
            {
                case Image.Type.Simple:
                default:
                    // Proportional mapping: a sprite rect at x 50, 100 texels wide, shown 200
                    // wide, maps newSp.x 100 to texel 50 + 100*100/200 = 100.
                    textureX = Mathf.FloorToInt(textureRect.x + textureRect.width * newSp.x / spriteSizeRect.width);
                    textureY = Mathf.FloorToInt(textureRect.y + textureRect.height * newSp.y / spriteSizeRect.height);
                    break;

                case Image.Type.Sliced:

                    Vector4 border = maskSprite.border;

                    // x 轴划分
                    if (newSp.x < border.x)
                    {
                        // The left border maps one to one from the sprite's left edge, treating
                        // one rect unit as one texel.
                        textureX = Mathf.FloorToInt(textureRect.x + newSp.x);
                    }
                    else if (newSp.x > spriteSizeRect.width - border.z)
                    {
                        // The right border is measured back from the sprite's right edge, also one
                        // to one.
                        textureX = Mathf.FloorToInt(textureRect.x + textureRect.width - (spriteSizeRect.width - newSp.x));
                    }
                    else
                    {
                        // The middle band stretches: with borders 10 and 10, rect width 200 and
                        // texture width 40, newSp.x 105 maps to x + 10 + (95/180)*20, which floors
                        // to x + 20.
                        textureX = Mathf.FloorToInt(textureRect.x + border.x + (newSp.x - border.x) / (spriteSizeRect.width - border.x - border.z) * (textureRect.width - border.x - border.z));
                    }

                    // y 轴划分
                    if (newSp.y < border.y)
                    {
                        // Vertical mapping mirrors the horizontal one, with border.y as the bottom
                        // border and border.w as the top.
                        textureY = Mathf.FloorToInt(textureRect.y + newSp.y);
                    }
                    else if (newSp.y > spriteSizeRect.height - border.w)
                    {
                        textureY = Mathf.FloorToInt(textureRect.y + textureRect.height - (spriteSizeRect.height - newSp.y));
                    }
                    else
                    {
                        textureY = Mathf.FloorToInt(textureRect.y + border.y + (newSp.y - border.y) / (spriteSizeRect.height - border.y - border.w) * (textureRect.height - border.y - border.w));
                    }
                    break;
            }

            try
            {
                // GetPixel throws a UnityException when the texture is not readable.
                Color color = maskSprite.texture.GetPixel(textureX, textureY);
                return color.a < alpahThreshold;
            }
            catch (UnityException e)
            {
                Debug.LogError("Mask texture not readable, set your sprite to Texture Type 'Advanced' and check 'Read/Write Enabled'" + e.Message);
                // Fallback when pixels cannot be read: points inside the rect are not hits and
                // points outside are.
                return !RectTransformUtility.RectangleContainsScreenPoint(rectTransform, sp, eventCamera);
            }
        }
    }
}
