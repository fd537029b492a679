/*
 * Hosts tip bubbles on the Tip UI layer. ShowTips clones the hidden tipsItem template at the
 * target's position, fills in its TipsBoxSlot and calls Init, then destroys any earlier bubbles
 * through ReLoadTipsSlot, so _lstTips holds only the newest one. Both templates are switched on
 * only while cloning, because LoadItems needs the item slot active for layout. ClickClose fades
 * out the current bubble once its fade-in has finished.
 */
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using Assets.Scripts.UI.Component;
using Assets.Scripts.Event;
using Assets.Scripts.UI.Enum;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Tips
{
    public class TipsPanel : UIBase
    {
        public GameObject itemSlot;//预设物体
        public GameObject tipsItem;//提示框
        public Transform mainBox;
        public Button closeBtn;

        public TipsBoxSlot curTips;

        /// <summary>
        /// Only used to name the clones TipsBox_1, TipsBox_2 and so on.
        /// </summary>
        int tipsId;//index
        public List<TipsBoxSlot> _lstTips = new List<TipsBoxSlot>();

        public override EnumUILayer Layer
        {
            get { return EnumUILayer.Tip; }
        }

        /// <summary>
        /// 显示提示
        /// </summary>
        /// <param name="isUp">提示方向</param>
        /// <param name="tipsStr">提示内容</param>
        /// <param name="_lstItems">奖励道具</param>
        /// <param name="targetTrans">指向目标</param>
        public void ShowTips(bool isUp, string tipsStr, List<Component.RewardItemInfo> _lstItems, Transform targetTrans, bool showCloseBtn = true)
        {
            closeBtn.gameObject.SetActive(showCloseBtn);
            tipsId++;
            // Activating the templates before cloning makes the clones start active; both are
            // hidden again at the end.
            itemSlot.SetActive(true);
            tipsItem.SetActive(true);
            GameObject go = GameObject.Instantiate<GameObject>(tipsItem);
            go.transform.SetParent(mainBox, false);
            go.transform.localScale = Vector3.one;
            go.transform.position = targetTrans.position;
            go.name = "TipsBox_" + tipsId.ToString();
            var slot = go.GetComponent<TipsBoxSlot>();
            slot.isUp = isUp;
            slot.tipsStr = tipsStr;
            slot._lstItems = _lstItems;
            slot.parentUI = this;
            slot.Init();
            // Called before Add, so the new bubble survives while the older ones are destroyed.
            ReLoadTipsSlot();
            _lstTips.Add(slot);
            itemSlot.SetActive(false);
            tipsItem.SetActive(false);
        }

        public void ReLoadTipsSlot()
        {
            foreach (var item in _lstTips)
            {
                GameObject.Destroy(item.gameObject);
            }
            _lstTips.Clear();
        }

        public void ClickClose()
        {
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            // A click during a fade is ignored. Removing the bubble before its fade ends leaves
            // _lstTips empty when only one bubble exists, so DoFadeOut then deletes the whole
            // panel.
            if (curTips != null && curTips.isFadeEnd)
            {
                curTips.FadeOut();
                _lstTips.Remove(curTips);
                closeBtn.gameObject.SetActive(false);
            }
            else if (curTips == null)
            {
                closeBtn.gameObject.SetActive(false);
            }
            // Runs on every click, whichever branch above was taken.
            DelUI();
        }
    }
}
