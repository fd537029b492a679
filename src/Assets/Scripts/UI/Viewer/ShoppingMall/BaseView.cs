/*
 * Base for the mall's tab views; ShoppingMallPanel calls OnClose on the previous view when
 * switching tabs, and here it does nothing.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Scene2D;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.ShoppingMall
{
    public class BaseView : MonoBehaviour
    {
        public virtual void OnClose()
        {
        }

    }
}
