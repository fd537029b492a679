/*
 * Tracks the map ad sent by the server and decides whether the ad reward button is shown.
 * DoUpdateMapAd stores the ad id and cooldown. A nonzero cooldown hides the button and turns on
 * polling in Update, which calls DoUpdateEnd once server time reaches the cooldown value.
 * DoUpdateEnd registers a handler for S2C_UpdateMapAd and sends C2S_UpdateMapAd. A zero cooldown
 * with a nonzero id shows the button and dispatches ET_MAPAD_UPDATE.
 */
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.UpdateMapAd;
using Assets.Scripts.Utils;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using Assets.Scripts.Event;
using System.Security.Cryptography;

namespace Assets.Scripts.FrameWork.Managers
{
    public class MapAdManager : TSingleBehaviour<MapAdManager>
    {
        int mMapAdId;
        int mMapAdCd;
        bool isShowBtn;
        bool isUpdate;

        /// <summary>
        /// Starts at 1 and is not changed anywhere in this class.
        /// </summary>
        private int showAdNum = 1;

        public bool ShowADRewardBtn()
        {
            return isShowBtn;
        }

        public int GetShowAdNum()
        {
            return showAdNum;
        }

        /// <summary>
        /// 更新地图上当前广告的数据
        /// </summary>
        /// <param name="adid"></param>
        /// <param name="adcd"></param>
        public void DoUpdateMapAd(int adid, int adcd)
        {
            mMapAdId = adid;
            mMapAdCd = adcd;

            // The cooldown is checked before the id, so a nonzero cooldown hides the button even
            // when an ad id is present.
            if (mMapAdCd != 0)
            {
                isShowBtn = false;
                isUpdate = true;
                return;
            }

            // Zero cooldown and zero id means there is no ad, so both the button and polling are
            // off and no event is sent.
            if (mMapAdId == 0)
            {
                isShowBtn = false;
                isUpdate = false;
                return;
            }

            isShowBtn = true;
            isUpdate = false;
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.ET_MAPAD_UPDATE, true));
        }

        void Update()
        {

            if (isUpdate)
            {
                // The difference is split into minutes and seconds; for example, cooldown 1000 and
                // server time 875 give 125, which formats as "02:05".
                int tTime = mMapAdCd - Util.GetCurServerTime;
                if (tTime <= 0)
                {
                    DoUpdateEnd();
                }
                else
                {
                    int min = tTime / 60;
                    string tMin = min.ToString();
                    int sec = tTime % 60;
                    string tSec = sec.ToString();
                    string cutTime = string.Empty;
                    if (min < 10)
                    {
                        tMin = "0" + tMin;
                    }
                    if (sec < 10)
                    {
                        tSec = "0" + tSec;
                    }
                    cutTime = tMin + ":" + tSec;
                }
            }
        }

        public void DoUpdateEnd()
        {
            // The flag is cleared first so that Update does not call this again on every frame
            // while the reply is pending.
            isUpdate = false;

            // The handler is registered before the request is sent, so it is already in place when
            // the reply arrives.
            TSingle<ServerManager>.Instance.RegisterCallBack(EnumMessageID.S2C_UpdateMapAd, OnRegisterUpdataMapAdData);

            Data_C2S_UpdateMapAd tData = new Data_C2S_UpdateMapAd();

            TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_UpdateMapAd(tData));
        }

        public void OnRegisterUpdataMapAdData(IData tempData)
        {
            // The handler unregisters itself, so it runs once for each registration made in
            // DoUpdateEnd.
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_UpdateMapAd, OnRegisterUpdataMapAdData);

        }

        public override void Clear()
        {
        }
    }
}
