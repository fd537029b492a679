using System.Collections;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI.Enum;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component
{
    /// <summary>
    /// 勋章图鉴光效: the toast of a newly won medal (UIManager.ShowRollMedal). It is shown through
    /// the line up, stays showTime seconds, then fades out and gives its place to the next one.
    /// </summary>
    public class RollMedalPanel : UI_Panel_Base
    {
        /// <summary>
        /// 勋章图标
        /// </summary>
        public Image medalIcon;

        /// <summary>
        /// 勋章名称
        /// </summary>
        public Text medalName;

        /// <summary>
        /// 勋章描述
        /// </summary>
        public Text medalTip;

        /// <summary>
        /// Seconds the toast stays after its fade-in.
        /// </summary>
        public float showTime = 2f;

        private Coroutine mShowCoroutine;

        public override EnumUILayer Layer
        {
            get { return EnumUILayer.Tip; }
        }

        /// <summary>
        /// Shows medal medalId (a Class_handbookmedal id) and takes it off the medals waiting to
        /// be shown.
        /// </summary>
        public void ShowMedal(int medalId)
        {
            TSingleBehaviour<GameDataManager>.Instance.ExUserData.illus.RemoveShowMedalIds(medalId);
            if (Class_handbookmedal.Data != null && Class_handbookmedal.Data.ContainsKey(medalId.ToString()))
            {
                Class_handbookmedal medal = Class_handbookmedal.Data[medalId.ToString()];
                medalIcon.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(medal.ResIcon, PanelViewName.RollMedalPanel, typeof(Sprite), false) as Sprite;
                medalName.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(medal.MedalName);
                medalTip.text = string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(medal.TypeText), medal.Para1.ToString(), medal.Para2.ToString());
            }
            // A second call while shown restarts the wait instead of fading out twice.
            if (mShowCoroutine != null)
            {
                StopCoroutine(mShowCoroutine);
            }
            mShowCoroutine = StartCoroutine(DoShow());
        }

        private IEnumerator DoShow()
        {
            while (!isFadeEnd)
            {
                yield return null;
            }
            yield return new WaitForSeconds(showTime);
            mShowCoroutine = null;
            FadeOut();
        }

        public override void OnFadeOutEnd()
        {
            UIManager.Instance.DelUI(PanelViewName.RollMedalPanel);
        }
    }
}
