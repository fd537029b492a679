/*
 * Drives one side-dungeon slot on the dungeon map: it shows lock, unlock-progress, finish and star
 * state, and routes clicks to unlocking, a refusal message or starting the level. Reset rebuilds
 * the display from chapter data in GameDataManager and the parent's mapData. The public fields it
 * reads must be set before it runs. Slot indices are 0-based, while unlock lists, state keys and
 * events use specialID + 1. The parent's isFade flag acts as a shared click lock: clicks set it,
 * and the unlock animation clears it after its one-second wait.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.UI.Component;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.DungeonMap
{
    public partial class SpecialDungeonSlot : MonoBehaviour
    {
        public Material grayMaterial;

        public Button slotBtn;
        public int specialID;
        public List<Image> slotImages = new List<Image>();          //限界材质的图片（地图底板与未解锁图片）
        public string openEffectName = "fx_dungeonSlider_map1_open";
        public string unLockEffectName = "fx_dungeonSlider_map1_unlock";
        public string progressUnLockEffectName = "fx_sliderslot_unlock";    //解锁胶囊的特效
        public Slider unLockProgress;
        public Text unLockText;
        public Image itemImage;
        public GameObject lockObj;
        public GameObject unLockObj;
        public GameObject finishObj;

        public StarProgress mStarProgress;

        [HideInInspector]
        public DungeonMapPanel parentUI;
        [HideInInspector]
        public int curNum;                                          //解锁需求当前值
        [HideInInspector]
        public int needNum;                                         //解锁需求总值
        [HideInInspector]
        public Sprite imageSprite;
        [HideInInspector]
        public int dungeonId;
        [HideInInspector]
        public int curSiderId;

        /// <summary>
        /// Chapter record for the current shop, reloaded on every Reset. Its sliderStateList maps
        /// keys such as "2_4" (slot id, side id) to a state value.
        /// </summary>
        protected chapterData mChapterData;
        //-----添加副本条目 判断依据分 已解锁 未解锁 未通关 已通关
        private bool isLock;
        private bool isFinish;
        /// <summary>
        /// Last value found by GetState. Reset reads this field rather than the return value, and a
        /// value of 3 or more counts as finished.
        /// </summary>
        private int state;

        /// <summary>
        /// Taken in Awake from this object's own components and used for the open and unlock
        /// effects; progressEffect shows the capsule unlock effect instead.
        /// </summary>
        [HideInInspector]
        public Assets.Scripts.UI.Component.Effect.TemplateEffectCachePlay effect;   //特效
        public Assets.Scripts.UI.Component.Effect.TemplateEffectCachePlay progressEffect;

        /// <summary>
        /// Clearing itemImage here lets the first Reset assign imageSprite at native size. Later
        /// Resets keep that sprite because it is no longer null.
        /// </summary>
        void Awake()
        {
            slotBtn.onClick.AddListener(new UnityAction(ClickDungeonSlot));
            effect = GetComponent<Assets.Scripts.UI.Component.Effect.TemplateEffectCachePlay>();
            itemImage.sprite = null;
        }

        
        /// <summary>
        /// Builds the key from the 1-based slot id and the side id, e.g. specialId 2 and curSiderId
        /// 4 give "2_4". A missing key yields 0, the no-record state.
        /// </summary>
        private int GetState(int specialId,int curSiderId)
        {
            if (mChapterData.sliderStateList.ContainsKey(specialId + "_" + curSiderId))
            {
                state = mChapterData.sliderStateList[specialId + "_" + curSiderId];
            }
            else
            {
                state = 0;          //在没有找到SideId的情况下会返回到初始状态
            }

            return state;
        }


        /// <summary>
        /// Can be called repeatedly, since it first clears any effect left from a previous call. It
        /// needs parentUI, specialID, curNum, needNum and imageSprite already set.
        /// </summary>
        public void Reset()
        {
            mChapterData = GameDataManager.Instance.ExUserData.chapter.GetChapterDataList()[GameDataManager.Instance.GetDataPlayer.currentShop];
            if (effect.effectName != string.Empty)              //清除解锁及完成特效
            {
                effect.showEffect(false);
                effect.effectName = string.Empty;
            }
            unLockText.text = curNum + "/" + needNum;
            // Uses float division so partial progress shows: curNum 3 and needNum 5 give the text
            // "3/5" and a slider value of 0.6.
            unLockProgress.value = ((float)curNum / needNum);

            // unLockSiders holds 1-based ids, so slot 0 counts as unlocked when the list contains
            // 1.
            isLock = !parentUI.mapData.unLockSiders.Contains((specialID + 1));
            lockObj.SetActive(isLock);
            if(isLock && curNum >= needNum )                //需求达成显示胶囊解锁特效
            {
                progressEffect.effectName = progressUnLockEffectName;
                progressEffect.SetGroupName(EnumPoolGroupName.PoolGroup_DungeonSlots, -1);
                progressEffect.showEffect(true);
            }
            else
            {
                progressEffect.showEffect(false);
                progressEffect.name = string.Empty;
            }
            
            foreach (var image in slotImages)
            {
                image.material = isLock ? grayMaterial : null;
            }

            // curSiderList is indexed by the 0-based slot, while the state key uses the 1-based
            // id.
            curSiderId = parentUI.mapData.curSiderList[specialID];
            // The return value is unused; GetState writes the state field that is read below.
            GetState(specialID + 1, curSiderId);
            //不解锁 不进入 完成不进入 0没有出战记录不解锁
            //已解锁已完成才显示星数

            if (state >= 3)
            {
                isFinish = true;
            }
            else
            {
                isFinish = false;
            }

            if (itemImage.sprite == null)
            {
                itemImage.sprite = imageSprite;
                itemImage.SetNativeSize();
            }

            // unLockObj and finishObj may be left unassigned, so both are checked for null.
            if (unLockObj != null)
            {
                unLockObj.SetActive(!isLock);
            }
            if (finishObj != null)
            {
                finishObj.SetActive(isFinish);
            }

            if (!isLock)                //解锁节点显示开放特效
            {
                effect.effectName = openEffectName;
                effect.SetGroupName(EnumPoolGroupName.PoolGroup_DungeonSlots, -1);
                effect.showEffect(true);
            }
           
            if (isLock)                 //如果锁定状态不显示星星
            {
                mStarProgress.gameObject.SetActive(false);
            }
            else
            {
                mStarProgress.gameObject.SetActive(true);
                mStarProgress.LoadStars(3, state);
            }
        }

        /// <summary>
        /// Acts only when the parent is not fading and allows main-interface clicks. isFade is set
        /// first as a click lock and is cleared again only in the two refusal branches. After an
        /// unlock request or a game start, further clicks stay blocked until something else clears
        /// the flag.
        /// </summary>
        public void ClickDungeonSlot()
        {
            if(!parentUI.isFade && parentUI.CheckMainInterCanclick())
            {
                parentUI.isFade = true;
                if (isLock)
                {
                    if (curNum >= needNum)                  //解锁条件达成
                    {
                        TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_mission_sidetaskunlock);
                        parentUI.ClickUnlockSiderSlot(specialID + 1);
                    }
                    else
                    {
                        FModBridge.ClickWrong();            //解锁条件不达成 播放错误音效
                        UIManager.Instance.ShowRollWord(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_sidechapterlocked"),transform);
                        parentUI.isFade = false;
                    }
                                    
                }
                else if(isFinish)
                {
                    FModBridge.ClickWrong();
                    UIManager.Instance.ShowRollWord(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_sidechaptercomplete"), transform);
                    parentUI.isFade = false;
                }
                else
                {
                    EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                    int num = dungeonId;
                    // Starts the level with the dungeon id, the current shop, the 1-based slot id
                    // and the side id.
                    GameLevelManagerNew.Instance.PlayGame(num, GameDataManager.Instance.GetDataPlayer.currentShop, specialID + 1, curSiderId);
                }               
            }
        }

        /// <summary>
        /// Unlock replaces the current effect with the unlock effect and starts PlayUnlockEffect.
        /// Finished only logs and plays the win sound, leaving the effects unchanged.
        /// </summary>
        public void DoUnlockEffect(DungeonSliderAnimType type)
        {
            switch (type)
            {
                case DungeonSliderAnimType.Unlock:
                    effect.effectName = string.Empty;
                    effect.showEffect(false);
                    effect.effectName = unLockEffectName;
                    effect.SetGroupName(EnumPoolGroupName.PoolGroup_DungeonSlots,1);
                    effect.showEffect(true);
                    StartCoroutine(PlayUnlockEffect());              
                    break;
                case DungeonSliderAnimType.Finished:
                     Debug.Log("slider " + dungeonId + "_" + curSiderId + " finish!");
                     TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_mission_sidetaskwin);
                    break;
            }
        }

        /// <summary>
        /// Holds the click lock for one second while the unlock effect plays. It then dispatches
        /// the unlock-end event and switches to the open effect before releasing the lock.
        /// </summary>
        IEnumerator PlayUnlockEffect()
        {
            parentUI.isFade = true;
            yield return new WaitForSeconds(1f);
            DoUnlockEffectEnd();                               //界面解锁状态刷新
            effect.effectName = string.Empty;
            effect.showEffect(false);
            effect.effectName = openEffectName;
            effect.SetGroupName(EnumPoolGroupName.PoolGroup_DungeonSlots, -1);
            effect.showEffect(true);
             parentUI.isFade = false;
            yield return 0;
        }

        /// <summary>
        /// The payload joins the chapter id and the 1-based slot id, e.g. chapterId 5 and specialID
        /// 1 give "5_2".
        /// </summary>
        public void DoUnlockEffectEnd()
        {          
            EventMgr.Instance.DispatchEvent(new CoreEvent<string>(EnumEventType.ET_SLIDERUNLOCKEND, parentUI.mapData.chapterId + "_" + (specialID + 1)));
        }
    }
}
