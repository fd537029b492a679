/*
 * A single tile in the check-in calendar: it shows one day's reward and lets the player sign in
 * for that day, either directly or as a make-up check that costs diamonds. Init stores the day
 * record, its state and the owning panel, then fills the tile and applies the state through
 * ResetByType. A tap, or a CheckInAutoReady event while the tile is enabled, runs ClickButton. For
 * PayCheck tiles, ClickButton first confirms the diamond cost; ConfirmChickIn then sends the
 * sign-in request. When the reply reports success, the tile turns Done, the panel reloads and the
 * done effect plays. checkType is shared by the drawing, the click logic and the request, so Init
 * must run before any click.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer;
using MessageRegister = Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Content.SignIn;
using Assets.Scripts.GameStart;
using JetBrains.Annotations;
using UDCore.UD.Unity;
using UDCore.UD.Single;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.CheckIn
{
    public class CheckInItem : MonoBehaviour
    {
        /// <summary>
        /// Set in Init; Day picks the background and label, Reward.Key is the item id and
        /// Reward.Value the amount shown.
        /// </summary>
        private Class_sign checkData;
        /// <summary>
        /// Drives the tile's look, whether a click needs diamonds, and the signType sent to the
        /// server; it becomes Done after a successful reply.
        /// </summary>
        private CheckInItemType checkType;
        public GameObject bg1;
        public GameObject bg2;
        public Text day;
        public Image icon;
        public Text num;
        public Image costIcon;
        public GameObject Supplement;
        public GameObject SupplementFree;
        public GameObject SupplementDiamond;
        public GameObject done;
        public Button button;
        public CheckInDoneEffect doneEffect;
        /// <summary>
        /// Owning panel, asked to reload after a successful sign-in; it stays null until Init runs.
        /// </summary>
        private CheckInPanel checkInPanel;

        public void Init(Class_sign _data, CheckInItemType _type,CheckInPanel checkIn)
        {
            checkInPanel = checkIn;
            checkData = _data;
            checkType = _type;
           
            // Every seventh day uses the second background, e.g. Day 7 or 14 gives bg2 and Day 3
            // gives bg1.
            if (checkData.Day%7==0)
            {
                bg1.SetActive(false);
                bg2.SetActive(true);
            }else
            {
                bg1.SetActive(true);
                bg2.SetActive(false);
            }
            day.text =checkData.Day.ToString();
            // When the reward id has no item entry, the icon keeps whatever sprite it already had,
            // but the amount is still written.
            if (Class_item.Data.ContainsKey(checkData.Reward.Key.ToString()))
            {
                icon.sprite =
                    TSingleBehaviour<PoolManager>.Instance.Spawn(Class_item.Data[checkData.Reward.Key.ToString()].Icon,
                        PanelViewName.CheckInPanel,typeof(Sprite)) as Sprite;
               
            }
            num.text = checkData.Reward.Value.ToString();
            // Applied last so the badges, button and tint match the state that was just stored.
            ResetByType(checkType);
        }

        /// <summary>
        /// Acts as if the player tapped the tile, then unsubscribes so one event triggers one
        /// sign-in; the bool payload is ignored.
        /// </summary>
        private void OnCheckInReady(CoreEvent<bool> e)
        {
            ClickButton();
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.CheckInAutoReady, OnCheckInReady);
        }

        private void SetButtonEnable(bool isTrue)
        {
            button.interactable = isTrue;
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.CheckInAutoReady, OnCheckInReady);
            if (isTrue)
            {
                // Each reset first removes any earlier listener, so an enabled tile holds one
                // listener and a disabled one holds none. OnCheckInReady removes it after it fires.
                EventMgr.Instance.AddEventListener<bool>(EnumEventType.CheckInAutoReady, OnCheckInReady);
            }
        }

        /// <summary>
        /// The three claimable states (CanCheck, FreeCheck, PayCheck) enable the tile in white and
        /// differ only in the make-up badges; DontCheck stays white but disabled; Done is greyed
        /// and disabled.
        /// </summary>
        private void ResetByType(CheckInItemType _type)
        {
            switch (_type)
            {
                case CheckInItemType.CanCheck:
                    SupplementFree.SetActive(false);
                    SupplementDiamond.SetActive(false);
                    Supplement.SetActive(false);
                    done.SetActive(false);
                    SetButtonEnable(true);
                    foreach (Image image in bg1.GetComponentsInChildren<Image>())
                    {
                        image.color = Color.white;
                    }
                    foreach (Image image in bg2.GetComponentsInChildren<Image>())
                    {
                        image.color = Color.white;
                    }
                    icon.color = Color.white;
                    day.color = Color.white;
                    num.color = Color.white;
                    break;
                // A free make-up check shows the make-up badge with its free label.
                case CheckInItemType.FreeCheck:
                    SupplementFree.SetActive(true);
                    SupplementDiamond.SetActive(false);
                    Supplement.SetActive(true);
                    done.SetActive(false);
                    SetButtonEnable(true);
                    foreach (Image image in bg1.GetComponentsInChildren<Image>())
                    {
                        image.color = Color.white;
                    }
                    foreach (Image image in bg2.GetComponentsInChildren<Image>())
                    {
                        image.color = Color.white;
                    }
                    icon.color = Color.white;
                    day.color = Color.white;
                    num.color = Color.white;
                    break;
                case CheckInItemType.PayCheck:
                    SupplementFree.SetActive(false);
                    // The diamond's icon is used as the cost icon next to the make-up price.
                    string str = Class_item.Data[GameDataManager.DiamondID].Icon;
                    costIcon.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(str, PanelViewName.CheckInPanel,typeof(Sprite)) as Sprite;
                    costIcon.SetNativeSize();
                    SupplementDiamond.SetActive(true);
                    // This is the same price that ClickButton checks against the player's diamonds
                    // and puts in the confirmation text.
                    SupplementDiamond.GetComponent<Text>().text = Class_gameparameter.Data["diamondsignprice"].Value.ToString(); 
                    Supplement.SetActive(true);
                    done.SetActive(false);
                    SetButtonEnable(true);
                    foreach (Image image in bg1.GetComponentsInChildren<Image>())
                    {
                        image.color = Color.white;
                    }
                    foreach (Image image in bg2.GetComponentsInChildren<Image>())
                    {
                        image.color = Color.white;
                    }
                    icon.color = Color.white;
                    day.color = Color.white;
                    num.color = Color.white;
                    break;
                // Unlike the other cases, Done leaves the done marker as it is, so that marker is
                // controlled through SetDoneState.
                case CheckInItemType.Done:
                    SupplementFree.SetActive(false);
                    SupplementDiamond.SetActive(false);
                    Supplement.SetActive(false);
                    SetButtonEnable(false);
                    foreach (Image image in bg1.GetComponentsInChildren<Image>())
                    {
                        image.color = Color.grey;
                    }
                    foreach (Image image in bg2.GetComponentsInChildren<Image>())
                    {
                        image.color = Color.grey;
                    }
                    icon.color = Color.grey;
                    day.color = Color.grey;
                    num.color = Color.grey;
                    break;
                // The tile is drawn normally but can't be tapped and doesn't listen for the auto
                // check-in event.
                case CheckInItemType.DontCheck:
                    SupplementFree.SetActive(false);
                    SupplementDiamond.SetActive(false);
                    Supplement.SetActive(false);
                    done.SetActive(false);
                    SetButtonEnable(false);
                    foreach (Image image in bg1.GetComponentsInChildren<Image>())
                    {
                        image.color = Color.white;
                    }
                    foreach (Image image in bg2.GetComponentsInChildren<Image>())
                    {
                        image.color = Color.white;
                    }
                    icon.color = Color.white;
                    day.color = Color.white;
                    num.color = Color.white;
                    break;
            }
        }

        /// <summary>
        /// Every state except Done hides this marker again, so call this after Init or ResetByType,
        /// or the marker is lost.
        /// </summary>
        public void SetDoneState(bool isActive)
        {
            done.SetActive(isActive);
        }

        // Use this for initialization
        void Start()
        {
            // The tap handler is added once per tile; later Init calls change only the state it
            // reads.
            button.onClick.AddListener(ClickButton);
        }

        private void ClickButton()
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            // Only a paid make-up check needs a confirmation; all other states send the request at
            // once.
            if (checkType==CheckInItemType.PayCheck)
            {
                // With enough diamonds, a message box shows the price and runs ConfirmChickIn on
                // confirm; otherwise the player gets a not-enough-diamonds tip and nothing is
                // sent.
                if (TSingleBehaviour<GameDataManager>.Instance.CheckDiamond(Class_gameparameter.Data["diamondsignprice"].Value))
                {
                    UIManager.Instance.ShowMessageBox(true, true,
                        string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("diamond_sign"),Class_gameparameter.Data["diamondsignprice"].Value.ToString()),
                        ConfirmChickIn);
                }
                else
                {
                    TSingle<TipManager>.Instance.Show(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(
                        "tipsbox_nodiamond"));
                }
            }
            else
            {
                ConfirmChickIn();
            }
        }

        private void ConfirmChickIn()
        {
            // The reply handler is registered before the request goes out, so the reply can't
            // arrive with no handler in place.
            TSingle<ServerManager>.Instance.RegisterCallBack(MessageRegister.EnumMessageID.S2C_SignIn,OnS2C_SignIn);
            var data = new Data_C2S_SignIn();
            // The enum's integer value is what the server receives, so the numbering of
            // CheckInItemType is part of the request.
            data.signType = (int) checkType;
            TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_SignIn(data));
        }

        private void OnS2C_SignIn([NotNull]GameServer.Interface.IData tmpdata)
        {
            // Removed before the result is read, so a failed reply also clears it; on failure the
            // tile keeps its state and can be tapped again.
            TSingle<ServerManager>.Instance.UnRegisterCallBack(MessageRegister.EnumMessageID.S2C_SignIn);
            if ((tmpdata as Data_S2C_SignIn).isSuccess)
            {
                // The new state is set before the panel refreshes.
                checkType = CheckInItemType.Done;
                ResetByType(checkType);
                // The panel reloads its data first and then rebuilds its items.
                checkInPanel.InitData();
                checkInPanel.ReSetItems();
                // The done animation is anchored on this tile.
                doneEffect.Anchor2Play(this);
            }
        }

        // Update is called once per frame
        void Update()
        {
        }
    }
}
