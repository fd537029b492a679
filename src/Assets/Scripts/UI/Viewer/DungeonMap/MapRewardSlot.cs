/*
 * Shows a map reward button placed from a MapAdData record and grants its item either directly or
 * after a rewarded video. A click sets the panel's isFade lock. When showAd is set, the video is
 * requested under the label "map_ad_" plus the ad id, and the ET_AD_RESULT event with that label
 * either grants the reward or releases the lock. Granting registers a one-shot S2C_WatchAd
 * callback and sends a watch-ad message. On success it shows the rewards box, and closing the box
 * removes the slot through its MapBkSlot and releases the lock.
 */
using Assets.Plugins.Common;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.WatchAd;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UpSDK;
using System.Collections.Generic;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.DungeonMap
{
    public class MapRewardSlot : MonoBehaviour
    {
        public Button btn;
        public Image icon;

        [HideInInspector]
        private int adId;
        private bool showAd;//是否展示广告
        /// <summary>
        /// Item id and count copied from data.reward, shown in the rewards box once the server
        /// confirms.
        /// </summary>
        private ItemFrameWork rewardItem;
        [HideInInspector]
        public DungeonMapPanel parentUI;
        [HideInInspector]
        public MapBkSlot mapBK;

        private void Awake()
        {
            btn.onClick.AddListener(OnclickBtn);
            // Every slot receives every ad result and filters by label in OnAdPlayEnd.
            EventMgr.Instance.AddEventListener<DataADCallBack>(EnumEventType.ET_AD_RESULT, OnAdPlayEnd);
        }

        /// <summary>
        /// Parents the slot under trans at data.pos, loads the reward icon at native size, and
        /// copies the ad flag, reward and id; the ad-button impression is logged only when showAd
        /// is true.
        /// </summary>
        public void Init(MapAdData data,Transform trans) {
            transform.SetParent(trans);
            transform.localPosition = new Vector3(data.pos.x, data.pos.y, data.pos.z);
            transform.localScale = Vector3.one;
            var adSprite = TSingleBehaviour<PoolManager>.Instance.Spawn(data.rewardIcon, PanelViewName.DungeonMapPanel, typeof(Sprite)) as Sprite;
            icon.sprite = adSprite;
            icon.SetNativeSize();
            showAd = data.isShowAd;
            rewardItem = new ItemFrameWork();
            rewardItem.itemId = data.reward.itemId;
            rewardItem.itemNum = data.reward.itemNum;
            adId = data.id;
            if (showAd)
            {
                RangersAppLogSDK.statAdButtonShow("激励视频", "道具奖励", "看广告得道具奖励");
            }
        }

        private void OnDestroy()
        {
            btn.onClick.RemoveListener(OnclickBtn);
            EventMgr.Instance.RemoveEventListener<DataADCallBack>(EnumEventType.ET_AD_RESULT, OnAdPlayEnd);
            // Also drops the S2C_WatchAd callback, in case the slot is destroyed while a server
            // reply is pending.
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_WatchAd, OnRegisterWatchAd);
        }

        public void OnclickBtn() {
            if (!parentUI.isFade)
            {
                parentUI.isFade = true;
                if (showAd)
                {
                    PlayAdvert();
                }
                else { OnGetReward(); }
            }
        }

        //播放广告  
        public void PlayAdvert()
        {
            // The label built here must equal the one OnAdPlayEnd compares; for example, adId 4
            // gives "map_ad_4".
            string label = "map_ad_";
            Debug.Log("开始看视频：" + label + adId);
            TSingle<UPSDKManager>.Instance.ShowRewardAD( label + adId.ToString(), adId);// 展示激励视频
            RangersAppLogSDK.statAdButtonClick("激励视频", "道具奖励", "看广告得道具奖励");
            RangersAppLogSDK.statAdShow("激励视频", "道具奖励", "看广告得道具奖励");
            // Releases isFade one second after the request, whatever the ad result turns out to
            // be.
            Invoke("ResetClickState", 1f);
        }

        private void ResetClickState() {
            parentUI.isFade = false;
        }
        void OnAdPlayEnd(CoreEvent<DataADCallBack> e)
        {
            if (e.Data.AdLabel == "map_ad_"+adId.ToString())
            {
                Debug.Log("看完视频了：" + e.Data.AdLabel + "   result = " + e.Data.Result);
                // An unsuccessful video only releases the lock; a completed one grants the reward,
                // which keeps the lock until the server reply is handled.
                if (e.Data.Result)//播放完成
                {
                    //领取奖励
                    OnGetReward();
                    RangersAppLogSDK.statAdShowEnd("激励视频", "道具奖励", "看广告得道具奖励", "success");
                }
                else {
                    RangersAppLogSDK.statAdShowEnd("激励视频", "道具奖励", "看广告得道具奖励", "fail");
                    parentUI.isFade = false;
                }
            }

        }
        void OnGetReward()
        {
            // ResetLastHPNum runs before the request; the reply arrives at OnRegisterWatchAd.
            TSingleBehaviour<GameDataManager>.Instance.GetDataItem.ResetLastHPNum();
            // Registered per request and removed as soon as the reply arrives, so each request is
            // handled once.
            TSingle<ServerManager>.Instance.RegisterCallBack(EnumMessageID.S2C_WatchAd, OnRegisterWatchAd);
            Data_C2S_WatchAd tData = new Data_C2S_WatchAd();
            tData.adType = 8;
            tData.isDone = true;
            TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_WatchAd(tData));
        }

        public void OnRegisterWatchAd(IData tempData)
        {
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_WatchAd, OnRegisterWatchAd);
            // On success, the local rewardItem is shown as a one-entry rewards list; on failure, a
            // localized hint appears beside the slot.
            if ((tempData as Data_S2C_WatchAd).IsSuccess)
            {
                List<RewardItemInfo> tProp = new List<RewardItemInfo>();
                RewardItemInfo tInfo = new RewardItemInfo();
                tInfo.id = rewardItem.itemId;
                tInfo.count = rewardItem.itemNum;
                tProp.Add(tInfo);
                // isFade stays set until the rewards box closes; the box then removes this slot
                // from its page and releases the lock.
                UIManager.Instance.ShowGetRewardsBox(tProp, delegate {
                    mapBK.RemoveMapAdSlot();
                    parentUI.isFade = false;
                }
                , false);
            }
            else
            {
                UIManager.Instance.ShowRollWord(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("advert_none"), transform);
                parentUI.isFade = false;
            }
        }
    }
}
