/*
 * Daily task panel that holds three DailyTaskItem slots and the shared isFadeInEnd busy flag they
 * check. Start fills the slots from the quest dictionary keys. Closing is allowed only when no
 * action is pending. It fades the panel out, and at fade end the panel raises the ad event and
 * removes itself.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.Utils;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer;
using LorroVo.Network.Proto;

namespace Assets.Scripts.UI.Viewer.DailyTask
{
    //每日活动界面
    public class DailyTaskPanel : UI_Panel_Base
    {
        public Button closeButton;
        public DailyTaskItem item1;
        public DailyTaskItem item2;
        public DailyTaskItem item3;
        public Text title;

        /// <summary>
        /// True when no claim, ad or close is pending. Awake sets it; the items and the close
        /// button clear it while they work.
        /// </summary>
        [HideInInspector]
        public bool isFadeInEnd;

        // Use this for initialization
        void Awake()
        {
            SetTextLanguage();
            isFadeInEnd = true;
        }

        //更新多语言
        public void SetTextLanguage()
        {
            title.text = LanguageManager.Instance.GetLanguageStr("daily_task");
        }

        public override void OnFadeOutEnd()
        {
            //显示广告
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Advertisement_PageClose, true));
            UIManager.Instance.DelUI(PanelViewName.DailyTaskPanel);
        }

        //重置第index个Item，由于换领取了 重新加载一个
        public void ResetItem(int index)
        {
            // Only indexes 1 to 3 do anything. Each reloads its slot with that same fixed key,
            // while Start uses keys in enumeration order.
            switch (index)
            {
                case 1:
                    item1.ReIns(1);
                    break;
                case 2:
                    item2.ReIns(2);
                    break;
                case 3:
                    item3.ReIns(3);
                    break;
            }
        }

        // Use this for initialization
        void Start()
        {
            closeButton.onClick.AddListener(this.ClickCloseButton);
            // Slots are filled from the first three keys in the dictionary's enumeration order.
            // There must be at least three entries, and any beyond the third are not shown.
            List<DailTaskSort> tsl = new List<DailTaskSort>();
            foreach (var info in GameDataManager.Instance.GetDataDailyQuest.DailyQuestInfos)
            {
                tsl.Add(new DailTaskSort(info.Key));
            }
            //重载该Item
            item1.ReIns(tsl[0].index);
            item2.ReIns(tsl[1].index);
            item3.ReIns(tsl[2].index);

            //告诉广告面板隐藏
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Advertisement_PageOnen, true));
        }

        void ClickCloseButton()
        {
            if (isFadeEnd && isFadeInEnd)
            {
                // Left false after closing: it stops item clicks and repeated closes during the
                // fade, and the panel is then deleted.
                isFadeInEnd = false;
                //更新红点
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.TipPointDailyQuest, true));
                FadeOut();
            }
        }

        // Update is called once per frame
        void Update()
        {

        }
    }
    /// <summary>
    /// Holds one quest dictionary key. Start wraps each key and reads them back by list position.
    /// </summary>
    public class DailTaskSort
    {
        public int index;
        public DailTaskSort(int _indx)
        {
            index = _indx;
        }
    }
}
