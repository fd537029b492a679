/*
 * Shows the upgradeable tools for one theme and table, and plays the panel's entry sequence. Init
 * stores the theme and table, builds the ordered tool-type list with LoadUpgradgeItem, and then
 * starts two coroutines timed from the panel's fade-in clip. OnFadeInEnd staggers the first-page
 * slots in and then enables their buttons. OnFadeEnd enables scrolling and calls
 * DoToolsUnlockPlay, which asks the server to mark tools that are unlocked but not yet played; a
 * successful reply plays their unlock effect and records them as played in user data. The isFade
 * and canClick flags gate ClickBtnContinue, and OnFadeOutEnd restores the main interface and
 * removes the panel.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer;
using MessageRegister = Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Content.KitchenToolCutRibbon;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UI.Viewer.MainInter;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Upgradge
{
    public class UpgradgePanel : UI_Panel_Base
    {
        [HideInInspector]
        public List<string> _lstToolsType = new List<string>();

        public AutoScrollView scrollView;
        [HideInInspector]
        public int themeId;
        [HideInInspector]
        public int tableId;
        /// <summary>
        /// True while the entry sequence runs, which blocks ClickBtnContinue. OnFadeEnd clears it
        /// 1.5 seconds after the fade ends; it is cleared sooner when there is nothing to play or
        /// the server reports failure.
        /// </summary>
        [HideInInspector]
        public bool isFade;
        /// <summary>
        /// SetLocalParam sets this to 4, so slots up to this objId take part in the staggered
        /// reveal.
        /// </summary>
        [HideInInspector]
        public int slotInPageNum;
        [HideInInspector]
        public float playSlotDealy;
        [HideInInspector]
        public chapterData chapterdata;
        /// <summary>
        /// Set by OnFadeEnd and cleared by the first accepted continue click, so the fade-out
        /// starts only once.
        /// </summary>
        [HideInInspector]
        public bool canClick;
        public string AnimLoop;
        [HideInInspector]
        public int curLevel;
        /// <summary>
        /// Holds the leveluptask of the first entry in unlockToolsId, which is the lowest after
        /// sorting. It keeps its old value when the map is empty.
        /// </summary>
        [HideInInspector]
        public int curRemmondLevel;    
        /// <summary>
        /// Collected by DoToolsUnlockPlay and read by OnRegisterToolPlay when the server reply
        /// arrives.
        /// </summary>
        private List<UpgradgeItem> needPlayTools = new List<UpgradgeItem>();
        [HideInInspector]
        public Dictionary<string, string> unlockToolsId = new Dictionary<string, string>();

        private void Awake()
        {
            SetLocalParam();
        }

        public void Init(int themeid, int tableid)
        {
            UIBase mainUI = UIManager.Instance.GetUI(PanelViewName.MainInterFace);
            if (mainUI != null)
            {
                mainUI.GetComponent<MainInterFace>().canClickBtn = false;
            }
            themeId = themeid;
            tableId = tableid;

            // themeId is used directly as an index into the chapter data list.
            curLevel = TSingleBehaviour<GameDataManager>.Instance.ExUserData.chapter.GetChapterDataList()[
                themeId].curDungeon;

            LoadUpgradgeItem();
            // Both coroutines run side by side: OnFadeInEnd waits two thirds of the fade-in clip,
            // and OnFadeEnd waits the whole clip.
            StartCoroutine(OnFadeInEnd());
            StartCoroutine(OnFadeEnd());
            // Scrolling stays off until OnFadeEnd turns it back on.
            scrollView.scrollView.enabled = false;
        }

        public void SetLocalParam()
        {
            slotInPageNum = 4;
            playSlotDealy = 0.2f;
        }

        public Texture LoadSpr(string iconName)
        {
            return TSingleBehaviour <PoolManager>.Instance.Spawn(
                    iconName, PanelViewName.Upgradgepanel, typeof(Texture)) as Texture;
        }

        public void LoadUpgradgeItem()
        {
            scrollView.Clear();
            _lstToolsType.Clear();
            Dictionary<string, string> unUpgradeToolsitems = new Dictionary<string, string>();
            List<string> needUpgradeToolsitems = new List<string>();
            List<string> finishUpgradeToolsitems = new List<string>();
            chapterdata =
                TSingleBehaviour<GameDataManager>.Instance.ExUserData.chapter.GetChapterDataList()
                    [themeId];

            // Only rows flagged for this panel that match the chapter and table are considered.
            foreach (var kv in Class_tools.Data)
            {
                if (kv.Value.ShowinUpgradePanel == 1)
                {
                    if (kv.Value.ChapterId == themeId)
                    {
                        if (kv.Value.ThemeSrot == tableId)
                        {
                            // A tool counts as unlocked when the user's unlock IDs for this theme
                            // and table contain its tool type.
                            if (TSingleBehaviour<GameDataManager>.Instance.ExUserData.Upgrade.GetUnlockToolIds()[
                                themeId.ToString()][tableId.ToString()].Contains(kv.Value.ToolsType))
                            {
                                int toolslv = TSingleBehaviour<GameDataManager>.Instance.ExUserData.Upgrade.
                                        GetLvByToolsType(kv.Value.ToolsType);
                                // A tool at or above MaxLevel is listed once as finished.
                                if (toolslv >= kv.Value.MaxLevel)
                                {
                                    if (!finishUpgradeToolsitems.Contains(kv.Value.ToolsType))
                                    {
                                        finishUpgradeToolsitems.Add(kv.Value.ToolsType);
                                    }
                                }
                                else
                                {
                                    // For an unfinished tool, only the row whose ToolsLv equals
                                    // the player's level is kept, so the first matching row per
                                    // type supplies the next upgrade row ID.
                                    if (toolslv == kv.Value.ToolsLv)
                                    {
                                        if (unUpgradeToolsitems.ContainsKey(kv.Value.ToolsType) == false)
                                        {
                                            unUpgradeToolsitems.Add(kv.Value.ToolsType, kv.Value.ID);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Locked tool types are collected once each.
                                if (!needUpgradeToolsitems.Contains(kv.Value.ToolsType))
                                {
                                    needUpgradeToolsitems.Add(kv.Value.ToolsType);
                                }
                            }
                        }
                    }
                }
            }

            unlockToolsId = (from entry in unUpgradeToolsitems orderby Class_tools.Data[entry.Value].leveluptask ascending select entry).ToDictionary(o => o.Key, p => p.Value);


            // The tool type string is itself used as a key into Class_tools.Data, so locked tools
            // are ordered by that row's UnlockLevel.
            needUpgradeToolsitems.Sort((string x, string y) =>
            {
                return Class_tools.Data[x].UnlockLevel.CompareTo(Class_tools.Data[y].UnlockLevel);
            });

            // Only the first entry is read; the loop breaks immediately.
            foreach (var e in unlockToolsId)
            {
                curRemmondLevel = Class_tools.Data[e.Value].leveluptask;
                break;
            }

            foreach (var item in unlockToolsId)
            {
                _lstToolsType.Add(item.Key);
            }

            foreach (var toolsType in needUpgradeToolsitems)
            {
                _lstToolsType.Add(toolsType);
            }

            foreach (var toolsType in finishUpgradeToolsitems)
            {
                _lstToolsType.Add(toolsType);
            }
            scrollView.Init(_lstToolsType.Count);

            //用于处理结构缓存，防止相同升级道具缓存结构给第一个需要升级的升级道具
            foreach (UIScrollSlot slot in scrollView._lstViewSlot)
            {
                UpgradgeItem item = slot.GetComponent<UpgradgeItem>();
                if (item != null)
                {
                    // Slots below slotInPageNum start with their animation hidden so that
                    // OnFadeInEnd can reveal them one by one.
                    if (item.objId < slotInPageNum)
                    {
                        item.anim.gameObject.SetActive(false);
                    }

                    // Upgrade buttons stay disabled until OnFadeInEnd enables them after the
                    // reveal.
                    item.upBtn.enabled = false;
                }
            }
        }

        /// <summary>
        /// Updates one tool type's recommended row: the entry is removed once the player's level
        /// reaches that row's MaxLevel, and otherwise it is replaced by toolsid. Types not in the
        /// map are left alone. The map is then re-sorted, curRemmondLevel is refreshed, and every
        /// slot redraws its recommendation.
        /// </summary>
        public void ResetCurRecommed(string toolstype, string toolsid)
        {

            if (unlockToolsId.ContainsKey(toolstype))
            {
                if (TSingleBehaviour<GameDataManager>.Instance.ExUserData.Upgrade.GetLvByToolsType(toolstype) >=
                    Class_tools.Data[unlockToolsId[toolstype]].MaxLevel)
                {
                    unlockToolsId.Remove(toolstype);
                }
                else
                {
                    if (unlockToolsId[toolstype] != toolsid)
                    {
                        unlockToolsId[toolstype] = toolsid;
                    }
                }
            }
            // Rebuilding the map after a change restores the ascending leveluptask order that the
            // first-entry read depends on.
            unlockToolsId = (from entry in unlockToolsId orderby Class_tools.Data[entry.Value].leveluptask ascending select entry).ToDictionary(o => o.Key, p => p.Value);

            foreach (var e in unlockToolsId)
            {
                curRemmondLevel = Class_tools.Data[e.Value].leveluptask;
                break;
            }

            foreach (var slot in scrollView._lstViewSlot)
            {
                (slot as UpgradgeItem).ResetRecommend();
            }
        }

        /// <summary>
        /// 淡入动画结束后的回调
        /// </summary>
        private IEnumerator OnFadeInEnd()
        {
            isFade = true;
            UIBase mainUI = UIManager.Instance.GetUI(PanelViewName.MainInterFace);
            if (mainUI != null)
            {
                mainUI.GetComponent<MainInterFace>().ResInfoBox.SetActive(false);
            }

            // Waits two thirds of the fade-in clip before revealing slots; for example, a
            // 1.5-second clip waits 0.99 seconds.
            yield return new WaitForSeconds(anim[fadeIn].length * 0.66f);

            //一页显示的ScrollSlot数量
            foreach (UIScrollSlot slot in scrollView._lstViewSlot)
            {
                UpgradgeItem item = slot.GetComponent<UpgradgeItem>();
                if (item != null)
                {
                    // Each slot fades in, then the loop waits a quarter of that slot's fade clip,
                    // so the slots appear in a stagger.
                    if (item.objId <= slotInPageNum)
                    {
                        item.anim.gameObject.SetActive(true);
                        item.FadeIn();
                        yield return new WaitForSeconds(
                                item.anim[item.animFadeInName].length * 0.25f);
                       
                    }
                }
            }

            // While the rookie panel is open, horizontal scrolling is turned off.
            if(UIManager.Instance.GetUI(PanelViewName.RookiePanel) !=null)
            {
                this.scrollView.scrollView.horizontal = false;
            }

            // Buttons are enabled half a second after the last slot starts fading in.
            yield return new WaitForSeconds(0.5f);
            foreach (UIScrollSlot slot in scrollView._lstViewSlot)
            {
                UpgradgeItem item = slot.GetComponent<UpgradgeItem>();
                if (item != null)
                {
                    item.upBtn.enabled = true;
                }
 
            }
            yield return 0;
        }

        /// <summary>
        /// 淡出动画结束的回调（进场动画）
        /// </summary>
        private IEnumerator OnFadeEnd()
        {
            // Waits the full fade-in clip, so this step runs after OnFadeInEnd's first wait.
            yield return new WaitForSeconds(anim[fadeIn].length);
            this.scrollView.scrollView.enabled = true;
            anim.Play(AnimLoop);
            // 淡入动画结束时
            DoToolsUnlockPlay();

            canClick = true;

            // isFade is cleared 1.5 seconds later whatever the server reply was.
            yield return new WaitForSeconds(1.5f);
            isFade = false;
            yield return 0;
        }
        /// <summary>
        /// 播放道具解锁效果
        /// </summary>
        public void DoToolsUnlockPlay()
        {
            needPlayTools.Clear();
            // Gathers slots that are unlocked and have not yet played their unlock effect.
            foreach (UIScrollSlot slot in scrollView._lstViewSlot)
            {
                UpgradgeItem item = slot.GetComponent<UpgradgeItem>();
                if (!item.isPlayedUnlock && !item.isLock)
                {
                    needPlayTools.Add(item);
                }
            }

            List<string> notPlayToolsId = new List<string>();
            // Picks tool types that are unlocked in user data but missing from the played IDs for
            // this theme and table.
            foreach (string tools in this._lstToolsType)
            {
                bool isLock = !TSingleBehaviour<GameDataManager>.Instance.ExUserData.Upgrade.GetUnlockToolIds()[
                    themeId.ToString()][tableId.ToString()].Contains(tools);
                if (!TSingleBehaviour<GameDataManager>.Instance.ExUserData.Upgrade.GetPlayedToolIds()[
                    themeId.ToString()][tableId.ToString()].Contains(tools) && !isLock)
                {
                    notPlayToolsId.Add(tools);
                }
            }
            if (notPlayToolsId.Count > 0)
            {
                // The callback is registered before the send, and OnRegisterToolPlay removes it,
                // so one reply is handled per request.
                TSingle<ServerManager>.Instance.RegisterCallBack(
                    MessageRegister.EnumMessageID.S2C_KitchenToolCutRibbon,
                    OnRegisterToolPlay);
                Data_C2S_KitchenToolCutRibbon data = new Data_C2S_KitchenToolCutRibbon();
                foreach (string toolid in notPlayToolsId)
                {
                    // Tool types are parsed as integers, so each type must be a numeric string.
                    data.ToolIds.Add(int.Parse(toolid));
                }
                data.type = 1;
                TSingle<ServerManager>.Instance.SendMessage(
                    new Message_C2S_KitchenToolCutRibbon(data));
            }
            else
            {
                // With nothing to play, the click block is lifted at once.
                isFade = false;
            }
        }

        public void OnRegisterToolPlay(IData tempData)
        {
            // Unregistering first keeps a later reply from running this handler again.
            TSingle<ServerManager>.Instance.UnRegisterCallBack(
    MessageRegister.EnumMessageID.S2C_KitchenToolCutRibbon,
    OnRegisterToolPlay);
            Data_S2C_KitchenToolCutRibbon data =
                tempData as Data_S2C_KitchenToolCutRibbon;
            if(data.IsSuccess)
            {
                foreach (UpgradgeItem item in needPlayTools)
                {
                    // Only collected slots whose tool type the server returned play the unlock
                    // effect.
                    if (data.GeToolIds.Contains(int.Parse(item.GetUpgrade.ToolsType)))
                    {
                        item.UnLockItem();
                    }
                }
                DoUpgradePlayer();
            }
            else
            {
                isFade = false;
                // On failure, the localized message is shown with the server's error code filled
                // in.
                UIManager.Instance.ShowRollWord(string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_upgradeeffecterror"), data.ErrorCode));
            }
        }

        /// <summary>
        /// 界面升级道具升级界面已播放
        /// </summary>
        public void DoUpgradePlayer()
        {
            // This repeats the selection from DoToolsUnlockPlay against current user data and
            // records each unlocked, unplayed type as played from the upgrade panel.
            foreach (string tools in this._lstToolsType)
            {
                bool isLock = !TSingleBehaviour<GameDataManager>.Instance.ExUserData.Upgrade.GetUnlockToolIds()[
                    themeId.ToString()][tableId.ToString()].Contains(tools);
                if (!TSingleBehaviour<GameDataManager>.Instance.ExUserData.Upgrade.GetPlayedToolIds()[
                    themeId.ToString()][tableId.ToString()].Contains(tools) && !isLock)
                {
                    TSingleBehaviour<GameDataManager>.Instance.ExUserData.Upgrade.SetPlayedToolId(themeId.ToString(), tableId.ToString(), tools, PlayToolsType.UpgradePanel);
                }
            }
        }

        public override void OnFadeOutEnd()
        {
            // 移除升级道具界面时
            EventMgr.Instance.DispatchEvent(
                new CoreEvent<bool>(EnumEventType.ET_RESETUPBTNINLEVELWINDOW, true));
            // Restores the info box and click flag that Init and OnFadeInEnd turned off, then
            // deletes this panel.
            UIBase mainUI = UIManager.Instance.GetUI(PanelViewName.MainInterFace);
            if (mainUI != null)
            {
                mainUI.GetComponent<MainInterFace>().ResInfoBox.SetActive(true);
                mainUI.GetComponent<MainInterFace>().canClickBtn = true;
            }
            UIManager.Instance.DelUI(PanelViewName.Upgradgepanel);
        }

        public void ClickBtnContinue()
        {
            // Ignored during the entry sequence or before OnFadeEnd; clearing canClick makes the
            // fade-out run only once.
            if ((!isFade) && (canClick))
            {
                canClick = false;
                scrollView.EndScroll();
                FadeOut();
                // The rookie step check runs only when guide 1008 is recorded as guided and guide
                // 2003 is not.
                if(TSingleBehaviour<GameDataManager>.Instance.GetDataGuide.CheckHasGuided(1008) && !TSingleBehaviour<GameDataManager>.Instance.GetDataGuide.CheckHasGuided(2003))
                {
                    TSingleBehaviour<RookieManager>.Instance.CheckRookieStep(9003, 4);
                }
            }
        }       
    }
}
