/*
 * Displays one kitchen tool as a slot in a horizontal upgrade list, with its name, icon, level
 * stars, gold and diamond cost, stat changes, lock and recommend markers, and an upgrade button.
 * Reset(id) takes the tool type from the owning panel's list and reads the player's level for it.
 * It then finds the matching Class_tools row, and ResetSlotInfo and ResetSlot turn that row into
 * cost entries, flags and visible widgets. A click checks the player's funds, opening a top-up or
 * shop dialog if short, and sends a server request. The reply handler saves the new level, reloads
 * the row and runs an animation coroutine that refreshes the slot at its end. The panel's isFade
 * and canClick flags are shared by all slots and block input while an animation or a request is
 * running.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Audio;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.KitchenToolUpgrade;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.UI.Component.Effect;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UI.Data;
using Assets.Scripts.UI.Viewer.AdvertMent;
using Assets.Scripts.UI.Viewer.ShoppingMall;
using DG.Tweening;
using System.Collections.Generic;
using System.Collections;
using System;
using UDCore.UD.Unity;
using UDCore.UD.Single;
using UDCore.UD;
using UnityEngine.UI;
using UnityEngine;

namespace Assets.Scripts.UI.Viewer.Upgradge
{
    public class UpgradgeItem : UIScrollSlot
    {
        public Text nameText;

        public RawImage itemIcon;
        public RawImage oldIcon;

        public GameObject lockIcon;
        public GameObject lockContent;
        public Text lockText;

        /// <summary>
        /// Indexes 0, 1 and 2 are used for UpgradeCost, MakingTime and MakingTrench rows, so at
        /// least three entries are needed whenever those values are nonzero.
        /// </summary>
        public List<UpgradgeInfo> upgradgeInfo = new List<UpgradgeInfo>();

        public Button upBtn;
        public Text maxObj;//代表满级的字

        public GameObject infoSpace;

        public GameObject starSpace;//放星星的地方==最大等级的
        public GameObject starSlot;

        public GameObject costCoin;
        public GameObject costDiamond;
        public Image coinImage;
        public Image diamondImage;
        public Text coinNum;
        public Text diamondNum;

        /// <summary>
        /// Rebuilt on each ResetSlotInfo with exactly two entries, gold (itemId 1) then diamond
        /// (itemId 2), each with quantity 0 when the table lists none.
        /// </summary>
        private List<ItemFrameWork> _lsCost = new List<ItemFrameWork>();
        /// <summary>
        /// Holds one instantiated star per max level; its count is compared with maxLevel to decide
        /// whether the stars must be rebuilt.
        /// </summary>
        private List<StarSlot> _lsStar = new List<StarSlot>();//ui 上的星星列表

        public UpgradgePanel upgradgePanel;

        /// <summary>
        /// True when the player's unlocked tool set for this theme and table does not contain this
        /// tool type.
        /// </summary>
        [HideInInspector]
        public bool isLock;

        /// <summary>
        /// Position in the panel's tool type list, also used as the slot's offset when scrolling it
        /// into view.
        /// </summary>
        private int index;
        private int themeId;
        private string toolsType;
        private bool isMax;
        private int grade;
        private Class_tools upgrade;

        private int maxLevel;

        private TemplateEffectCachePlay effectPlay;

        public Animation anim;
        public string showEffectName;
        public string upEffectName;
        public string animUnlockName;
        public string animUpgradeName;
        public string animFadeInName;

        /// <summary>
        /// Whether the unlock animation counts as already shown; slots past the first page are
        /// always treated as shown.
        /// </summary>
        [HideInInspector]
        public bool isPlayedUnlock;

        public GameObject recommend;
        public Text recommendText;

        public void Awake()
        {
            // PlayUnlock and PlayUpgrade both rely on this effect component being on the same
            // GameObject.
            effectPlay = gameObject.GetComponent<TemplateEffectCachePlay>();

            upBtn.onClick.AddListener(ClickUpgradeBtn);
            oldIcon.gameObject.SetActive(false);

            maxObj.text = LanguageManager.Instance.GetLanguageStr("upgrade_max");
            recommendText.text = LanguageManager.Instance.GetLanguageStr("item_recommend");
        }

        /// <summary>
        /// Does the same row lookup as Reset but neither renames the slot nor refreshes visuals;
        /// after a successful upgrade it picks up the row for the new level. If no row matches,
        /// upgrade keeps its previous value.
        /// </summary>
        public void UpgradgeInfo(int id)
        {
            //读取数据所有tool的数据
            //读取文本df获取当前tool是什么等级
            index = id;
            toolsType = upgradgePanel._lstToolsType[id];
            themeId = upgradgePanel.themeId;
            grade = GameDataManager.Instance.ExUserData.Upgrade.GetLvByToolsType(this.toolsType);
            foreach (KeyValuePair<string, Class_tools> kv in Class_tools.Data)
            {
                // Takes the first row that is shown in the panel, has this type and sits at the
                // player's level; TrimEnd only strips trailing whitespace from the stored type,
                // not from the table value.
                if (kv.Value.ShowinUpgradePanel == 1 && kv.Value.ToolsType == this.toolsType.TrimEnd() && kv.Value.ToolsLv == grade)
                {
                    this.upgrade = kv.Value;
                    break;
                }
            }
        }

        /// <summary>
        /// Called by the scroll view with the slot index; the GameObject name is 1-based, so id 0
        /// gives "UpgradgeItem1".
        /// </summary>
        public override void Reset(int id)
        {
            name = "UpgradgeItem" + (id + 1);
            index = id;
            toolsType = upgradgePanel._lstToolsType[id];//根据传来的id赋予本身的参数，找到对应的icon resid
            themeId = upgradgePanel.themeId;
            grade = GameDataManager.Instance.ExUserData.Upgrade.GetLvByToolsType(this.toolsType);
            foreach (KeyValuePair<string, Class_tools> kv in Class_tools.Data)
            {
                if (kv.Value.ShowinUpgradePanel == 1 && kv.Value.ToolsType == this.toolsType.TrimEnd() && kv.Value.ToolsLv == grade)
                {
                    this.upgrade = kv.Value;
                    break;
                }
            }

            ResetSlotInfo();
        }

        public void ResetSlotInfo()
        {
            _lsCost.Clear();
            maxLevel = upgrade.MaxLevel;
            ItemFrameWork goldRes = new ItemFrameWork();
            goldRes.itemId = 1;
            goldRes.itemNum = 0;
            ItemFrameWork diaRes = new ItemFrameWork();
            diaRes.itemId = 2;
            diaRes.itemNum = 0;
            // Key 1 is gold and key 2 is diamond; other keys are ignored, and a later pair with
            // the same key overwrites the earlier amount.
            foreach (Struct_Burst2Int i in upgrade.CostMoney)
            {
                switch (i.Key)
                {
                    case 1:
                        goldRes.itemNum = i.Value;
                        break;
                    case 2:
                        diaRes.itemNum = i.Value;
                        break;
                }
            }  //要升级的到达的设置，上限和当前所需要的
            _lsCost.Add(goldRes);
            _lsCost.Add(diaRes);

            // The lookup is keyed first by theme id text, then by the panel's table id text, and
            // holds tool types.
            isLock = !GameDataManager.Instance.ExUserData.Upgrade.GetUnlockToolIds()[this.themeId.ToString()][this.upgradgePanel.tableId.ToString()].Contains(this.upgrade.ToolsType);
            isPlayedUnlock = GameDataManager.Instance.ExUserData.Upgrade.GetPlayedToolIds()[this.themeId.ToString()][this.upgradgePanel.tableId.ToString()].Contains(this.upgrade.ToolsType);
            // Only slots within the first page can still play the unlock animation later through
            // UnLockItem.
            if (this.index >= this.upgradgePanel.slotInPageNum)
            {
                this.isPlayedUnlock = true;
            }

            // Example: grade 5 with maxLevel 5 gives isMax, which hides the upgrade button and
            // shows the max text.
            isMax = grade >= maxLevel;
            ResetSlot();
            // An unlocked tool whose animation hasn't played is shown as locked again after
            // ResetSlot, until UnLockItem reveals it with the animation.
            if (!this.isPlayedUnlock)
            {
                this.itemIcon.gameObject.SetActive(false);

                this.lockIcon.SetActive(true);
                this.lockContent.SetActive(true);

                this.infoSpace.SetActive(false);
                this.starSpace.SetActive(false);

                this.upBtn.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Visibility follows isLock and isMax; for example, an unlocked tool that isn't maxed
        /// shows the name, icon, info, stars and button and hides the lock parts.
        /// </summary>
        public void ResetSlot()//解锁时和未解锁时候分别进行设置
        {
            nameText.text = LanguageManager.Instance.GetLanguageStr(upgrade.UpgradeName);
            nameText.gameObject.SetActive(!isLock);

            itemIcon.texture = upgradgePanel.LoadSpr(upgrade.UpgradeResId);
            itemIcon.SetNativeSize();
            itemIcon.gameObject.SetActive(!isLock);

            infoSpace.SetActive(!isLock);
            starSpace.SetActive(!isLock);

            upBtn.gameObject.SetActive(!isLock && !isMax);
            maxObj.gameObject.SetActive(isMax);

            lockIcon.SetActive(isLock);
            lockContent.SetActive(isLock);

            if (!isLock)
            {
                // Stars are rebuilt only when their count differs from maxLevel; otherwise only
                // their fill is refreshed.
                if (this._lsStar.Count != this.maxLevel)
                {
                    LoadStar();
                }
                else
                {
                    ResetStar();
                }
                LoadCostRes();
                if (isMax)
                {
                    LoadMaxInfo();
                }
                else
                {
                    LoadUpgradgeInfo();
                }
                // lockContent stays visible for a slot whose unlock hasn't played, so its text is
                // filled in here.
                if (!isPlayedUnlock)
                {
                    LoadLockText();
                }
                ResetRecommend();
            }
            else
    {
                // The locked branch also hides the recommend badge and the star template.
                recommend.SetActive(false);
                starSlot.SetActive(false);
                LoadLockText();
            }
        }

        /// <summary>
        /// The badge shows when this tool's leveluptask equals the panel's current recommended
        /// level and the tool isn't maxed.
        /// </summary>
        public void ResetRecommend()
        {
            //设置当前gameobject根据当前level推荐对应的tool
            recommend.SetActive(upgrade.leveluptask == upgradgePanel.curRemmondLevel && !isMax);
        }

        /// <summary>
        /// The shown number is the 1-based position of the first task list in chapterdata that
        /// contains UnlockLevel. For example, lists [[10,11],[12,13]] with UnlockLevel 12 give 2.
        /// If no list matches, i ends at the number of lists.
        /// </summary>
        public void LoadLockText()
        {
            int i = 0;
            bool isFind = false;
            foreach (List<int> idList in upgradgePanel.chapterdata.taskLists)
            {
                i++;
                for (int j = 0; j < idList.Count; j++)
                {
                    if (idList[j] == upgrade.UnlockLevel)
                    {
                        isFind = true;
                        break;
                    }
                }
                if (isFind)
                {
                    break;
                }
            }

            lockText.text = string.Format(LanguageManager.Instance.GetLanguageStr("upgrade_unlockcondition"), i);
            // The lock text replaces the max text, so the max label is hidden.
            maxObj.gameObject.SetActive(false);
        }

        /// <summary>
        /// Destroys the old stars and clones maxLevel copies of the template under starSpace. The
        /// grid is turned off while positions are zeroed and then turned on again, so it lays out
        /// the new children afresh.
        /// </summary>
        protected void LoadStar()
        {
            foreach (StarSlot s in _lsStar)
            {
                Destroy(s.gameObject);
            }
            _lsStar.Clear();
            starSpace.GetComponent<GridLayoutGroup>().enabled = true;
            // Instantiate copies the active state, so the template is turned on only to make the
            // clones start active.
            starSlot.SetActive(true);
            for (int i = 0; i < maxLevel; i++)
            {
                GameObject slot = GameObject.Instantiate(starSlot);
                slot.transform.SetParent(starSpace.transform);
                slot.transform.localScale = Vector3.one;
                starSlot.transform.localPosition = Vector3.zero;
                _lsStar.Add(slot.GetComponent<global::Assets.Scripts.UI.Component.StarSlot>());
            }

            starSlot.SetActive(false);
            starSpace.GetComponent<GridLayoutGroup>().enabled = false;
            foreach (StarSlot s in _lsStar)
            {
                s.transform.localPosition = Vector3.zero;
            }
            starSpace.GetComponent<GridLayoutGroup>().enabled = true;

            ResetStar();
        }

        /// <summary>
        /// Star i is lit when i is below the current level; for example, level 3 of 5 lights stars
        /// 0 to 2.
        /// </summary>
        protected void ResetStar()
        {
            for (int i = 0; i < _lsStar.Count; i++)
            {
                _lsStar[i].Reset(i < upgrade.ToolsLv);//你的当前的等级
            }
        }

        /// <summary>
        /// An amount is drawn red when it exceeds the player's balance and white otherwise, and a
        /// cost box with amount 0 is hidden. Every slot calls this after an upgrade because the
        /// balances have changed.
        /// </summary>
        protected void LoadCostRes()
        {
            foreach (ItemFrameWork res in _lsCost)
            {
                if (res.itemId == 1)
                {
                    if (res.itemNum > GameDataManager.Instance.GetDataItem.GetGoldNum())
                    {
                        coinNum.text = "<color=#ff0000>" + res.itemNum.ToString() + "</color>";
                    }
                    else
                    {
                        coinNum.text = "<color=#ffffff>" + res.itemNum.ToString() + "</color>";
                    }

                    // The gold icon comes from item table key "1", and the diamond icon from
                    // GameDataManager.DiamondID further down.
                    string res_Path = Class_item.Data["1"].Icon;

                    this.coinImage.sprite = PoolManager.Instance.Spawn(res_Path, PanelViewName.Upgradgepanel, typeof(Sprite)) as Sprite;
                    coinImage.SetNativeSize();
                    costCoin.SetActive(res.itemNum > 0);
                }
                if (res.itemId == 2)
                {
                    if (res.itemNum > GameDataManager.Instance.GetDataItem.GetDiamondNum())
                    {
                        diamondNum.text = "<color=#ff0000>" + res.itemNum.ToString() + "</color>";
                    }
                    else
                    {
                        diamondNum.text = "<color=#ffffff>" + res.itemNum.ToString() + "</color>";
                    }

                    string res_Path = Class_item.Data[GameDataManager.DiamondID].Icon;

                    this.diamondImage.sprite = PoolManager.Instance.Spawn(res_Path, PanelViewName.Upgradgepanel, typeof(Sprite)) as Sprite;
                    diamondImage.SetNativeSize();

                    costDiamond.SetActive(res.itemNum > 0);
                }
            }
        }

        /// <summary>
        /// At max level each stat row shows its value against itself, and rows whose value is 0
        /// stay hidden; each row also gets this slot as parentUI.
        /// </summary>
        protected void LoadMaxInfo()
        {
            for (int i = 0; i < upgradgeInfo.Count; i++)
            {
                upgradgeInfo[i].gameObject.SetActive(false);
                upgradgeInfo[i].parentUI = this;
            }

            if (upgrade.UpgradeCost != 0)
            {
                upgradgeInfo[0].InitMaxMsg(upgrade.UpgradeCost, upgrade.UpgradeCost);

            }
            if (upgrade.MakingTime != 0)
            {
                upgradgeInfo[1].InitMaxMsg(upgrade.MakingTime, upgrade.MakingTime);
            }
            if (upgrade.MakingTrench != 0)
            {
                upgradgeInfo[2].InitMaxMsg(upgrade.MakingTrench, upgrade.MakingTrench);
            }
        }

        /// <summary>
        /// Compares the current row with the row one level up. If no next row exists, upgradeNext
        /// stays the newly constructed object, so the null checks below still pass.
        /// </summary>
        protected void LoadUpgradgeInfo()
        {
            Class_tools upgradeNext = new Class_tools();
            foreach (KeyValuePair<string, Class_tools> kv in Class_tools.Data)
            {
                if (kv.Value.ShowinUpgradePanel == 1 && kv.Value.ToolsType == upgrade.ToolsType && kv.Value.ToolsLv == upgrade.ToolsLv + 1)
                {
                    upgradeNext = kv.Value;
                    break;
                }
            }

            // All rows are hidden first so that rows from a previous level don't stay on screen.
            for (int j = 0; j < upgradgeInfo.Count; j++)
            {
                upgradgeInfo[j].gameObject.SetActive(false);
            }

            for (int i = 0; i < upgradgeInfo.Count; i++)
            {
                if (i == 0 && upgradeNext != null)
                {
                    if (upgrade.UpgradeCost != 0 && upgradeNext.UpgradeCost != 0)
                    {
                        int now = upgrade.UpgradeCost;
                        int next = upgradeNext.UpgradeCost;
                        // A row shows only when both values are nonzero and differ; for example,
                        // MakingTime 10 then 8 shows row 1, while 10 then 10 keeps it hidden.
                        if (now != 0 && next != 0 && now != next)
                        {
                            upgradgeInfo[i].InitMsg(now, next);

                        }
                    }
                }
                else if (i == 1 && upgradeNext != null)
                {
                    int now = upgrade.MakingTime;
                    int next = upgradeNext.MakingTime;

                    if (now != 0 && next != 0 && now != next)
                    {
                        upgradgeInfo[i].InitMsg(now, next);

                    }
                }
                else if (i == 2 && upgradeNext != null)
                {
                    int now = upgrade.MakingTrench;
                    int next = upgradeNext.MakingTrench;

                    if (now != 0 && next != 0 && now != next)
                    {
                        upgradgeInfo[i].InitMsg(now, next);

                    }
                }
            }
        }

        /// <summary>
        /// Ignored while an animation runs (isFade).
        /// </summary>
        public void ClickUpgradeBtn()
        {
            if (this.upgradgePanel.isFade == false)
            {
                // itemX is the content position that puts this slot at the left edge of the
                // viewport, and contentX puts it at the right edge. Example: width 200, viewport
                // 800, index 5 gives itemX -1000 and contentX 800-1200 = -400. If x is above -400
                // the content tweens to -400, and if x is below -1000 it tweens to -1000, over
                // playSlotDealy.
                float x = this.upgradgePanel.scrollView.content.transform.localPosition.x;
                float itemX = 0 - this.GetComponent<RectTransform>().sizeDelta.x * this.index;

                float contentX = this.upgradgePanel.scrollView.scrollView.GetComponent<RectTransform>().sizeDelta.x - (this.GetComponent<RectTransform>().sizeDelta.x * (this.index + 1)) ;
                if (x > contentX)
                {
                    this.upgradgePanel.scrollView.content.transform.DOLocalMoveX(contentX, upgradgePanel.playSlotDealy);
                }
                else if (x < itemX)
                {
                    this.upgradgePanel.scrollView.content.transform.DOLocalMoveX(itemX, upgradgePanel.playSlotDealy);
                }

                if (this.upgradgePanel.isFade == false && this.upgradgePanel.canClick)
                {
                    // Acts as a re-entry guard; it is set back to true by the server reply, the
                    // gold shortfall path or the shop dialog buttons.
                    this.upgradgePanel.canClick = false;

                    EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

                    bool isMet = true;

                    // Gold is checked before diamond, and the check stops at the first shortfall.
                    // A gold shortfall opens UpgradeCoinPanel with DoRequestUpgrade and
                    // ShowShopPanel as callbacks, while a diamond shortfall goes straight to the
                    // shop prompt.
                    foreach (ItemFrameWork res in this._lsCost)
                    {
                        if (res.itemId == 1)
                        {
                            isMet = GameDataManager.Instance.CheckGold(res.itemNum);
                            if (!isMet)
                            {
                                UIManager.Instance.ShowUI(PanelViewName.UpgradeCoinPanel, (result) => { (result.BaseView as UpgradeCoinPanel).Init(GameDataManager.Instance.GetDataItem.GetGoldNum(), res.itemNum, res.itemId, 2, DoRequestUpgrade, ShowShopPanel); });
                                this.upgradgePanel.canClick = true;
                            }
                        }
                        else if (res.itemId == 2)
                        {
                            isMet = GameDataManager.Instance.CheckDiamond(res.itemNum);
                            if (!isMet)
                            {
                                ShowShopPanel();
                            }
                        }

                        if (!isMet)
                        {
                            break;
                        }
                    }

                    // The request is sent only when every cost is met and the tool isn't already
                    // at max level.
                    if (isMet && isMax == false)
                    {
                        DoRequestUpgrade();
                    }
                }
            }
        }


        /// <summary>
        /// The buy button opens ShoppingMall on page 0 and the free button opens AdvertPanel; both
        /// restore canClick and call the panel's ClickBtnContinue first.
        /// </summary>
        private void ShowShopPanel()
        {
            UIManager.Instance.ShowMessageBoxAndName(true, LanguageManager.Instance.GetLanguageStr("tipsbox_nodiamond"),
             () =>
             {
                 this.upgradgePanel.canClick = true;
                 upgradgePanel.ClickBtnContinue();
                 UIManager.Instance.ShowUI(PanelViewName.ShoppingMall, (result) => { (result.BaseView as ShoppingMallPanel).InitPanel(0); });
             },
             () =>
             {
                 this.upgradgePanel.canClick = true;
                 upgradgePanel.ClickBtnContinue();
                 UIManager.Instance.ShowUI(PanelViewName.AdvertPanel, (result) => { (result.BaseView as AdvertPanel).Init(); });
             },
             LanguageManager.Instance.GetLanguageStr("Goto_buy"),
             LanguageManager.Instance.GetLanguageStr("Goto_free"));
        }

        /// <summary>
        /// The reply callback is registered before the message is sent so the reply is caught.
        /// ToolsType must be numeric text, because int.Parse throws FormatException otherwise.
        /// </summary>
        private void DoRequestUpgrade()
        {
            FmodManager.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_toolsupgrade_levelup);

            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_KitchenToolUpgrade, OnRegisterUpgrade);

            Data_C2S_KitchenToolUpgrade data = new Data_C2S_KitchenToolUpgrade();
            data.ToolId = int.Parse(upgrade.ToolsType);

            ServerManager.Instance.SendMessage(new Message_C2S_KitchenToolUpgrade(data));
        }

        /// <summary>
        /// Unregisters at once, so each request is handled only once.
        /// </summary>
        public void OnRegisterUpgrade(Assets.Scripts.GameServer.Interface.IData tempData)
        {
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_KitchenToolUpgrade, OnRegisterUpgrade);

            // The reply is expected to be Data_S2C_KitchenToolUpgrade; the as cast yields null for
            // any other type.
            Data_S2C_KitchenToolUpgrade data = (tempData as Data_S2C_KitchenToolUpgrade);

            // On success the new level is saved and the old icon is kept in oldIcon. The row is
            // reloaded through UpgradgeInfo, then DoUpgradge animates, and the panel recomputes
            // its recommendation before ResetUpgradeBuild is sent for this theme.
            if (data.IsSuccess)
            {
                GameDataManager.Instance.ExUserData.Upgrade.UpdataLv(data.GeToolId.ToString(), data.GetLevel);
                FmodManager.Instance.PlayAudio(AudioEventType.bankname_scene, "event:/ui/scene/update");
                
                this.oldIcon.texture = this.itemIcon.texture;

                this.oldIcon.SetNativeSize();

                this.UpgradgeInfo(index);

                //刷新当前gameobject的内容
                this.itemIcon.texture = upgradgePanel.LoadSpr(upgrade.UpgradeResId);
                itemIcon.SetNativeSize();

                DoUpgradge();

                this.upgradgePanel.ResetCurRecommed(this.upgrade.ToolsType, this.upgrade.ID);

                this.upgradgePanel.canClick = true;

                EventMgr.Instance.DispatchEvent<int>(new CoreEvent<int>(EnumEventType.ResetUpgradeBuild, themeId));
                return;
            }
            // On failure clicks are re-enabled and the server's ErrorCode is shown next to the
            // button.
            this.upgradgePanel.canClick = true;

            UIManager.Instance.ShowRollWord(string.Format(LanguageManager.Instance.GetLanguageStr("msg_toolupgradeerror"), data.ErrorCode), this.upBtn.transform);
        }

        public Class_tools GetUpgrade
        {
            get
            {
                return this.upgrade;
            }
        }

        /// <summary>
        /// Runs at most once per slot. It reveals the contents but leaves the lock visuals on, and
        /// PlayUnlock hides them when its clip ends.
        /// </summary>
        public void UnLockItem()
        {
            if (isPlayedUnlock == false)
            {
                itemIcon.gameObject.SetActive(true);

                lockIcon.SetActive(true);
                lockContent.SetActive(true);

                infoSpace.SetActive(true);
                starSpace.SetActive(true);

                upBtn.gameObject.SetActive(true);
                maxObj.gameObject.SetActive(false);
                StartCoroutine(PlayUnlock());
                isPlayedUnlock = true;
            }
        }

        /// <summary>
        /// Scrolling is stopped and isFade is set so no slot takes clicks during the clip. The
        /// effect fires halfway; for example, a 1.2 s clip fires it at 0.6 s and finishes after 1.2
        /// s plus one frame.
        /// </summary>
        public IEnumerator PlayUnlock()
        {
            parentUI.scrollView.enabled = false;
            upgradgePanel.isFade = true;
            FmodManager.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_toolsupgrade_unlock);

            anim.Play(animUnlockName);

            yield return new WaitForSeconds(anim[animUnlockName].length / 2);

            effectPlay.effectName = showEffectName;

            effectPlay.SetGroupName(EnumPoolGroupName.PoolGroup_UpagradePanel);
            effectPlay.showEffect();

            yield return new WaitForSeconds(anim[animUnlockName].length / 2);

            yield return 0;

            itemIcon.gameObject.SetActive(true);
            lockIcon.SetActive(false);
            lockContent.SetActive(false);
            upgradgePanel.isFade = false;
            parentUI.scrollView.enabled = true;
        }

        /// <summary>
        /// Refreshes the cost colors on every slot in the view, since the spend changed the
        /// balances; each slot must carry an UpgradgeItem.
        /// </summary>
        public void DoUpgradge()
        {
            foreach (UIScrollSlot slot in parentUI._lstViewSlot)
            {
                slot.GetComponent<UpgradgeItem>().LoadCostRes();
            }

            StartCoroutine(PlayUpgrade());
        }

        /// <summary>
        /// Uses the same halfway effect timing as PlayUnlock. ResetSlotInfo runs only after the
        /// clip, so stars, costs and stats switch to the new level when the animation ends, and
        /// then input and horizontal scrolling are restored.
        /// </summary>
        public IEnumerator PlayUpgrade()
        {

            upBtn.enabled = false;
            upgradgePanel.isFade = true;
            upgradgePanel.scrollView.scrollView.enabled = false;

            anim.Play(animUpgradeName);
            yield return new WaitForSeconds(anim[animUpgradeName].length / 2);

            effectPlay.effectName = upEffectName;
            effectPlay.SetGroupName(EnumPoolGroupName.PoolGroup_UpagradePanel);
            effectPlay.showEffect();

            yield return new WaitForSeconds(anim[animUpgradeName].length / 2);

            yield return 0;

            ResetSlotInfo();

            upgradgePanel.scrollView.scrollView.enabled = true;
            upgradgePanel.scrollView.scrollView.horizontal = true;
            upgradgePanel.isFade = false;
            upBtn.enabled = true;
        }

        public void FadeIn()
        {
            StartCoroutine(PlayFadeIn());
        }

        public IEnumerator PlayFadeIn()
        {
            this.anim.Play(animFadeInName);

            yield return 0;
        }

        /// <summary>
        /// Removes the click listener that Awake added.
        /// </summary>
        private void OnDestroy()
        {
            upBtn.onClick.RemoveListener(ClickUpgradeBtn);
        }
    }
}
