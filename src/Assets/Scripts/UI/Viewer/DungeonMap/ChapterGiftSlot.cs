/*
 * Runs one gift chest slot on a dungeon map. Init stores the slot index and gift id, then Reset
 * works out from the parent panel whether the gift is unlocked (current item count against the
 * threshold at this index) and already claimed, and sets the animation and gray material to match.
 * A click on an unlocked, unclaimed slot plays the open animation while holding the parent's
 * isFade flag, then sends a take-gift request. The reply handler builds a reward list from the
 * task and gift tables and shows a reward box. That box's callback, DoItemGet, records the claim
 * in the parent's map data.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.TakeLevelGift;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UI.Component.Effect;
using UDCore.UD.Single;
using UDCore.UD.Unity;

namespace Assets.Scripts.UI.Viewer.DungeonMap
{
    public class ChapterGiftSlot : MonoBehaviour
    {


        private bool isGet;

        private bool canGet;

        [HideInInspector]
        public int giftId;

        [HideInInspector]
        public int objId;

        public Button btn;

        public Animation anim;

        private string clickName = "map1_gift_click";

        private string openName = "map1_gift_open";

        private string idleName = "map1_gift_idle";

        private string lockName = "map1_gift_lock";

        [HideInInspector]
        public DungeonMapPanel parentUI;

        private TemplateEffectCachePlay effect;

        #region MeoMonobehavior
        private void Awake()
        {
            // When a replacement is registered for this method, it runs instead and the body below
            // is skipped; the other methods begin the same way.
            if (IFix.WrappersManagerImpl.IsPatched(4166)) { IFix.WrappersManagerImpl.GetPatch(4166).__Gen_Wrap_0(this); return; }
            btn.onClick.AddListener(ClickGiftSlot);
            effect = GetComponent<TemplateEffectCachePlay>();
        }

        public void Init(int index, int id)
        {
            if (IFix.WrappersManagerImpl.IsPatched(4181)) { IFix.WrappersManagerImpl.GetPatch(4181).__Gen_Wrap_80(this, index, id); return; }
            giftId = id;
            objId = index;
            Reset();
        }

        public void Reset()
        {
            if (IFix.WrappersManagerImpl.IsPatched(4182)) { IFix.WrappersManagerImpl.GetPatch(4182).__Gen_Wrap_0(this); return; }
            // objId must be a valid index into unLockGift; for example, curItemNum 12 against a
            // threshold of 10 gives canGet true.
            canGet = parentUI.curItemNum >= parentUI.mapData.unLockGift[objId];
            isGet = parentUI.mapData.cliamedGifts.Contains(giftId);
            // Only the claimed state picks the clip, so an unlocked but unclaimed slot still plays
            // the lock clip.
            anim.Play(isGet ? idleName : lockName);
            // This covers this object's own Image and its active child Images; a null material
            // restores the default look, so only locked slots stay gray.
            foreach (var component in GetComponentsInChildren<Image>())
            {
                component.material = canGet ? null : parentUI.grayMaterial;
            }

        }

        #endregion

        private void ClickGiftSlot()
        {
            if (IFix.WrappersManagerImpl.IsPatched(4167)) { IFix.WrappersManagerImpl.GetPatch(4167).__Gen_Wrap_0(this); return; }
            // isFade is shared through the parent, so while any slot's open sequence runs, clicks
            // on every slot of that panel are ignored.
            if (parentUI.isFade)
            {
                return;
            }
            if (!canGet)
            {
                anim.Play(clickName);
                // The rolling message appends progress as count/threshold, for example "7/10".
                UIManager.Instance.ShowRollWord(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_chaptererror") + parentUI.curItemNum + "/" + parentUI.mapData.unLockGift[objId],this.transform);
                return;
            }
            if (isGet)
            {
                anim.Play(clickName);
                return;
            }
            StartCoroutine(DoClick());
        }

        private IEnumerator DoClick()
        {
            if (IFix.WrappersManagerImpl.IsPatched(4168)) { return IFix.WrappersManagerImpl.GetPatch(4168).__Gen_Wrap_21(this); }
            return DoClickRoutine();
        }

        private IEnumerator DoClickRoutine()
        {
            // This flag is held from the start of the open animation until after the request is
            // sent.
            parentUI.isFade = true;
            anim.Play(openName);
            if (!string.IsNullOrEmpty(effect.effectName))
            {
                effect.SetGroupName(EnumPoolGroupName.PoolGroup_DungeonSlots, 1f);
                effect.showEffect(true);
            }
            // The wait lasts the length of the open clip, and the next line adds one more frame
            // before the request goes out.
            yield return new WaitForSeconds(anim[openName].length);
            yield return 0;
            OnClickAnimEnd();
            parentUI.isFade = false;
        }

        #region 点击礼物动画结束
        public void OnClickAnimEnd()
        {
            if (IFix.WrappersManagerImpl.IsPatched(4172)) { IFix.WrappersManagerImpl.GetPatch(4172).__Gen_Wrap_0(this); return; }
            TSingleBehaviour<GameDataManager>.Instance.GetDataItem.ResetLastHPNum();

            // The handler is registered before the message is sent, so it is in place for the
            // reply, and it unregisters itself when the reply arrives.
            TSingle<ServerManager>.Instance.RegisterCallBack(EnumMessageID.S2C_TakeLevelGift, OnRegisterGetReward);
            Data_C2S_TakeLevelGift data = new Data_C2S_TakeLevelGift();
            data.taskId = giftId;
            Message_C2S_TakeLevelGift class_BaseMessage = new Message_C2S_TakeLevelGift(data);
            TSingle<ServerManager>.Instance.SendMessage(class_BaseMessage);




        }

        //奖励回调
        public void OnRegisterGetReward(IData tempData)
        {
            if (IFix.WrappersManagerImpl.IsPatched(4173)) { IFix.WrappersManagerImpl.GetPatch(4173).__Gen_Wrap_2(this, tempData); return; }
            //注销
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_TakeLevelGift, OnRegisterGetReward);
            // If the reply is of another type, data is null.
            Data_S2C_TakeLevelGift data = tempData as Data_S2C_TakeLevelGift;
            
            if (data.IsSuccess)//领取成功
            {
                if (Class_task.Data.ContainsKey(data.GetTaskId.ToString()))
                {


                   // The task's CollectionGet Key is a reward id and its Value is a count; a Key
                   // of 0 produces no reward.
                   var taskId = Class_task.Data[data.GetTaskId.ToString()].CollectionGet.Key;//获得任务
                
                    List<RewardItemInfo> rewardItemInfoList = new List<RewardItemInfo>();
                    if (taskId != 0)
                    {
                        // Ids above 10000 are looked up as gifts whose Content is split into
                        // entries by '|', each "id_count"; for example, "1001_5|1002_2" gives
                        // (1001,5) and (1002,2). Entries without '_' are skipped, and int.Parse
                        // throws on non-numeric parts.
                        if (taskId > 10000)
                        {
                            string getgiftType = Class_gift.Data[taskId.ToString()].Content;
                            string[] getgiftOnly = getgiftType.Split('|');
                            for (int a = 0; a < getgiftOnly.Length; a++)
                            {
                                string getgiftOnly1 = getgiftOnly[a];
                                string[] giftOnly = getgiftOnly1.Split('_');

                                if (giftOnly.Length > 1)
                                {
                                    RewardItemInfo rewardItemInfo = new RewardItemInfo();
                                    rewardItemInfo.id = int.Parse(giftOnly[0]);
                                    rewardItemInfo.count = int.Parse(giftOnly[1]);
                                    rewardItemInfoList.Add(rewardItemInfo);
                                }
                            }
                        }
                        else
                        {
                            // At or below 10000, the key itself is the item id and the count comes
                            // from the task's Value.
                            RewardItemInfo rewardItemInfo = new RewardItemInfo();
                            rewardItemInfo.id = taskId;
                            rewardItemInfo.count = Class_task.Data[data.GetTaskId.ToString()].CollectionGet.Value;
                            rewardItemInfoList.Add(rewardItemInfo);
                        }
                    }

                    // The claim is recorded only through the DoItemGet callback, so when the list
                    // is empty the slot is never marked claimed locally.
                    if (rewardItemInfoList.Count > 0)
                    {
                       UIManager.Instance.ShowGetRewardsBox(rewardItemInfoList, DoItemGet, false);
                    }
                }                                                        
            }
            else//领取失败
            {
                // The localized format receives the task id and the server's error code.
                UIManager.Instance.ShowRollWord( string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_chapterunlockerror"), data.GetTaskId, data.ErrorCode), this.transform);
            }
        }

        public void DoItemGet()
        {
            if (IFix.WrappersManagerImpl.IsPatched(4176)) { IFix.WrappersManagerImpl.GetPatch(4176).__Gen_Wrap_0(this); return; }
            // Once isGet is set, later clicks only replay the click clip. The Contains check keeps
            // the gift id from being added twice. The animation and gray material are not
            // refreshed here.
            isGet = true;
            if (!parentUI.mapData.cliamedGifts.Contains(giftId))
            {
                parentUI.mapData.cliamedGifts.Add(giftId);
            }
        }
        #endregion

    }
}
