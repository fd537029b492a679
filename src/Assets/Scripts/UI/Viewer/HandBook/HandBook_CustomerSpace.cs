/*
 * Customer page of the handbook. InitData orders the customer records, sizes the head scroll view
 * and selects the first head slot. SelectRole keeps the highlighted slot and current customer id.
 * ResetCustomerInfo then fills the icon, name and served count from the Class_handbookguest row
 * and rebuilds the dialog scroll view from its StoryId. The scroll views read both lists back
 * through GetCustomerDatas and GetDialogDatas.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.UI.Component;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Scripts.UI.Viewer.HandBook
{
    public class HandBook_CustomerSpace : HandBook_BaseSpace
    {
        public Material grayMaterial;
        public Image roleIcon;
        public Text serverNumText;
        public Text roleName;
        public GameObject arrowUp;
        public GameObject arrowDown;
        
        public AutoScrollView customerScrollView;//人物头像滚动框
        public AutoScrollView dialogScrollView;  //人物对话滚动框

        [HideInInspector] public int serverNum;
        [HideInInspector] public IllusCustomerHeadSlot customerHead;

        /// <summary>
        /// These are set in SetLocalParam and compared with the list counts to decide whether the
        /// arrows show.
        /// </summary>
        private int customerInPageNum;
        private int dialogInPageNum;
        private List<IllusCustomerData> _lstCustomers = new List<IllusCustomerData>();
        private List<int> _lstDialogs = new List<int>();
        [HideInInspector] public int curCustomerId;//当前人物Id

        public override void SetLocalParam()
        {
            customerInPageNum = 4;
            dialogInPageNum = 6;
        }

        public override void InitData()
        {
            _lstCustomers.Clear();
            Dictionary<int, IllusCustomerData> dictDatas = TSingleBehaviour<GameDataManager>.Instance.ExUserData.illus.GetCustomerData();
            // The first pass adds only customers whose CheckCustomerTipPoint result is true, so
            // they lead the list.
            foreach (IllusCustomerData data in dictDatas.Values)
            {
                if(TSingleBehaviour<GameDataManager>.Instance.ExUserData.illus.CheckCustomerTipPoint(data.customerId))
                {
                    _lstCustomers.Add(data);
                }
            }
            // The second pass appends the rest, and Contains skips those already added, so each
            // record appears once. For example, values A, B, C with only B flagged give the order
            // B, A, C.
            foreach (IllusCustomerData data in dictDatas.Values)
            {
                if(!_lstCustomers.Contains(data))
                {
                    _lstCustomers.Add(data);
                }
            }
            LoadCustomerSlot();
            // The first view slot becomes the initial selection, which needs at least one
            // customer.
            IllusCustomerHeadSlot slot = customerScrollView._lstViewSlot[0] as IllusCustomerHeadSlot;
            SelectRole(0, slot);
        }

        /// <summary>
        /// 载入人物
        /// </summary>
        public void LoadCustomerSlot()
        {
            customerScrollView.Init(_lstCustomers.Count, 0);
            // Both arrows follow the same rule: with 4 per page, 3 customers hide them and 4 or
            // more show them.
            arrowUp.SetActive(_lstCustomers.Count >= customerInPageNum);
            arrowDown.SetActive(_lstCustomers.Count >= customerInPageNum);
        }

        /// <summary>
        /// 重置人物图鉴信息
        /// </summary>
        public void ResetCustomerInfo(int index)
        {
            IllusCustomerData illusData = _lstCustomers[index];
            Class_handbookguest data = Class_handbookguest.Data[illusData.customerId.ToString()];
            string storyStr = string.Empty;
            // If the config row is null, a message box is shown and its callback closes the whole
            // handbook panel.
            if(data != null)
            {
                roleIcon.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(data.Big_Resources, PanelViewName.HandBookPanel, typeof(Sprite)) as Sprite;
                roleIcon.SetNativeSize();
                roleName.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(data.Title);
                serverNumText.text = illusData.servedCount.ToString();
                serverNum = illusData.servedCount;
                storyStr = data.StoryId;
                LoadDialogSlot(storyStr);
            }
            else
            {
                UIManager.Instance.ShowMessageBox(false, true, TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_datanotfound"), () =>
                {
                    UIManager.Instance.DelUI(PanelViewName.HandBookPanel);
                }, null);
            }
        }
        
        /// <summary>
        /// 装载人物故事
        /// </summary>
        public void LoadDialogSlot(string dialogStr)
        {
            _lstDialogs.Clear();
            dialogScrollView.Clear();
            // StoryId is split on '|' and each piece is parsed as an int, so "3|7|9" gives the
            // dialog entries 3, 7 and 9. A non-numeric piece makes int.Parse throw.
            string[] strs = dialogStr.Split('|');
            foreach (string id in strs)
            {
                _lstDialogs.Add(int.Parse(id));
            }
            dialogScrollView.Init(_lstDialogs.Count, 0);
        }

        public List<IllusCustomerData> GetCustomerDatas()
        {
            return _lstCustomers;
        }

        public List<int> GetDialogDatas()
        {
            return _lstDialogs;
        }

        /// <summary>
        /// Picking a different head slot plays the click sound, unhighlights the previous slot and
        /// reloads the info. Picking the same slot again only reloads, with no sound, when the
        /// stored id differs from that slot's current customerId.
        /// </summary>
        public void SelectRole(int index, IllusCustomerHeadSlot headSlot)
        {
            if(customerHead != headSlot)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                if(customerHead != null) customerHead.ResetSelected(false);
                customerHead = headSlot;
                curCustomerId = customerHead.customerId;
                customerHead.ResetSelected(true);
                ResetCustomerInfo(index);
            }
            else
            {
                if(curCustomerId != headSlot.customerId)
                {
                    curCustomerId = customerHead.customerId;
                    customerHead.ResetSelected(true);
                    ResetCustomerInfo(index);
                }
            }
        }
    }
}
