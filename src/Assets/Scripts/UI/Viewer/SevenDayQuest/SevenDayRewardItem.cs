/*
 * Shows one day's reward in the seven-day quest panel and handles its button. Init picks the gift
 * icon and the count, then Reset styles the item by quest status: 0 is locked and grayed, 1 is
 * claimable with a pooled effect, and 2 is claimed and dimmed. Clicks use the parent panel's
 * isFadeInEnd flag as a lock. Locked or claimed items open a preview tip and release the lock
 * after half a second. A claimable item sends a claim request and releases the lock when the
 * server reply fails or when DoItemGet runs.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.SevenDayQuestGetReward;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UI.Component.Effect;
using System;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.SevenDayQuest
{
    public class SevenDayRewardItem : MonoBehaviour
    {
        [HideInInspector] public int index;

        //Attributes
        public Image icon;
        public Text target;
        public Button btn;
        public GameObject open;
        public GameObject unlock;
        public Sprite[] _giftSprite;
        public TemplateEffectCachePlay effect;
        [HideInInspector] public SevenDayPanel parentUI;
        
        /// <summary>
        /// Current quest record; DoItemGet replaces it with fresh user data after a successful
        /// claim.
        /// </summary>
        private SevenDayQuestData mData;

        void Awake()
        {
            btn.onClick.AddListener(ClickGetBtn);
        }
        void OnDestroy()
        {
            btn.onClick.RemoveListener(ClickGetBtn);
        }
        public void Init(SevenDayQuestData data)
        {
            mData = data;
            // Indices past the end of the sprite array reuse its last sprite, e.g. with three
            // sprites, index 5 shows sprite 2.
            if (index >= _giftSprite.Length)
            {
                icon.sprite = _giftSprite[_giftSprite.Length - 1];
            }
            else
            {
                icon.sprite = _giftSprite[index];
            }

            // Full opacity is restored here because the claimed state dims the icon and button to
            // 0.6 alpha and Reset never undoes that.
            icon.color = new Color(1, 1, 1, 1);
            btn.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            target.text = mData.num.ToString();
            Reset(mData);
        }

        /// <summary>
        /// Only states 0, 1 and 2 change the visuals; any other status leaves the item as it was.
        /// </summary>
        public void Reset(SevenDayQuestData data)
        {
            mData = data;
            //Not Open
            if (mData.status == 0)
            {
                effect.showEffect(false);
                open.SetActive(false);
                unlock.SetActive(false);
                icon.material = this.parentUI.grayMaterial;
            }
            //Can Get
            else if (mData.status == 1)
            {
                open.SetActive(true);
                unlock.SetActive(false);
                icon.material = null;
                // The effect is shown only when it has a name, after it is moved into the
                // seven-day pool group.
                if (!string.IsNullOrEmpty(effect.effectName))
                {
                    effect.SetGroupName(EnumPoolGroupName.PoolGroup_SevenDay, 0f);
                    effect.showEffect(true);
                }
            }
            else if (mData.status == 2)
            {
                effect.showEffect(false);
                open.SetActive(true);
                unlock.SetActive(true);
                icon.material = null;
                icon.color = new Color(1, 1, 1, 0.6f);
                btn.GetComponent<Image>().color = new Color(1, 1, 1, 0.6f);
            }
        }

        //领取
        public void ClickGetBtn()
        {
            // isFadeInEnd acts as a click lock held on the parent panel: a false value drops the
            // click, otherwise the lock is taken until one of the paths below releases it.
            if (this.parentUI.isFadeInEnd==false)
            {
                return;
            }
            else
            {
                this.parentUI.isFadeInEnd = false;
            }
            //预览
            if (mData.status == 0)
            {
                // Preview: if the reward id names a gift, the gift's contents are listed;
                // otherwise the single reward item is shown.
                List<RewardItemInfo> item_list = new List<RewardItemInfo>();
                if (Class_gift.Data.ContainsKey(mData.reward.itemId.ToString()))
                {
                    // Gift content is pairs split by '|' and '_', e.g. "101_5|102_3" yields item
                    // 101 x5 and item 102 x3; pieces without exactly two parts are skipped, and
                    // int.Parse throws on non-numeric parts.
                    string[] strs = Class_gift.Data[mData.reward.itemId.ToString()].Content.Split('|');
                    foreach (string str in strs)
                    {
                        string[] _str = str.Split('_');
                        if (_str.Length == 2)
                        {
                            RewardItemInfo info = new RewardItemInfo();
                            info.id = int.Parse(_str[0]);
                            info.count = int.Parse(_str[1]);
                            item_list.Add(info);
                        }
                    }
                }

                else
                {
                    RewardItemInfo info = new RewardItemInfo();
                    info.id = mData.reward.itemId;
                    info.count = mData.reward.itemNum;
                    item_list.Add(info);
                }
                UIManager.Instance.ShowTips(true, TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("sevenday_claim"), item_list, this.btn.transform, true);
                // A delayed call, made by method name, releases the lock half a second after the
                // tip opens.
                this.Invoke("ResetParentUIFade", 0.5f);
            }
            //可领取
            else if (mData.status == 1)
            {
                TSingleBehaviour<GameDataManager>.Instance.GetDataItem.ResetLastHPNum();
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                // The reply handler is registered before the request is sent so the response
                // cannot arrive unhandled; it removes itself on the first reply.
                UDCore.UD.Single.TSingle<ServerManager>.Instance.RegisterCallBack(EnumMessageID.S2C_SevenDayQuestGetReward, OnRegisterGetReward);
                Data_C2S_SevenDayQuestGetReward data = new Data_C2S_SevenDayQuestGetReward();
                data.SevenDayQuestId = mData.questId;
                UDCore.UD.Single.TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_SevenDayQuestGetReward(data));
            }
            else if (mData.status == 2)
            {
                // Same gift expansion as the preview branch, with the already-claimed caption.
                List<RewardItemInfo> item_list = new List<RewardItemInfo>();
                if (Class_gift.Data.ContainsKey(mData.reward.itemId.ToString()))
                {
                    string[] strs = Class_gift.Data[mData.reward.itemId.ToString()].Content.Split('|');
                    foreach (string str in strs)
                    {
                        string[] _str = str.Split('_');
                        if (_str.Length == 2)
                        {
                            RewardItemInfo info = new RewardItemInfo();
                            info.id = int.Parse(_str[0]);
                            info.count = int.Parse(_str[1]);
                            item_list.Add(info);
                        }
                    }
                }
                else
                {
                    RewardItemInfo info = new RewardItemInfo();
                    info.id = mData.reward.itemId;
                    info.count = mData.reward.itemNum;
                    item_list.Add(info);
                }
                UIManager.Instance.ShowTips(true, TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("sevenday_claimed"), item_list, this.btn.transform, true);
                this.Invoke("ResetParentUIFade", 0.5f);
            }
        }
        void ResetParentUIFade()
        {
            this.parentUI.isFadeInEnd = true;
        }

        /// <summary>
        /// Handles the claim reply. On success a rewards box lists the raw reward item, not the
        /// expanded gift contents, and DoItemGet is passed as its callback. On failure a rolling
        /// message shows the quest id and error code, and the lock is released at once.
        /// </summary>
        public void OnRegisterGetReward(IData tempData)
        {
            UDCore.UD.Single.TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_SevenDayQuestGetReward, OnRegisterGetReward);
            Data_S2C_SevenDayQuestGetReward data = tempData as Data_S2C_SevenDayQuestGetReward;

            if (data.IsSuccess)
            {
                RewardItemInfo info = new RewardItemInfo();
                info.id = mData.reward.itemId;
                info.count = mData.reward.itemNum;
                List<RewardItemInfo> list = new List<RewardItemInfo>();
                list.Add(info);
                UIManager.Instance.ShowGetRewardsBox(list, DoItemGet, false);
            }
            else
            {
                UIManager.Instance.ShowRollWord(string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_sevendayerror"), data.GetSevenDayQuestId, data.ErrorCode), this.btn.transform);
                this.parentUI.isFadeInEnd = true;
            }
        }
        /// <summary>
        /// Refreshes this item from the user's seven-day quest data by quest id, redraws it and
        /// releases the click lock.
        /// </summary>
        public void DoItemGet()
        {
            //更新奖励列表
            this.mData = TSingleBehaviour<GameDataManager>.Instance.ExUserData.sevenDayQuest.GetSevenDayRewardData()[mData.questId];
            Reset(mData);
            this.parentUI.isFadeInEnd = true;
        }
    }
}
