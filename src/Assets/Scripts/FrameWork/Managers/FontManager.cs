/*
 * Singleton meant for font setup and lookup; as written, Init does nothing and GetTextFont returns
 * null for any name.
 */
using UnityEngine;
using UDCore.UD.Single;
using UnityEngine.UI;

namespace Assets.Scripts.FrameWork.Managers
{
    /// <summary>
    /// 字体管理
    /// </summary>
    public class FontManager : TSingle<FontManager>
    {
        /// <summary>
        /// 初始化字体
        /// </summary>
        public void Init()
        {

        }

        public Font GetTextFont(string fontname)
        {
            return null;
        }
    }
}
