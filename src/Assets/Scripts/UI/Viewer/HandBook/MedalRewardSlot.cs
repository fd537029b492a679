/*
 * Shows the reward box for a medal level in the handbook. ResetData stores the level and the lock
 * and done flags, then Reset picks the gift from Class_handbook and fills the name and button
 * label from the gift config. Reset also plays the idle box clip and effect, but only for a reward
 * that can be claimed. The button and the box both route to ClickRewardBtn, which is gated by this
 * slot's canClick and by parentUI.parentUI.canClickBtn. A claimable reward first plays the open
 * clip and waits for its length before calling parentUI.ClickRewardBtn; any other reward calls it
 * at once.
 */
using System.Collections;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.UI.Component.Effect;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.HandBook
{
    public class MedalRewardSlot : MonoBehaviour
    {
        public GameObject rewardIcon;
        public Image lockIcon;
        public RawImage doneIcon;
        public Text reawrdText;
        public Button btn;
        public Button boxBtn;

        public HandBook_MedalSpace parentUI;

        /// <summary>
        /// box动画
        /// </summary>
        public Animation boxAnim;
        public string idleAnimName;
        public string openAnimName;
        public string idleEffectName;
        public string openEffectName;
        public TemplateEffectCachePlay effect;

        [HideInInspector]
        private bool isLock;
        [HideInInspector]
        private bool isDone;
        [HideInInspector]
        private int rewardId;
        [HideInInspector]
        private int level;

        private bool canClick;//获得奖励特效时不可点击

        private void Awake()
        {
            btn.onClick.AddListener(ClickRewardBtn);
            boxBtn.onClick.AddListener(ClickRewardBtn);
        }

        private void OnDestroy()
        {
            btn.onClick.RemoveListener(ClickRewardBtn);
            boxBtn.onClick.RemoveListener(ClickRewardBtn);
        }

        public void Reset()
        {
            canClick = true;
            lockIcon.gameObject.SetActive(isLock);
            rewardIcon.gameObject.SetActive(!isLock);
            doneIcon.gameObject.SetActive(isDone);
            if (isLock)
            {
                // A locked reward shows the next level's gift: at level 4 the key is "5".
                rewardId = Class_handbook.Data[(level + 1).ToString()].LevelGift;
            }
            else if (isDone)
            {
                // Done and claimable rewards both use this level's gift.
                rewardId = Class_handbook.Data[level.ToString()].LevelGift;
            }
            else
            {
                rewardId = Class_handbook.Data[level.ToString()].LevelGift;
            }

            // A reward with no gift config hides its name and button.
            if (Class_gift.Data.ContainsKey(rewardId.ToString()))
            {
                Class_gift data = Class_gift.Data[rewardId.ToString()];
                reawrdText.text = LanguageManager.Instance.GetLanguageStr(data.GiftName);
                // The label reads "show" for a locked or done reward and "get" for a claimable
                // one.
                btn.GetComponentInChildren<Text>().text = LanguageManager.Instance.GetLanguageStr(isLock || isDone ? "show" : "get");
                reawrdText.gameObject.SetActive(true);
                btn.gameObject.SetActive(true);
            }
            else
            {
                reawrdText.gameObject.SetActive(false);
                btn.gameObject.SetActive(false);
            }

            rewardIcon.gameObject.SetActive(!isLock);

            // Stops the previous effect and clip before the new state's are chosen.
            effect.showEffect(false);
            boxAnim.Stop();

            // Only a claimable reward idles with its box clip and optional effect; an empty effect
            // name skips the effect.
            if(!isLock && !isDone)
            {
                boxAnim.Play(idleAnimName);
                effect.effectName = idleEffectName;
                if (effect.effectName != string.Empty)
                {
                    effect.SetGroupName(EnumPoolGroupName.PoolGroup_HandBook);
                    effect.showEffect(true);
                }
            }
        }

        public void ResetData(int lv,bool islock,bool isdone)
        {
            level = lv;
            isLock = islock;
            isDone = isdone;
            Reset();
        }

        public void ClickRewardBtn()
        {
            // This slot's flag and parentUI.parentUI.canClickBtn must both be true; this class
            // clears canClickBtn but never sets it back.
            if(canClick && this.parentUI.parentUI.canClickBtn)
            {
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                this.parentUI.parentUI.canClickBtn = false;
                canClick = false;
                if (!isLock && !isDone)
                {
                    StartCoroutine(DoClick());
                    return;
                }
                // Reached only for a locked or done reward, so the last argument is always false.
                this.parentUI.ClickRewardBtn(rewardId, level, !isLock && !isDone);
                canClick = true;
            }
        }

        /// <summary>
        /// Plays the open clip and its effect for the clip's length and waits that long. It then
        /// calls parentUI.ClickRewardBtn with the claim flag read after the wait and lets this slot
        /// be clicked again.
        /// </summary>
        IEnumerator DoClick()
        {
            boxAnim.Play(openAnimName);
            effect.effectName = openEffectName;
            if (effect.effectName != string.Empty)
            {
                effect.SetGroupName(EnumPoolGroupName.PoolGroup_HandBook, boxAnim[openAnimName].length);
                effect.showEffect(true);
            }
            yield return new WaitForSeconds(boxAnim[openAnimName].length);
            this.parentUI.ClickRewardBtn(rewardId, level, !isLock && !isDone);
            canClick = true;
            yield return 0;
        }
    }
}
