/*
 * A singleton behaviour runs a timed infinite-energy period and a buff button that appears during
 * configured time windows, all judged against server time in Update. DoInfenergy starts a
 * countdown that is formatted as mm:ss and pushed to every registered InfenergySlot. When the
 * countdown reaches zero, the slots are reset and an update request goes to the server. While no
 * countdown runs and DoCheckBtn has enabled checking, each frame looks for an unclaimed energy
 * entry whose window contains the current time, and an event fires only when the button's
 * visibility changes. A separate reset time triggers one energy-data refresh request, and its
 * reply is handed to the game data store.
 */
using Assets.Scripts.Event;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.UpdateEnergyData;
using Assets.Scripts.GameServer.Content.UpdateInfinityHP;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Network.UserData;
using Assets.Scripts.UI.Component;
using Assets.Scripts.Utils;
using System;
using System.Collections.Generic;
using UDCore.UD.Single;
using UDCore.UD.Unity;

namespace Assets.Scripts.FrameWork.Managers
{
    public class InfenergyManager : TSingleBehaviour<InfenergyManager>
    {
        /// <summary>
        /// Slots registered through AddInfenergySlot; each one is reset when a period starts or
        /// ends and receives the countdown text every frame.
        /// </summary>
        private List<InfenergySlot> _lstInfenergySlots = new List<InfenergySlot>();
        /// <summary>
        /// Cache keyed by energy id, rebuilt by DoCheckBtn(true) and handed out by reference
        /// through GetEnergyDatas.
        /// </summary>
        private Dictionary<int, energyDataSlot> _dcInfhpDatas = new Dictionary<int, energyDataSlot>();

        /// <summary>
        /// Server time at which the period ends; Update subtracts the current server time from it
        /// to get the seconds left.
        /// </summary>
        private int leftTime;
        /// <summary>
        /// Server time at which DoResetEnergy fires, armed by DoCheckResetUpdate.
        /// </summary>
        private int resetTime;

        /// <summary>
        /// Set while the countdown runs; it takes priority over the button check below.
        /// </summary>
        private bool isUpdate;
        private bool isUpdateBtn;
        private bool isUpdateReset;

        private bool isInf;  //开启中
        private bool isShowBtn;  //显示buff按钮

        private int curEnergyId;

        private void Update()
        {
            if (isUpdate)
            {
                // Example: leftTime 1000 and a current time of 875 give 125 seconds, so min is 2,
                // sec is 5 and the text becomes "02:05".
                int left_time = leftTime - Util.GetCurServerTime;
                if (left_time <= 0)
                {
                    // EndInf clears isUpdate, so the end-of-period request is sent only once.
                    EndInf();
                    DoUpdateEnery();
                }
                else
                {
                    int min = left_time / 60;
                    string strFen = min.ToString();
                    int sec = left_time % 60;
                    string strSen = sec.ToString();
                    string strTemp = string.Empty;
                    if (min < 10)
                    {
                        strFen = "0" + strFen;
                    }
                    if (sec < 10)
                    {
                        strSen = "0" + strSen;
                    }
                    strTemp = strFen + ":" + strSen;

                    DoUpdateSlotText(strTemp);
                }

                // Called every frame during the countdown, but DoChangeIsShow dispatches only when
                // visibility actually changes.
                DoChangeIsShow(false);     //inf开启过程中关闭按钮
            }
            else if (isUpdateBtn)
            {
                // The first matching entry met during enumeration wins; if none matches,
                // curEnergyId keeps its previous value.
                bool isCanShow = false;
                foreach (var data in _dcInfhpDatas)
                {
                    if (data.Value.startTime <= Util.GetCurServerTime 
                        && data.Value.endTime >= Util.GetCurServerTime && !data.Value.isGet)
                    {
                        isCanShow = true;
                        curEnergyId = data.Value.id;
                        break;
                    }
                }
                DoChangeIsShow(isCanShow);
            }

            // Checked independently of both branches above; the flag is cleared before the
            // request, so the reset fires once until DoCheckResetUpdate arms it again.
            if (isUpdateReset && (resetTime - Util.GetCurServerTime <= 0))
            {
                isUpdateReset = false;
                DoResetEnergy();
            }
        }

        /// <summary>
        /// A nonzero time arms the reset check; zero only stores the value.
        /// </summary>
        public void DoCheckResetUpdate(int time)
        {
            resetTime = time;
            if (resetTime != 0)
            {
                isUpdateReset = true;
            }
        }

        /// <summary>
        /// time is the server time at which the period ends; zero or a negative value stops the
        /// countdown and returns without touching the slots.
        /// </summary>
        public void DoInfenergy(int time)
        {
            leftTime = time;

            if (time <= 0)
            {
                isUpdate = false;
                isInf = false;
                return;
            }
            else
            {
                isInf = true;
                foreach (var slot in _lstInfenergySlots)
                {
                    slot.Reset(isInf);
                }
                isUpdate = true;
            }
        }

        /// <summary>
        /// true rebuilds the cache from the game data before enabling the per-frame check; false
        /// keeps the cache and stops the check.
        /// </summary>
        public void DoCheckBtn(bool isShow)
        {
            if (isShow)
            {
                _dcInfhpDatas.Clear();
                foreach (var data in GameDataManager.Instance.GetDataEnergy.GetEnergyInfos().Values)
                {
                    energyDataSlot endata = new energyDataSlot();
                    endata.id = data.energyId;
                    // Both text lookups index Class_energy by the id as a string; timetxt is a
                    // language key whose format string receives "start - end" in short time form.
                    endata.descText = Class_energy.Data[data.energyId.ToString()].desctxt;
                    DateTime startTime = Util.GetDateTimeFrom1970Ticks(data.startTime);
                    DateTime endTime = Util.GetDateTimeFrom1970Ticks(data.endTime);
                    endata.startTime = data.startTime;
                    endata.endTime = data.endTime;
                    endata.costId = data.costId;
                    endata.costNum = data.costNum;
                    endata.timeText = string.Format(LanguageManager.Instance.GetLanguageStr(Class_energy.Data[data.energyId.ToString()].timetxt)
                                ,startTime.ToShortTimeString() + " - " + endTime.ToShortTimeString());
                    endata.isGet = data.isGet;
                    _dcInfhpDatas.Add(endata.id, endata);
                }
            }

            isUpdateBtn = isShow;
        }

        /// <summary>
        /// Raises ET_SHOW_INFBTN only on a change; the CheckisShowBtn setter writes the flag
        /// without an event, so a later call with that same value stays silent.
        /// </summary>
        private void DoChangeIsShow(bool check)
        {
            if (check != isShowBtn)
            {
                isShowBtn = check;
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.ET_SHOW_INFBTN, check));
            }
        }

        private void DoUpdateSlotText(string str)
        {
            foreach (var slot in _lstInfenergySlots)
            {
                slot.UpdateLeftText(str);
            }
        }

        public Dictionary<int, energyDataSlot> GetEnergyDatas()
        {
            return _dcInfhpDatas;
        }

        /// <summary>
        /// Ids not in the cache are ignored.
        /// </summary>
        public void DoUpdateInfDatas(int infId, bool isGet)
        {
            if (_dcInfhpDatas.ContainsKey(infId))
            {
                _dcInfhpDatas[infId].isGet = isGet;
            }
        }

        public int GetInfEnergyLeftTime
        {
            get { return leftTime; }
        }

        public int GetCurEnergyId
        {
            get { return curEnergyId; }
        }

        public bool CheckisShowBtn
        {
            get { return isShowBtn; }
            set { isShowBtn = value; }
        }

        public bool CheckisInfEnergy
        {
            get { return isInf; }
        }

        /// <summary>
        /// The new slot is reset to the current state at once, so a slot added mid-period matches
        /// the others.
        /// </summary>
        public void AddInfenergySlot(InfenergySlot slot)
        {
            _lstInfenergySlots.Add(slot);
            slot.Reset(isInf);
        }

        public void ClearInfenergySlot(InfenergySlot slot)
        {
            _lstInfenergySlots.Remove(slot);
        }

        private void EndInf()
        {
            isUpdate = false;
            isInf = false;
            foreach (var slot in _lstInfenergySlots)
            {
                slot.Reset(isInf);
            }
        }

        /// <summary>
        /// Registers the reply handler before sending; the handler only unregisters itself and does
        /// not read the reply.
        /// </summary>
        public void DoUpdateEnery()
        {
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_UpdateInfinityHP, OnRegisterUpdataInfHPData);
            Data_C2S_UpdateInfinityHP send_data = new Data_C2S_UpdateInfinityHP();
            ServerManager.Instance.SendMessage(new Message_C2S_UpdateInfinityHP(send_data));
        }

        public void OnRegisterUpdataInfHPData(IData tempData)
        {
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_UpdateInfinityHP, OnRegisterUpdataInfHPData);
        }

        public void DoResetEnergy()
        {
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_UpdateEnergyData, OnRegisterUpdataEnergyData);
            Data_C2S_UpdateEnergyData send_data = new Data_C2S_UpdateEnergyData();
            ServerManager.Instance.SendMessage(new Message_C2S_UpdateEnergyData(send_data));
        }

        public void OnRegisterUpdataEnergyData(IData tempData)
        {
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_UpdateEnergyData, OnRegisterUpdataEnergyData);

            // The reply is applied to the game data only when the server reports success.
            Data_S2C_UpdateEnergyData _temp = tempData as Data_S2C_UpdateEnergyData;
            if (_temp.IsSuccess)
            {
                GameDataManager.Instance.GetDataEnergy.DoResetData(_temp.GetEnergyData);
            }
        }

        public override void Clear()
        {
      
        }
    }
}
