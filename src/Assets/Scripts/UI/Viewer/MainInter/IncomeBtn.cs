/*
 * Switches an income button between two states. The ready state shows its label and replays its
 * effect. The waiting state shows an icon and a countdown refreshed every second. The countdown is
 * the output period minus the seconds since profit was last taken for the shop whose ID is the
 * current scene name.
 */
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.MainInter
{
    public class IncomeBtn : MonoBehaviour
    {
        public GameObject fx, TickTip;
        public Text Name, Time;
        public GameObject icon;

        private void Start()
        {
            Name.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("shop_income");
        }

        public void SetShowType(bool canGet)
        {
            if (canGet)
            {
                icon.SetActive(false);
                fx.SetActive(false);
                // Turning fx off and then on again restarts it even if it was already active, so
                // each ready call replays the effect.
                fx.SetActive(true);
                Name.gameObject.SetActive(true);
                TickTip.SetActive(false);
                CancelInvoke();
            }
            else
            {
                icon.SetActive(true);
                fx.SetActive(false);
                Name.gameObject.SetActive(false);
                TickTip.SetActive(true);
                InvokeRepeating("UpDateTime", 0f, 1f);
            }
        }

        void UpDateTime()
        {
            // currentSceneName must parse as an int for the shop lookup; int.Parse throws
            // otherwise.
            var time = Utils.Util.GetCurServerTime -
                       TSingleBehaviour<GameDataManager>.Instance.GetDataShop
                           .GetShopInfoByID(int.Parse(TSingleBehaviour<GameDataManager>.Instance.currentSceneName))
                           .ProfitInfo.takeProfitTime;
            // Remaining time, e.g. an output period of 3600 with 600 seconds elapsed since
            // takeProfitTime gives 3000 seconds to format.
            time = GameDataManager.OutputPreTime - time;
            Time.text = Utils.Util.GetTimeStrByTime(time).ToString();
        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
