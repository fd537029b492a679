/*
 * Fetches the named sprite through the pool manager under the notice panel's name and shows it. If
 * nothing comes back, the current sprite stays.
 */
using Assets.Scripts.FrameWork.Managers;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Notice
{
    public class NoticeImagePart : MonoBehaviour
    {
        public Image image;

        public void Init(string imgName)
        {
            Debug.Log("设置IMG:" + imgName);
            Object sp = PoolManager.Instance.Spawn(imgName, PanelViewName.NoticPanel, typeof(Sprite));
            if (sp != null)
            {
                image.sprite = sp as Sprite;
                Debug.Log("设置IMG");
            }
        }
    }
}
