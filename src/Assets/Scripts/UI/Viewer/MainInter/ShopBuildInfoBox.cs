/*
 * Shows the current shop's bonus attributes. Start spawns the three icons from the pool named by
 * sbibox and sets the localized tip. InitData fills the business-time, waiting-time and batter
 * texts from the shop info whose ID is the current scene name. ReShowAlpha refreshes those values
 * and then plays the show animation. The pool is destroyed with this object when the pool manager
 * still exists.
 */
using System.Collections;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Network.UserData;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.MainInter
{
    public class ShopBuildInfoBox : MonoBehaviour
    {
        private string sbibox = "ShopBuildInfoBoxPool";
        private ClientShopInfo csi;

        public Image businessTimeImg, waiteTimeImg, batterImg;

        public Text businessTimeText, waiteTimeText, batterText, tip;

        public Animation showAnimation;

        void Start()
        {
            businessTimeImg.sprite =
                TSingleBehaviour<PoolManager>.Instance.Spawn("ui_game_shop_worktime", sbibox, typeof(Sprite)) as Sprite;
            waiteTimeImg.sprite =
                TSingleBehaviour<PoolManager>.Instance.Spawn("ui_game_shop_waittime", sbibox, typeof(Sprite)) as Sprite;
            batterImg.sprite =
                TSingleBehaviour<PoolManager>.Instance.Spawn("ui_game_shop_moneyplus", sbibox, typeof(Sprite)) as
                    Sprite;
            tip.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("shop_attributes");
        }

        public void InitData()
        {
            // currentSceneName must parse as an int; int.Parse throws otherwise.
            csi = TSingleBehaviour<GameDataManager>.Instance.GetDataShop.GetShopInfoByID(int.Parse(
                TSingleBehaviour<GameDataManager>.Instance.currentSceneName));
            // Values read as bonuses, e.g. add_businessTime 30 becomes +30s and add_batter 5
            // becomes +5%.
            businessTimeText.text = "+" + csi.add_businessTime + "s";
            waiteTimeText.text = "+" + csi.add_waiteTime + "s";
            batterText.text = "+" + csi.add_batter + "%";
        }

        public void ReShowAlpha()
        {
            InitData();
            StartCoroutine(waitShowAlpha());
        }

        IEnumerator waitShowAlpha()
        {
            // Playback is deferred to the end of the current frame rather than started inside the
            // ReShowAlpha call.
            yield return new WaitForEndOfFrame();
            showAnimation.Play();
        }

        private void OnDestroy()
        {
            // The pool manager instance is checked first, since it may already be gone when this
            // object is destroyed.
            if (TSingleBehaviour<PoolManager>.Instance != null)
            {
                TSingleBehaviour<PoolManager>.Instance.DestroyPool(sbibox);
            }
        }

        void Update()
        {

        }
    }
}
