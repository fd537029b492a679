/*
 * Shows one daily-quest slot and handles claiming its reward, either normally or doubled by
 * watching a rewarded ad. ReIns copies the slot's data from GameDataManager and calls ReSetState,
 * which shows or hides the widgets by slot state and quest state. During cooldown it starts a
 * countdown that ticks every second. The get and ad buttons share the parent panel's isFadeInEnd
 * flag as a busy lock: a click clears it, and the server reply handler or the reward box callback
 * sets it again. Each server callback is registered just before its request is sent and removed on
 * the first reply.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.Utils;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Plugins.Common;
using Assets.Scripts.Statistics;
using Assets.Scripts.UpSDK;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.DailyQuestUpdate;
using Assets.Scripts.GameServer.Content.DailyQuestGetReward;
using Assets.Scripts.GameServer.Content.WatchAd;
using Assets.Scripts.UI.Component;
using UDCore.UD;
using UDCore.UD.Single;
using Assets.Scripts.GameServer.MessageRegister;
using LorroVo.Network.Proto;
namespace Assets.Scripts.UI.Viewer.DailyTask
{
    public class DailyTaskItem : MonoBehaviour
    {
        public GameObject getButton;
        public GameObject adButton;
        public GameObject doneTip;
        public GameObject processingTip;
        public Text detailTip;
        public Text rewardNum;
        public Image rewardIcon;
        public Slider taskProgress;
        public GameObject loadingObj;
        public Slider loadingProgress;
        public Text loadingTime;
        public Text getBtnText;
        public Text adBtnText;
        public Text comingsoonText;
        public Text rewardText;

        public Image taskImage;

        public DailyTaskPanel parentUI;

        private DailyQuestInfo questInfo;

        /// <summary>
        /// Slot fields are copied from the quest data in ReIns. TickCountDown subtracts the current
        /// server time from cooldown and splits the result with 3600 and 60, so cooldown holds the
        /// end of the cooldown in seconds on the server clock.
        /// </summary>
        private int slotId;
        private int status;
        private int cooldown;

        /// <summary>
        /// Scratch values, overwritten on every countdown tick.
        /// </summary>
        private int tmpTime;
        private int tmpHours;
        private int tmpMin;
        private int tmpSec;

        // Use this for initialization
        void Awake()
        {
            SetTextLanguage();
        }

        //更新多语言
        public void SetTextLanguage()
        {
            adBtnText.text = LanguageManager.Instance.GetLanguageStr("RewardX2");
            getBtnText.text = LanguageManager.Instance.GetLanguageStr("common_get");
            comingsoonText.text = LanguageManager.Instance.GetLanguageStr("dailytask_comingsoon");
            rewardText.text = LanguageManager.Instance.GetLanguageStr("enterlevel_reward");
        }

        void Start()
        {
            // Listeners are added here and removed in OnDestroy, so each click runs its handler
            // once.
            getButton.GetComponent<Button>().onClick.AddListener(this.ClickGetButton);
            adButton.GetComponent<Button>().onClick.AddListener(this.ClickAdButton);
        }

        void OnDestroy()
        {
            getButton.GetComponent<Button>().onClick.RemoveListener(this.ClickGetButton);
            adButton.GetComponent<Button>().onClick.RemoveListener(this.ClickAdButton);
            // Drops a pending ad-reward callback so a reply that arrives after this item is
            // destroyed does not reach it.
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_WatchAd, OnRegisterWatchAd);
        }

        //重载该Item
        public void ReIns(int tid)
        {
            // tid is a key of DailyQuestInfos, not a list position. The panel passes either
            // dictionary keys or the fixed keys 1 to 3.
            slotId = GameDataManager.Instance.GetDataDailyQuest.DailyQuestInfos[tid].slotId;
            status = GameDataManager.Instance.GetDataDailyQuest.DailyQuestInfos[tid].status;
            cooldown = GameDataManager.Instance.GetDataDailyQuest.DailyQuestInfos[tid].cooldown;

            questInfo = GameDataManager.Instance.GetDataDailyQuest.DailyQuestInfos[tid].questInfo;

            // questInfo must be assigned before this call, because the started-state branches read
            // its progress and condition.
            ReSetState(status, questInfo.status);

            // The localized description gets the quest's target count in place of "%s". A text
            // with "%s" and param1 = 5 shows 5 there.
            detailTip.text = LanguageManager.Instance.GetLanguageStr(Class_dailytask.Data[questInfo.tid.ToString()].Desc).Replace("%s", questInfo.condition.param1.ToString());
            taskImage.sprite = PoolManager.Instance.Spawn(Class_dailytask.Data[questInfo.tid.ToString()].Icon, PanelViewName.DailyTaskPanel, typeof(Sprite)) as Sprite;
            ReSetReward(questInfo.reward);
        }

        //重置 奖励物品
        private void ReSetReward(ItemInfo info)
        {
            // The icon is looked up in the item table by the reward's tid as a string, and the
            // count is shown as it is.
            rewardIcon.sprite = PoolManager.Instance.Spawn(Class_item.Data[info.tid.ToString()].Icon, PanelViewName.DailyTaskPanel, typeof(Sprite)) as Sprite;
            rewardNum.text = info.count.ToString();
        }

        //重置状态
        private void ReSetState(int state, int mTaskState)
        {
            //先关闭Invoke
            CancelInvoke();

            //protobuf有问题 收不到
            if (state == 0)
            {
                // In the default state nothing is drawn. The widgets keep whatever the previous
                // state left.
                Debug.LogError("每日任务" + slotId + ":状态为默认状态，代表服务器有问题。");
                return;
            }
            //任务进行中 显示任务状态
            else if (state == (int)EnumDailyState.DAILY_STATE_STARTED)
            {
                // Hides the countdown. For a quest state other than 0, 1 or 2 nothing else
                // changes.
                StartCountDown(false);
                switch (mTaskState)
                {
                    //未完成
                    case 0:
                        {
                            processingTip.SetActive(true);
                            doneTip.SetActive(false);
                            getButton.SetActive(false);
                            adButton.SetActive(false);
                            processingTip.GetComponentInChildren<Text>().text = questInfo.progress.ToString() + "/" + questInfo.condition.param1.ToString();
                            // The float cast avoids integer division. With 3 of 5 done, the text
                            // is "3/5" and the slider is 0.6 instead of 0.
                            taskProgress.value = questInfo.progress / (float)questInfo.condition.param1;
                            break;
                        }
                    //可领取
                    case 1:
                        {
                            processingTip.SetActive(false);
                            doneTip.SetActive(false);
                            getButton.SetActive(true);
                            adButton.SetActive(true);
                            // These exposure stats are sent each time the claimable state is
                            // drawn, including on every ReIns.
                            RangersAppLogSDK.statAdButtonShow("激励视频", "每日任务", "获得道具");
                            TSingle<StaticsManager>.Instance.AdShow(3);
                            break;
                        }
                    //已完成
                    case 2:
                        {
                            processingTip.SetActive(false);
                            doneTip.SetActive(true);
                            getButton.SetActive(false);
                            adButton.SetActive(false);
                            break;
                        }
                }
            }
            //冷却中 倒计时
            else if (state == (int)EnumDailyState.DAILY_STATE_COOLDOWN)
            {
                // Only the loading widget is turned on here. The tips and buttons keep their
                // previous visibility.
                StartCountDown(true);
            }
        }

        //修改显示状态
        private void StartCountDown(bool isCountDown)
        {
            if (isCountDown)
            {
                loadingObj.SetActive(true);
                // A zero delay makes the first tick run at once, so the timer text is filled
                // immediately and then updated every second.
                InvokeRepeating("TickCountDown", 0.0f, 1.0f);
            }
            else
            {
                loadingObj.SetActive(false);
                CancelInvoke();
            }
        }

        //倒计时1秒触发一次
        private void TickCountDown()
        {
            // A remaining time of 3725 seconds gives tmpHours 1, tmpMin 2 and tmpSec 5.
            tmpTime = cooldown - Util.GetCurServerTime;
            tmpHours = tmpTime / 3600;
            tmpMin = tmpTime % 3600 / 60;
            tmpSec = tmpTime % 60;
            loadingTime.text = tmpHours.ToString() + ": " + Util.LessTenAdd0(tmpMin) + ": " + Util.LessTenAdd0(tmpSec);
            //检测重置 当少于2
            if (tmpTime <= 1)
            {
                Data_C2S_DailyQuestUpdate data = new Data_C2S_DailyQuestUpdate();
                TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_DailyQuestUpdate(data));
            }
        }

        //奖励钻石领取按键
        public void ClickGetButton()
        {
            //点击状态
            if (parentUI.isFadeInEnd)
            {
                // Clearing the shared flag blocks every item's buttons and the panel's close
                // button until the reply is handled.
                parentUI.isFadeInEnd = false;

                //点击 获得的话 重设一次HP刷新
                GameDataManager.Instance.GetDataItem.ResetLastHPNum();
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

                //向服务器领取
                TSingle<ServerManager>.Instance.RegisterCallBack(
                    EnumMessageID.S2C_DailyQuestGetReward, OnS2CDailyReward);
                Data_C2S_DailyQuestGetReward sendData = new Data_C2S_DailyQuestGetReward();
                Debug.Log("任务代码：" + questInfo.tid);
                sendData.questId = questInfo.tid;
                sendData.slotId = slotId;
                TSingle<ServerManager>.Instance.SendMessage(
                    new Message_C2S_DailyQuestGetReward(sendData));
            }
        }

        //收到与服务器交互的结果[领取奖励]
        private void OnS2CDailyReward(Assets.Scripts.GameServer.Interface.IData tmpdata)
        {
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_DailyQuestGetReward);

            Data_S2C_DailyQuestGetReward resdata = tmpdata as Data_S2C_DailyQuestGetReward;
            if (resdata.isSuccess)
            {
                // Shows the cooldown countdown with the cooldown value last read in ReIns. The
                // reply does not change it here.
                ReSetState((int)EnumDailyState.DAILY_STATE_COOLDOWN, 1);

                //reward pack
                List<RewardItemInfo> rewards = new List<RewardItemInfo>();
                RewardItemInfo tmpreward3 = new RewardItemInfo();
                tmpreward3.id = questInfo.reward.tid;
                tmpreward3.count = questInfo.reward.count;
                rewards.Add(tmpreward3);
                // The lock is released only when the reward box runs this callback, not when the
                // box opens.
                UIManager.Instance.ShowGetRewardsBox(rewards, () =>
                {
                    parentUI.isFadeInEnd = true;
                }, false);
            }
            else
            {
                //服务器返回错误
                parentUI.isFadeInEnd = true;
            }
        }

        //看视频翻倍按键
        public void ClickAdButton()
        {
            //点击状态
            if (parentUI.isFadeInEnd)
            {
                parentUI.isFadeInEnd = false;

                PlayAdvert();
            }
        }

        //播放视频
        public void PlayAdvert()
        {
            // The ad result listener must exist before the ad is requested. OnAdPlayEnd removes it
            // after the first result.
            EventMgr.Instance.AddEventListener<DataADCallBack>(EnumEventType.ET_AD_RESULT, OnAdPlayEnd);
            string tmpParam = "level_ad_";
            Debug.Log("开始看视频：" + tmpParam + GameDataManager.Instance.ExUserData.advert.GetLevelAdNumber());
            TSingle<UPSDKManager>.Instance.ShowRewardAD(tmpParam + GameDataManager.Instance.ExUserData.advert.GetLevelAdNumber(),8);

            RangersAppLogSDK.statAdButtonClick("激励视频", "每日任务", "获得道具");
            RangersAppLogSDK.statAdShow("激励视频", "每日任务", "获得道具");
            // Sets the shared flag again one second after the ad request, whatever the ad result
            // is. An earlier ReSetState cancels this.
            Invoke("ResetClickState", 1);
        }

        private void ResetClickState()
        {
            parentUI.isFadeInEnd = true;
        }

        //收到广告播放完毕的回调
        private void OnAdPlayEnd(CoreEvent<DataADCallBack> e)
        {
            EventMgr.Instance.RemoveEventListener<DataADCallBack>(EnumEventType.ET_AD_RESULT, OnAdPlayEnd);
            Debug.Log("看完视频了：" + e.Data.AdLabel + "   result = " + e.Data.Result);
            // The server is asked only after a successful view, so isDone is always true when it
            // is sent.
            if (e.Data.Result)
            {
                //成功给予奖励
                //向服务器领取
                TSingle<ServerManager>.Instance.RegisterCallBack(
                    EnumMessageID.S2C_WatchAd, OnRegisterWatchAd);
                Data_C2S_WatchAd data = new Data_C2S_WatchAd();
                data.adType = (int)EnumAdType.ADTYPE_DAILY_QUEST;
                data.isDone = e.Data.Result;
                data.questId = questInfo.tid;
                data.questSlotId = slotId;
                TSingle<ServerManager>.Instance.SendMessage(
                    new Message_C2S_WatchAd(data));
                RangersAppLogSDK.statAdShowEnd("激励视频", "每日任务", "获得道具", "success");
            }
            else
            {
                // On a failed view there is no server call, so the lock is released here.
                parentUI.isFadeInEnd = true;
                RangersAppLogSDK.statAdShowEnd("激励视频", "每日任务", "获得道具", "fail");
            }
        }

        //获得服务器的广告结算
        public void OnRegisterWatchAd(Assets.Scripts.GameServer.Interface.IData tempData)
        {
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_WatchAd, OnRegisterWatchAd);

            Data_S2C_WatchAd rdata = tempData as Data_S2C_WatchAd;
            if (rdata.IsSuccess)
            {
                ReSetState((int)EnumDailyState.DAILY_STATE_COOLDOWN, 1);
                List<RewardItemInfo> rewards = new List<RewardItemInfo>();
                RewardItemInfo tmpreward = new RewardItemInfo();
                tmpreward.id = questInfo.reward.tid;
                // The shown count is twice the quest's reward count, e.g. 50 becomes 100.
                tmpreward.count = questInfo.reward.count * 2;
                rewards.Add(tmpreward);
                UIManager.Instance.ShowGetRewardsBox(rewards, () =>
                {
                    parentUI.isFadeInEnd = true;
                }, false);
            }
            else
            {
                // On server failure a message is shown near the ad button, and the buttons are
                // unlocked without a state change.
                UIManager.Instance.ShowRollWord(
                    LanguageManager.Instance.GetLanguageStr("advert_none"),
                    adButton.transform);
                parentUI.isFadeInEnd = true;
            }
        }


        // Update is called once per frame
        void Update()
        {

        }
    }
}
