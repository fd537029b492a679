/*
 * Shows one quest row in a scrolling seven-day quest list and lets the player open the quest or
 * claim its reward. Reset takes the quest record at the slot's index in the panel's list, fills in
 * the text, icon and progress, and then ResetStatus picks which buttons show from the quest
 * status. Both buttons check the panel's shared isFadeInEnd flag and clear it on a click, so only
 * one action runs until the flag is set again. A claim sends the quest id to the server. On
 * success a reward box opens, and its callback DoItemGet reloads the quest and sets the flag
 * again.
 */
using Assets.Scripts.UI.Component;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.Event;
using UDCore.UD.Unity;
using Assets.Scripts.GameServer.Content.SevenDayQuestGetReward;
using UDCore.UD.Single;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Interface;
using System.Collections.Generic;

namespace Assets.Scripts.UI.Viewer.SevenDayQuest
{
    public class SevenDayItemSlot : UIScrollSlot
    {
        // 图标
        public Image icon;
        // 数量
        public Text num;
        // 内容
        public Text content;
        // 目标
        public Text target;
        // 领取按钮
        public Button getBtn;
        // 前往按钮
        public Button gotoBtn;
        // 已完成图片
        public RawImage doneImage;   

        public Slider progress;
        public SevenDayPanel sevenDayPanel;

        /// <summary>
        /// The record this row last showed. The click handlers read it, and DoItemGet replaces it
        /// after a claim.
        /// </summary>
        private SevenDayQuestData mData;
        [HideInInspector]
        public int indexId;
        // 进度字符串
        private string progressStr;

        private void Awake()
        {
            getBtn.onClick.AddListener(ClickGetBtn);
            gotoBtn.onClick.AddListener(ClickGotoBtn);
            SetTextLanguage();
        }

        public void SetTextLanguage()
        {
            gotoBtn.GetComponentInChildren<Text>().text = LanguageManager.Instance.GetLanguageStr("sevenday_go");
            getBtn.GetComponentInChildren<Text>().text = LanguageManager.Instance.GetLanguageStr("common_get");
        }

        private void OnDestroy()
        {
            gotoBtn.onClick.RemoveListener(ClickGotoBtn);
        }

        /// <summary>
        /// id is an index into the panel's quest list, so an out-of-range id throws. progressStr
        /// must be built before ResetStatus, because two of the status branches show it.
        /// </summary>
        public override void Reset(int id)
        {
            indexId = id;

            SevenDayQuestData data = sevenDayPanel._lsSevenDayQuestData[indexId];
            mData = data;
          
            content.text = LanguageManager.Instance.GetLanguageStr(data.content);
            progressStr = data.progress + "/" + data.num;
            // The float cast avoids integer division, so progress 3 of num 5 gives the slider 0.6
            // and the text "3/5". If num is 0, the result is infinity or NaN, with no exception.
            progress.value = (float)data.progress / data.num;
            num.text = data.reward.itemNum.ToString();
            
            // When the reward item has no table entry, the icon keeps whatever sprite the slot
            // showed before.
            if (Class_item.Data[data.reward.itemId.ToString()] != null)
            {
                icon.sprite = PoolManager.Instance.Spawn(Class_item.Data[data.reward.itemId.ToString()].Icon, PanelViewName.AchievePanel, typeof(Sprite), false) as Sprite;
            }

            ResetStatus(data);
        }

        /// <summary>
        /// 根据状态重置UI
        /// </summary>
        public void ResetStatus(SevenDayQuestData data)
        {           
            // A status outside the three cases leaves every control as it was.
            switch (data.status)
            {
                case (int)EnumSevenDayStatus.NOT_COMPLETED:                  
                    getBtn.gameObject.SetActive(false);
                    doneImage.gameObject.SetActive(false);

                    // A daily quest offers the go button only on the panel's current day. Other
                    // quests always offer it while they are unfinished.
                    if (data.isDaily)
                    {
                        gotoBtn.gameObject.SetActive(data.day == sevenDayPanel.curDay);
                    } else
                    {
                        gotoBtn.gameObject.SetActive(true);
                    }
                    
                    target.text = progressStr;
                    break;

                case (int)EnumSevenDayStatus.COMPLETED:
                    getBtn.gameObject.SetActive(true);
                    // Turns the button back on, since ClickGetBtn switches its Button component
                    // off while a claim is pending.
                    getBtn.enabled = true;
                    doneImage.gameObject.SetActive(false);
                    target.text = progressStr;

                    gotoBtn.gameObject.SetActive(false);
                    break;

                case (int)EnumSevenDayStatus.GOT:
                    getBtn.gameObject.SetActive(false);
                    doneImage.gameObject.SetActive(true);
                    gotoBtn.gameObject.SetActive(false);

                    target.text = LanguageManager.Instance.GetLanguageStr("done");
                    break;
            }            
        }

        /// <summary>
        /// 点击前往按钮
        /// </summary>
        public void ClickGotoBtn()
        {
            // The click is ignored while another action holds the flag. The flag stays false here,
            // so the panel's goto handling is what has to set it back.
            if (sevenDayPanel.isFadeInEnd)
            {
                sevenDayPanel.isFadeInEnd = false;
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                sevenDayPanel.DoGotoBtn(mData.questType, mData.param, gotoBtn.transform);
            }
        }

        /// <summary>
        /// 点击领取按钮
        /// </summary>
        public void ClickGetBtn()
        {
            if (sevenDayPanel.isFadeInEnd)
            {
                sevenDayPanel.isFadeInEnd = false;
                GameDataManager.Instance.GetDataItem.ResetLastHPNum();
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                // Only the Button component is turned off, so the button stays visible but stops
                // taking clicks until a reply or a reload.
                getBtn.enabled = false;
                // 向服务器发送协议
                TSingle<ServerManager>.Instance.RegisterCallBack(EnumMessageID.S2C_SevenDayQuestGetReward, OnRegisterGetReward);
                Data_C2S_SevenDayQuestGetReward data = new Data_C2S_SevenDayQuestGetReward();
                data.SevenDayQuestId = mData.questId;
                TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_SevenDayQuestGetReward(data));
            }
        }

        public void OnRegisterGetReward(IData tempData)
        {
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_SevenDayQuestGetReward, OnRegisterGetReward);
            // The as cast yields null if the reply is some other data type.
            Data_S2C_SevenDayQuestGetReward data = tempData as Data_S2C_SevenDayQuestGetReward;
            if (data.IsSuccess)
            {
                // 奖励
                RewardItemInfo rewardItem = new RewardItemInfo();
                rewardItem.id = mData.reward.itemId;
                rewardItem.count = mData.reward.itemNum;
                    
                var rewardItems = new List<RewardItemInfo>();
                rewardItems.Add(rewardItem);
                // 奖励展示
                UIManager.Instance.ShowGetRewardsBox(rewardItems, DoItemGet, false);
            }
            else
            {
                // On failure the button and the shared flag are restored right away, so the player
                // can try again.
                UIManager.Instance.ShowRollWord(string.Format("SevenDayQuest {0} Get Reward Failed, error code {1}" ,data.GetSevenDayQuestId, data.ErrorCode), getBtn.transform);
                getBtn.enabled = true;
                sevenDayPanel.isFadeInEnd = true;
            }
        }

        public void DoItemGet()
        {
            // The cached record is replaced with the current one from user data, looked up by its
            // day and quest id. The panel list entry is then overwritten so the next Reset shows
            // the claimed state.
            mData = GameDataManager.Instance.ExUserData.sevenDayQuest.GetSevenDayQuestData()[mData.day][mData.questId];
            sevenDayPanel._lsSevenDayQuestData[indexId] = GameDataManager.Instance.ExUserData.sevenDayQuest.GetSevenDayQuestData()[mData.day][mData.questId];
            ResetStatus(mData);
            sevenDayPanel.ResetRewardSlots();
            // The flag is set again only after the row and the panel's reward slots are refreshed.
            sevenDayPanel.isFadeInEnd = true;
        }
    }
}
