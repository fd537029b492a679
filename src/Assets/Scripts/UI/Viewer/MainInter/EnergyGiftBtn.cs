/*
 * Runs the main-screen energy gift button. On Start it hooks its click, reads the gift box info
 * from the mall data, labels itself from the language table, and hides itself when there is no
 * box. A click opens the energy gift panel and initialises it. While the button is enabled, a
 * once-per-second tick shows the time left.
 */
using UnityEngine;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Utils;
using UnityEngine.UI;
using LorroVo.Network.Proto;

namespace Assets.Scripts.UI.Viewer.MainInter
{
    public class EnergyGiftBtn : MonoBehaviour
    {
        public Text name;
        public Text leftTime;

        private MallBoxInfo tmpInfo;
        // Start is called before the first frame update
        void Start()
        {

            gameObject.GetComponent<Button>().onClick.AddListener(OnClickEnergyGiftBtn);

            tmpInfo = GameDataManager.Instance.GetDataMall.GetEneryGiftBox();

            name.text = LanguageManager.Instance.GetLanguageStr("Energy_Gift_Button");

            if (tmpInfo == null)
            {
                gameObject.SetActive(false);
            }
        }

        private void OnClickEnergyGiftBtn()
        {
            UIManager.Instance.ShowUI(PanelViewName.EneryGiftPanel, (result) =>
            {
                (result.BaseView as EnergyGiftPanel.EnergyGiftPanel).Init();
            });
        }

        private void OnEnable()
        {
            // The tick starts at once and repeats every second, and OnDisable cancels it, so the
            // countdown runs only while the button is active.
            InvokeRepeating("UpdateLeftTime", 0, 1);
        }

        private void UpdateLeftTime()
        {
            // Time left is the box close time minus the current server time. At zero or below, the
            // button deactivates itself, which fires OnDisable and stops the repeating call.
            var time = tmpInfo.closeTime - Util.GetCurServerTime;
            if (time <= 0)
            {
                gameObject.SetActive(false);
            }

            leftTime.text = Util.GetTimeStrByTime(time).ToString();
        }

        private void OnDisable()
        {
            CancelInvoke();
        }

        // Update is called once per frame
        void Update()
        {
        
        }
    }
}
