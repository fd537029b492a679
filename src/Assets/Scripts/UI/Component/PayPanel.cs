/*
 * Panel whose one button broadcasts the show-pay event with pay id 1 and then fades the panel out;
 * when the fade ends, the panel removes itself through UIManager.
 */
using Assets.Scripts.Event;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component
{
    public class PayPanel : UI_Panel_Base
    {
        public Button ConfigButton;

        // Use this for initialization
        void Start()
        {
            ConfigButton.onClick.AddListener(OnClickConfigBtn);
        }

        private void OnClickConfigBtn()
        {
            var payId = 1;
            EventMgr.Instance.DispatchEvent(new CoreEvent<int>(EnumEventType.ActionStartShowPay, payId));
            // Removal is left to OnFadeOutEnd so the fade can finish first.
            FadeOut();
        }

        // Update is called once per frame
        void Update()
        {

        }

        public override void OnFadeOutEnd()
        {
            UIManager.Instance.DelUI(PanelViewName.PayPanel);
        }
    }
}
