/*
 * Shows a reward popup and animates the player's resource counters up to their new totals.
 * LoadRewardsItem flattens the rewards into _lstCurRewards, expanding type-2 items into their gift
 * contents, and clones one GetRewardItem per entry from the rewardItem template. It then starts
 * DoFadeIn, which rolls the labels back to their pre-reward values and unlocks the get button.
 * ClickGetBtn makes each item play its reward and rolls the counters to the current totals. The
 * first DoItemMoveEnd call, or a cancel, fades the panel out, and OnFadeOutEnd undoes what Start
 * changed before running finishCallBack.
 */
using Assets.Scripts.Component;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;
using Assets.Scripts.UI.Enum;
using Assets.Scripts.UI.Viewer.Rookie;
using Assets.Scripts.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component
{
    public class GetRewardPanel : UI_Panel_Base
    {
        /// <summary>
        /// Live clones of rewardItem, one per entry in _lstCurRewards; LoadRewardsItem destroys and
        /// clears them before building new ones, so reloading never stacks views.
        /// </summary>
        public List<GetRewardItem> _lstRewardsItem = new List<GetRewardItem>();

        /// <summary>
        /// Flattened rewards with gifts already expanded; ResetResInfo and DoRollRes read counts
        /// from this list, not from the list passed in.
        /// </summary>
        private List<RewardItemInfo> _lstCurRewards = new List<RewardItemInfo>();
        
        public ComponentTopItemView resItemView;

        public Button getBtn;

        public Transform contect;

        public GameObject rewardItem;

        public GameObject rightObj;

        public GameObject conText;

        /// <summary>
        /// Set by ResetResInfo when any reward id is outside 1, 2, 3, 4 and 9; ClickGetBtn then
        /// slides rightObj in.
        /// </summary>
        private bool isRightIn;

        /// <summary>
        /// True only between a successful get click and the first DoItemMoveEnd, so later calls
        /// cannot start a second fade-out.
        /// </summary>
        private bool isPlayEnd;

        /// <summary>
        /// Latches after the first cancel so FadeOut is not triggered twice.
        /// </summary>
        private bool isCancel;

        public GameObject giftEffect;

        public Text hpText;

        public Text goldText;

        public Text starText;

        public Text diamondText;

        public Text ornamentText;

        public RollNumber_Res hpResBox;

        public RollNumber_Res goldResBox;

        public RollNumber_Res diamondResBox;

        public RollNumber_Res starResBox;

        public RollNumber_Res leafResBox;

        public GameObject expResBox;

        public GameObject cancelBtn;

        /// <summary>
        /// Called at the very end of OnFadeOutEnd, after the panel has been deleted; may be null.
        /// </summary>
        public Action finishCallBack;

        public Text levelText;

        public Text tapText;

        public override EnumUILayer Layer => EnumUILayer.Tip;


        /// <summary>
        /// Cleared by LoadRewardsItem and set by DoFadeIn; ClickGetBtn does nothing until it is
        /// true.
        /// </summary>
        private bool isFadeInEnd;

        public void SetTextLanguage()
        {
            tapText.text = LanguageManager.Instance.GetLanguageStr("getreward_tap");
        }

        /// <summary>
        /// Hides the right area, gift effect and cancel button, and puts RookiePanel into its moved
        /// state. It also hides every top resource view except this panel's own, so only these
        /// counters show; OnFadeOutEnd reverses both changes.
        /// </summary>
        private void Start()
        {
            SetTextLanguage();
            FmodManager.Instance.PlayAudio(AudioEventType.bankname_scene, "event:/ui/scene/clip_22");
            rightObj.SetActive(false);
            giftEffect.SetActive(false);
            cancelBtn.SetActive(false);
            isPlayEnd = false;
            isCancel = false;
            UIBase uI = UIManager.Instance.GetUI(PanelViewName.RookiePanel);
            if (uI != null)
            {
                (uI as RookiePanel).SetPanelMove(true);
            }
            ComponentTopItemView[] resItemView = UIManager.Instance.GetResItemView();
            foreach (ComponentTopItemView componentTopItemView in resItemView)
            {
                if (this.resItemView != componentTopItemView)
                {
                    componentTopItemView.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// After 0.1 s it overwrites the current totals written by LoadRewardsItem with pre-reward
        /// values. It then waits the length of the fade-in clip before enabling the get button.
        /// </summary>
        private IEnumerator DoFadeIn()
        {
            yield return new WaitForSeconds(0.1f);
            ResetResInfo();
            yield return new WaitForSeconds(anim[fadeIn].length);
            isFadeInEnd = true;
            yield return 0;
        }

        /// <summary>
        /// Must be called before the panel can be clicked. A gift entry such as Content "1_100|2_5"
        /// becomes two rewards (id 1 count 100, id 2 count 5). Pieces without '_' are skipped, a
        /// type-2 item missing from Class_gift adds nothing, and non-numeric parts make int.Parse
        /// throw.
        /// </summary>
        public void LoadRewardsItem(List<RewardItemInfo> rewardList, Action callBack)
        {
            isFadeInEnd = false;
            _lstCurRewards.Clear();
            // HP is shown as current over maximum, where maximum is the actionmax parameter plus
            // the player level's ApMaxIncrease; for example 12/25 with actionmax 20 and an
            // increase of 5.
            hpText.text = Util.GetShortResNum(TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetLastHPNum()) + "/" + (Class_gameparameter.Data["actionmax"].Value + Class_level.Data[TSingleBehaviour<GameDataManager>.Instance.playerLev].ApMaxIncrease);
            goldText.text = Util.GetShortResNum(TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetGoldNum());
            diamondText.text = Util.GetShortResNum(TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetDiamondNum());
            ornamentText.text = Util.GetShortResNum(TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetVoucherNum());
            starText.text = Util.GetShortResNum(TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetYellowStarNum());
            finishCallBack = callBack;
            foreach (GetRewardItem item in _lstRewardsItem)
            {
                UnityEngine.Object.Destroy(item.gameObject);
            }
            _lstRewardsItem.Clear();
            // The template is enabled so clones start active, then disabled again after the loop
            // so the template itself stays hidden.
            rewardItem.SetActive(true);
            isRightIn = false;
            foreach (RewardItemInfo reward in rewardList)
            {
                // Type 2 items are not shown themselves; only their parsed contents get views and
                // counts.
                if (Class_item.Data[reward.id.ToString()].Type == 2)
                {
                    if (!Class_gift.Data.ContainsKey(reward.id.ToString()))
                    {
                        continue;
                    }
                    string[] array = Class_gift.Data[reward.id.ToString()].Content.Split('|');
                    foreach (string text in array)
                    {
                        string[] array2 = text.Split('_');
                        if (array2.Length > 1)
                        {
                            RewardItemInfo rewardItemInfo = new RewardItemInfo();
                            rewardItemInfo.id = int.Parse(array2[0]);
                            rewardItemInfo.count = int.Parse(array2[1]);
                            _lstCurRewards.Add(rewardItemInfo);
                            GameObject gameObject = UnityEngine.Object.Instantiate(rewardItem);
                            gameObject.transform.SetParent(contect, false);
                            // Each clone gets the same 1.5x scale in x and y, because SetParent
                            // with false keeps the template's local transform values.
                            gameObject.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
                            GetRewardItem getRewardItem = gameObject.GetComponent<GetRewardItem>();
                            getRewardItem.itemData = rewardItemInfo;
                            getRewardItem.parentUI = this;
                            getRewardItem.Init();
                            _lstRewardsItem.Add(getRewardItem);
                        }
                    }
                }
                else
                {
                    _lstCurRewards.Add(reward);
                    GameObject gameObject2 = UnityEngine.Object.Instantiate(rewardItem);
                    gameObject2.transform.SetParent(contect, false);
                    gameObject2.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
                    GetRewardItem getRewardItem2 = gameObject2.GetComponent<GetRewardItem>();
                    getRewardItem2.itemData = reward;
                    getRewardItem2.parentUI = this;
                    getRewardItem2.Init();
                    _lstRewardsItem.Add(getRewardItem2);
                }
            }
            rewardItem.SetActive(false);
            getBtn.gameObject.SetActive(true);
            conText.SetActive(true);
            StartCoroutine(DoFadeIn());
        }

        /// <summary>
        /// Shows each counter as current total minus reward count; for example 500 gold with a 100
        /// reward shows 400. HP is redrawn at its current value, not reduced. If two entries share
        /// an id, the later one wins: with 500 gold and rewards of 100 and 50, the label ends at
        /// 450.
        /// </summary>
        public void ResetResInfo()
        {
            foreach (RewardItemInfo curReward in _lstCurRewards)
            {
                switch (curReward.id)
                {
                    case 1:
                        goldText.text = Util.GetShortResNum(TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetGoldNum() - curReward.count);
                        break;
                    case 2:
                        diamondText.text = Util.GetShortResNum(TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetDiamondNum() - curReward.count);
                        break;
                    case 3:
                        starText.text = Util.GetShortResNum(TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetYellowStarNum() - curReward.count);
                        break;
                    case 4:
                        hpText.text = Util.GetShortResNum(TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetLastHPNum()) + "/" + (Class_gameparameter.Data["actionmax"].Value + Class_level.Data[TSingleBehaviour<GameDataManager>.Instance.playerLev].ApMaxIncrease);
                        break;
                    case 9:
                        ornamentText.text = Util.GetShortResNum(TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetVoucherNum() - curReward.count);
                        break;
                    default:
                        isRightIn = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Runs only after fade-in has finished. Setting isPlayEnd here lets the next DoItemMoveEnd
        /// close the panel; the get button is hidden so this cannot run twice.
        /// </summary>
        public void ClickGetBtn()
        {
            if (isFadeInEnd)
            {
                TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_rewardget);
                conText.SetActive(false);
                isPlayEnd = true;
                if (isRightIn)
                {
                    rightObj.SetActive(true);
                    rightObj.GetComponent<Animation>().Play("ui_getRewardRightIn");
                }
                getBtn.gameObject.SetActive(false);
                foreach (GetRewardItem item in _lstRewardsItem)
                {
                    item.GetReward();
                }
                cancelBtn.SetActive(true);
                DoRollRes();
            }
        }

        /// <summary>
        /// Stops pending DoFadeIn or OnItemMoveEnd coroutines so none of them fires after the
        /// fade-out has begun.
        /// </summary>
        public void ClickCancelBtn()
        {
            if (!isCancel)
            {
                isCancel = true;
                StopAllCoroutines();
                FadeOut();
            }
        }

        /// <summary>
        /// Rolls each known counter from total minus reward up to the current total; ids without a
        /// box are ignored.
        /// </summary>
        public void DoRollRes()
        {
            foreach (RewardItemInfo curReward in _lstCurRewards)
            {
                switch (curReward.id)
                {
                    case 1:
                        goldResBox.DoResRoll(TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetGoldNum() - curReward.count, TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetGoldNum());
                        break;
                    case 2:
                        diamondResBox.DoResRoll(TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetDiamondNum() - curReward.count, TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetDiamondNum());
                        break;
                    case 3:
                        starResBox.DoResRoll(TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetYellowStarNum() - curReward.count, TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetYellowStarNum());
                        break;
                    case 4:
                        {
                            // Lets the HP box draw its rolling value followed by the same maximum
                            // that ResetResInfo uses.
                            hpResBox.addStr = "{0}/" + (Class_gameparameter.Data["actionmax"].Value + Class_level.Data[TSingleBehaviour<GameDataManager>.Instance.playerLev].ApMaxIncrease);
                            int num = TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetHPNum() - curReward.count;
                            // When last HP plus the reward exceeds actionrecovermax, the roll
                            // starts from last HP. For example, last HP 4, reward 3 and a limit of
                            // 5 give 7 > 5, so the roll runs from 4 to GetHPNum().
                            if (TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetLastHPNum() + curReward.count > Class_gameparameter.Data["actionrecovermax"].Value)
                            {
                                num = TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetLastHPNum();
                            }
                            hpResBox.DoResRoll(num, TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetHPNum());
                            break;
                        }
                    case 9:
                        leafResBox.DoResRoll(TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetVoucherNum() - curReward.count, TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetVoucherNum());
                        break;
                }
            }
            TSingleBehaviour<GameDataManager>.Instance.ExUserData.mainInterface.ClearRollRes();
        }

        /// <summary>
        /// If the panel is inactive, a coroutine cannot be started on it, so it fades out at once
        /// instead of waiting.
        /// </summary>
        public void DoItemMoveEnd()
        {
            if (isPlayEnd)
            {
                isPlayEnd = false;
                if (base.gameObject.activeInHierarchy)
                {
                    StartCoroutine(OnItemMoveEnd());
                }
                else
                {
                    FadeOut();
                }
            }
        }

        /// <summary>
        /// Waits 0.5 s and then one more frame before fading out.
        /// </summary>
        private IEnumerator OnItemMoveEnd()
        {
            yield return new WaitForSeconds(0.5f);
            yield return 1;
            FadeOut();
        }

        /// <summary>
        /// Shows the hidden resource views again and releases RookiePanel before deleting the
        /// panel. finishCallBack runs last, so it sees the panel already removed.
        /// </summary>
        public override void OnFadeOutEnd()
        {
            ComponentTopItemView[] resItemView = UIManager.Instance.GetResItemView();
            foreach (ComponentTopItemView componentTopItemView in resItemView)
            {
                if (this.resItemView != componentTopItemView)
                {
                    componentTopItemView.gameObject.SetActive(true);
                }
            }
            UIBase uI = UIManager.Instance.GetUI(PanelViewName.RookiePanel);
            if (uI != null)
            {
                (uI as RookiePanel).SetPanelMove(false);
            }
            UIManager.Instance.DelUI(PanelViewName.GetRewardPanel);
            if (finishCallBack != null)
            {
                finishCallBack();
            }
        }
    }
}
