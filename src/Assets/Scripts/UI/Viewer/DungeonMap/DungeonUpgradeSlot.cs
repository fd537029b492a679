/*
 * Drives one upgrade slot on the dungeon map. Reset reads the unlock item, the required count and
 * the unlocked set from the parent panel's mapData, reads the player's item count, and sets the
 * progress bar, lock overlay, gray material and effects to match. The click handler uses the
 * parent's isFade flag as a shared input lock: branches that end at once clear it, unlocking is
 * handed to the panel, and the upgrade panel's callback clears it one second later. Reset ends by
 * broadcasting ResetUpgradeBuild with its kitchenId, and each slot's handler refreshes isFinish
 * only for its own kitchenId. DoUnlockEffect plays the unlock effect for one second under the same
 * lock, then swaps to the open effect.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Pool = Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.FrameWork.Managers.Audio;
using Assets.Scripts.UI.Component.Effect;
using System;
using System.Collections;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.DungeonMap
{
    public partial class DungeonUpgradeSlot : MonoBehaviour
    {
        /// <summary>
        /// Put on every image in slotImages while the slot is locked; unlocked slots get a null
        /// material, so the images fall back to the default UI material.
        /// </summary>
        public Material grayMaterial;
        /// <summary>
        /// Key into mapData's upgradeDic, tageUnLockUpgrade and unLockUpgradeSlot, and the value
        /// matched against ResetUpgradeBuild events.
        /// </summary>
        public int kitchenId;
        public Button slotBtn;
        public Slider unLockProgress;
        public Text unLockText;
        public Image itemImage;
        public GameObject lockObj;
        public GameObject unLockObj;
        public GameObject finishObj;
        public Text upgradgeText;
        /// <summary>
        /// Fetched from this GameObject in Awake; it shows either the open effect or the one-shot
        /// unlock effect.
        /// </summary>
        [HideInInspector]
        public TemplateEffectCachePlay effect;
        /// <summary>
        /// Shown only while the slot is locked and curNum has reached needNum.
        /// </summary>
        public TemplateEffectCachePlay progressEffect;

        public List<Image> slotImages = new List<Image>() ;
        /// <summary>
        /// Effect names are written into effectName before showEffect(true); DoUnlockEffect plays
        /// the unlock one, then switches back to the open one.
        /// </summary>
        public string openEffectName = "fx_dungeonSlider_map1_open";
        public string unLockEffectName = "fx_dungeonSlider_map1_unlock";
        public string progressUnLockEffectName = "fx_sliderslot_unlock";

        [HideInInspector]
        public DungeonMapPanel parentUI;
        /// <summary>
        /// Set in Reset: curNum is the player's count of unlockItemId, needNum is this kitchen's
        /// entry in tageNum; a locked slot can be unlocked once curNum &gt;= needNum.
        /// </summary>
        [HideInInspector]
        public int curNum;
        [HideInInspector]
        public int needNum;
        [HideInInspector]
        public Sprite imageSprite;
        [HideInInspector]
        public int unlockItemId;
        [HideInInspector]
        public int chapterId;
        /// <summary>
        /// True when kitchenId is not in mapData.unLockUpgradeSlot; recomputed on each Reset.
        /// </summary>
        bool isLock;
        /// <summary>
        /// Set only by onResetUpgradeBuild; when true, clicking an unlocked slot shows the
        /// max-level message instead of opening the upgrade panel.
        /// </summary>
        private bool isFinish;

        private void Awake()
        {
            slotBtn.onClick.AddListener(ClickDungeonUpgradeSlot);
            effect = GetComponent<TemplateEffectCachePlay>();
            // Reset fills the icon only while the sprite is null, so the icon is assigned once per
            // slot lifetime.
            itemImage.sprite = null;
            upgradgeText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("maininterface_title");
            EventMgr.Instance.AddEventListener <int>(EnumEventType.ResetUpgradeBuild, onResetUpgradeBuild);
        }

        private void OnDestroy()
        {
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ResetUpgradeBuild, onResetUpgradeBuild);
        }

        /// <summary>
        /// Also fires for the event this slot's own Reset dispatches. finishObj stays visible while
        /// upgrades remain and is hidden once CheckAllFinished reports everything done for the
        /// current shop.
        /// </summary>
        private void onResetUpgradeBuild(CoreEvent<int> e)
        {
            if (e.Data == kitchenId)
            {
                isFinish =  TSingleBehaviour<GameDataManager>.Instance.ExUserData.Upgrade.CheckAllFinished(TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShop, kitchenId);
                finishObj.SetActive(!isFinish);
            }
        }

        /// <summary>
        /// MapBkSlot assigns parentUI before calling this, and it must be set because mapData is
        /// read at once.
        /// </summary>
        public void Reset()
        {
            chapterId = parentUI.mapData.chapterId;
            // Without an upgradeDic entry, unlockItemId, needNum and curNum keep their previous
            // values, which are zero on a fresh slot.
            if (parentUI.mapData.upgradeDic.ContainsKey(kitchenId))
            {
                // The position of kitchenId in tageUnLockUpgrade indexes tageNum. For example,
                // with the list 3, 7, 9 and kitchenId 7, index is 1 and needNum is tageNum[1].
                int index = 0;
                foreach (var item in parentUI.mapData.tageUnLockUpgrade)
                {
                    if (item == kitchenId)
                        break;
                    index++;
                }
                unlockItemId = parentUI.mapData.tageUnlockItemId;
                needNum = parentUI.mapData.tageNum[index];
                curNum = TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetItemCount(unlockItemId);
            }

            imageSprite = TSingleBehaviour<PoolManager>.Instance.Spawn(Class_item.Data[unlockItemId.ToString()].Icon, PanelViewName.DungeonMapPanel, typeof(Sprite)) as Sprite;
            // Stops any effect left from the previous state before the lock check decides whether
            // to start the open effect.
            if (effect.effectName != string.Empty)
            {
                effect.showEffect(false);
                effect.effectName = string.Empty;
            }

            if (itemImage.sprite == null)
            {
                itemImage.sprite = imageSprite;
                itemImage.SetNativeSize();
            }
            unLockText.text =curNum+"/"+ needNum;
            // For example, curNum 3 and needNum 5 show "3/5" and a bar at 0.6; the float cast
            // avoids integer division, which would give 0.
            unLockProgress.value = (float)curNum / needNum;

            isLock = !parentUI.mapData.unLockUpgradeSlot.Contains(kitchenId);
            lockObj.SetActive(isLock);

            //进度条特效
            if (isLock && curNum >= needNum)
            {
                // Marks a locked slot whose item requirement is met, meaning a click will unlock
                // it.
                progressEffect.effectName = progressUnLockEffectName;
                progressEffect.SetGroupName(Pool.EnumPoolGroupName.PoolGroup_DungeonSlots);
                progressEffect.showEffect(true);
            }
            else {
                progressEffect.showEffect(false);
                progressEffect.name = string.Empty;
            }

            foreach (var item in slotImages)
            {
                item.material = isLock ? grayMaterial : null;
            }
            // unLockObj is optional; when present, its Animation replays on every Reset that finds
            // the slot unlocked.
            if (unLockObj != null)
            {
                unLockObj.SetActive(!isLock);
                if (!isLock)//解锁状态
                {
                    unLockObj.GetComponent<Animation>().Play();
                }
            }

            if (!isLock)
            {
                effect.effectName = openEffectName;
                effect.SetGroupName(Pool.EnumPoolGroupName.PoolGroup_DungeonSlots);
                effect.showEffect(true);
            }

            // Every listening slot receives this event, but only handlers with the same kitchenId
            // act on it.
            EventMgr.Instance.DispatchEvent<int>(new CoreEvent<int>(EnumEventType.ResetUpgradeBuild, kitchenId));
        }

        public void ClickDungeonUpgradeSlot()
        {
            // Clicks are ignored while isFade is set or the panel refuses main-interface clicks;
            // otherwise isFade is set before any branch runs.
            if (!parentUI.isFade && parentUI.CheckMainInterCanclick())
            {
                parentUI.isFade = true;
                if (isLock)
                {
                    // Enough items: plays the unlock sound and passes the unlock to the panel,
                    // leaving isFade set here.
                    if (curNum >= needNum)
                    {
                        TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_mission_sidetaskunlock);
                        parentUI.ClickUnlockUpgradeSlot(kitchenId);
                    }
                    else {
                        // Too few items: error sound, a localized hint beside the slot, and the
                        // lock is released at once.
                        FModBridge.ClickWrong();
                        UIManager.Instance.ShowRollWord(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("unlock_restaurant_key"), transform);
                        parentUI.isFade = false;
                    }
                }
                else {
                    if (isFinish)
                    {
                        // All upgrades are done: the same error feedback with the max-level
                        // message.
                        FModBridge.ClickWrong();
                        UIManager.Instance.ShowRollWord(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("levelup_restaurant_max"), transform);
                        parentUI.isFade = false;
                    }
                    else {
                        EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                        UIManager.Instance.ShowUpgradgePanel(TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShop, kitchenId, delegate
                        {
                            // The upgrade panel's callback waits one second before clearing
                            // isFade.
                            Invoke("ResetClickState", 1f);
                        });
                    }
                }
            }
            
        }
        /// <summary>
        /// Stops the current effect, starts the unlock effect, and hands off to PlayUnlockEffect,
        /// which swaps to the open effect after one second.
        /// </summary>
        public void DoUnlockEffect()
        {
            effect.effectName  = string.Empty;
            effect.showEffect(false);
            effect.effectName = unLockEffectName;
            effect.SetGroupName(Pool.EnumPoolGroupName.PoolGroup_DungeonSlots, 1f);
            effect.showEffect(true);
            StartCoroutine(PlayUnlockEffect());
        }

        /// <summary>
        /// Holds isFade for the second the unlock effect plays, so clicks are ignored meanwhile,
        /// then shows the open effect and releases the lock.
        /// </summary>
        IEnumerator PlayUnlockEffect() 
        {
            parentUI.isFade = true;//添加锁
            yield return new WaitForSeconds(1f);
            effect.effectName = string.Empty;
            effect.showEffect(false);
            effect.effectName = openEffectName;
            effect.SetGroupName(Pool.EnumPoolGroupName.PoolGroup_DungeonSlots);
            effect.showEffect(true);
            parentUI.isFade = false;//解锁
            yield return null;
        }

        /// <summary>
        /// Run through Invoke; CancelInvoke drops any other pending ResetClickState call so that a
        /// later one does not fire.
        /// </summary>
        private void ResetClickState()
        {
            parentUI.isFade = false;
            CancelInvoke("ResetClickState");
        }

    }

}
