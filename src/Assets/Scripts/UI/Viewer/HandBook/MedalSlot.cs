/*
 * Shows one medal in the handbook medal grid. The owning HandBook_MedalSpace is assigned to
 * medalSpace, and then Init(index) reads that index's IllusMedalData. From it Init picks the
 * locked or unlocked icon, the name colour and a background by star rating. The slot hides itself
 * when the index is past the list or the medal has no config row. LoadStar rebuilds the star icons
 * from a template, and ResetLock lights them using the lock state Init set. Clicks go to
 * medalSpace, gated by the parent UI's canClickBtn flag.
 */
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.UI.Component;
using UnityEngine;
using UnityEngine.UI;
using UDCore.UD.Unity;


namespace Assets.Scripts.UI.Viewer.HandBook
{

    public class MedalSlot : MonoBehaviour
    {
        public int indexId;
        public int medalId;
        public Image iconbk;
        public Image icon;
        public Text nameText;
        public Button btn;
        public Color lockColor;
        public Color unlockColor;
        [HideInInspector]
        public HandBook_MedalSpace medalSpace;
        int starNum;
        public Transform starGrid;
        public Assets.Scripts.UI.Component.StarSlot starSlot;
        [HideInInspector]
        public List<Assets.Scripts.UI.Component.StarSlot> _lsStarSlots = new List<Assets.Scripts.UI.Component.StarSlot>();
        [HideInInspector]
        bool isLock;

        void Awake()
        {
            btn.onClick.AddListener(ClickMedalBtn);
        }

        void OnDestroy()
        {
            btn.onClick.RemoveListener(ClickMedalBtn);
        }

        /// <summary>
        /// medalSpace must be set before this is called.
        /// </summary>
        public void Init(int index)
        {
            indexId = index;
            if (indexId < medalSpace.GetMedalDatas().Count)
            {
                gameObject.SetActive(true);
                IllusMedalData data = medalSpace.GetMedalDatas()[indexId];
                medalId = data.medalId;
                if (Class_handbookmedal.Data[medalId.ToString()]!=null)
                {
                    // A state of 0 means locked; any other value counts as unlocked.
                    isLock = (data.state == 0);
                    Class_handbookmedal medal = Class_handbookmedal.Data[medalId.ToString()];
                    if (isLock)
                    {
                        icon.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(medal.UnlockIcon, PanelViewName.HandBookPanel, typeof(Sprite)) as Sprite;
                    }
                    else
                    {
                        icon.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(medal.ResIcon, PanelViewName.HandBookPanel, typeof(Sprite)) as Sprite;
                    }
                    icon.SetNativeSize();
                
                    nameText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(medal.MedalName);
                    nameText.color = isLock ? lockColor : unlockColor;
                    // MedalStar is 1-based, so a 3-star medal uses arrMedalBk[2].
                    iconbk.sprite = medalSpace.arrMedalBk[medal.MedalStar - 1];
                }
                else
                {
                    gameObject.SetActive(false);
                }
            }
            else
            {
                gameObject.SetActive(false);
            }
        }

        /// <summary> /// 加载星星 /// </summary>
        /// <param name="num"></param>
        public void LoadStar(int num)
        {
            // Stars are rebuilt only when the count changes; going from 2 to 3 stars destroys both
            // old copies and creates three new ones.
            if (_lsStarSlots.Count != num)
            {
                starNum = num;
                for (int i = 0; i < _lsStarSlots.Count; i++)
                {
                    Destroy(_lsStarSlots[i].gameObject);
                }
                _lsStarSlots.Clear();
                // The template is active only while it is being cloned, so the copies start active
                // and the template stays hidden.
                starSlot.gameObject.SetActive(true);
                for (int i = 0; i < starNum; ++i)
                {
                    StarSlot _star = Instantiate(starSlot);
                    _star.transform.SetParent(starGrid);
                    _star.transform.localScale = Vector3.one;
                    _lsStarSlots.Add(_star);
                }
                starSlot.gameObject.SetActive(false);
            }
        }

        public void ResetLock()
        {
            foreach (var star in _lsStarSlots)
            {
                // Each star receives true for an unlocked medal; call this after Init so isLock is
                // current.
                star.Reset(!isLock);
            }
        }

        void ClickMedalBtn()
        {
            if (medalSpace.parentUI.canClickBtn)
            {
                // The flag is cleared before forwarding, so further clicks are ignored until the
                // parent UI sets canClickBtn again.
                medalSpace.parentUI.canClickBtn = false;
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

                medalSpace.ClickMedalSlot(indexId, medalId);
            }
        }

    }
}
