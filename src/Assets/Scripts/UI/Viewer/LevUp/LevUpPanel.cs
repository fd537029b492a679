/*
 * Shows the level-up reward panel. Start clears the player's level-up flag, shows the new level
 * and the stamina before and after this level's recovery, and clones the reward template once for
 * each reward entry. It then tells the rookie panel to move and starts DoFadeIn, which plays a
 * sound, an entrance effect, the fadeIdle animation and then the idle effect in sequence. The Next
 * button only closes the panel once the base class's isFadeEnd is set. OnFadeOutEnd reverses the
 * rookie panel move and deletes this panel through UIManager.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.UI.Component.Effect;
using Assets.Scripts.UI.Enum;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.LevUp
{
    public class LevUpPanel : UI_Panel_Base
    {
        public string fadeIdle;                   //遮罩渐隐
        public Transform rewardContent;
        public GameObject RewardItem;
        public Text phyStrangthNowNum;
        public Text phyStrangthLastNum;
        public Text LevNum;
        public Button NextButton;
        public string fadeInEffectName;     //入场特效  用于gru挂脚本
        public string idleEffectName;       //默认未知特效  用于gru挂脚本
        TemplateEffectCachePlay effectPlay;
        public Text btnText;

        private void Awake()
        {
            SetTextLanguage();

        }



        public void SetTextLanguage()
        {
            btnText.text = LanguageManager.Instance.GetLanguageStr("levelup_next");
        }

        public override EnumUILayer Layer => EnumUILayer.Tip;

        void Start()
        {
            // Fetched here rather than in Awake, but still before DoFadeIn starts, which needs it
            // for both effects.
            effectPlay = gameObject.GetComponent<TemplateEffectCachePlay>();
            GameDataManager.Instance.GetDataPlayer.isLevUp = false;
            NextButton.onClick.AddListener(ClickClose);
            LevNum.text = GameDataManager.Instance.GetDataPlayer.level.ToString();
            // Rewards are looked up under level minus one, so reaching level 5 reads table entry
            // 4; a missing entry leaves the stamina texts and reward list untouched.
            int key = GameDataManager.Instance.GetDataPlayer.level - 1;
            // The template is enabled so that each clone starts active, then disabled again below
            // so the template itself stays hidden.
            RewardItem.SetActive(true);
            if (Class_level.Data.ContainsKey(key))
            {
                // The earlier stamina value is the current value minus this level's recovery,
                // clamped at zero: with 30 now and 50 recovered, 30 - 50 = -20 is shown as 0.
                int tap = GameDataManager.Instance.GetDataItem.GetHPNum() - Class_level.Data[key].ApRecover;
                tap = tap < 0 ? 0 : tap;
                phyStrangthLastNum.text = tap.ToString();
                phyStrangthNowNum.text = GameDataManager.Instance.GetDataItem.GetHPNum().ToString();
                foreach (var value in Class_level.Data[key].Reward)
                {
                    Debug.Log("jiangli");
                    // This local shadows the component's own gameObject property inside the loop.
                    GameObject gameObject = GameObject.Instantiate(RewardItem, rewardContent);
                    gameObject.GetComponent<LevUpRewardItem>().ReSetItem(value.Key, value.Value);
                }
            }
            RewardItem.SetActive(false);
            // The rookie panel is only adjusted if it is currently open; OnFadeOutEnd calls
            // SetPanelMove(false) to undo this.
            UIBase rookiePanel = UIManager.Instance.GetUI(PanelViewName.RookiePanel);
            if (rookiePanel != null)
            {
                (rookiePanel as Rookie.RookiePanel).SetPanelMove(true);
            }

            StartCoroutine(DoFadeIn());
        }

        IEnumerator DoFadeIn()
        {
            TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_userlevel_levelup);
            effectPlay.effectName = fadeInEffectName;
            effectPlay.SetGroupName(EnumPoolGroupName.PoolGroup_MainInterFade, 2f); //入效果
            effectPlay.showEffect(true);
            // Waits for the length of the base class's fadeIn clip before switching to fadeIdle,
            // then another second before the idle effect starts.
            yield return new WaitForSeconds(anim[fadeIn].length);
            anim.Play(fadeIdle);  //遮罩渐隐
            yield return new WaitForSeconds(1);
           

            effectPlay.effectName = idleEffectName;
            effectPlay.SetGroupName(EnumPoolGroupName.PoolGroup_MainInterFade, 0);  //未知特效
            effectPlay.showEffect(true);
            
            yield return 0;
        }

        void Update()
        {
        }

        public void ClickClose()
        {
            // Clicks made before the fade-in has finished are ignored.
            if (isFadeEnd)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                FadeOut();
            }
        }

        public override void OnFadeOutEnd()
        {
            UIBase rookiePanel = UIManager.Instance.GetUI(PanelViewName.RookiePanel);
            if (rookiePanel != null)
            {
                (rookiePanel as Rookie.RookiePanel).SetPanelMove(false);
            }
            UIManager.Instance.DelUI(PanelViewName.LevUpPanel);
        }
    }
}
