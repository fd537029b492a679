using System.Collections.Generic;
using Assets.Scripts.UI.Enum;
using UnityEngine;

namespace Assets.Scripts.UI.Component
{
    /// <summary>
    /// 滚动的话: short messages that float up beside a widget and fade (UIManager.ShowRollWord).
    /// Each message is a clone of wordSlot; the panel removes itself when its last message ends.
    /// </summary>
    public class rollWordPanel : UIBase
    {
        /// <summary>
        /// Hidden template of one message.
        /// </summary>
        public WordSlot wordSlot;

        /// <summary>
        /// Where the messages are placed.
        /// </summary>
        public Transform wordSpace;

        private List<WordSlot> _lstWordSlot = new List<WordSlot>();

        public override EnumUILayer Layer
        {
            get { return EnumUILayer.Tip; }
        }

        /// <summary>
        /// Shows str at trans's position, or where the template sits when trans is null.
        /// </summary>
        public void ShowText(Transform trans, string str)
        {
            // Clones copy the template's active state, so it is enabled only while cloning.
            wordSlot.gameObject.SetActive(true);
            WordSlot slot = GameObject.Instantiate(wordSlot);
            slot.transform.SetParent(wordSpace, false);
            slot.transform.localScale = Vector3.one;
            if (trans != null)
            {
                slot.transform.position = trans.position;
            }
            else
            {
                slot.transform.localPosition = wordSlot.transform.localPosition;
            }
            wordSlot.gameObject.SetActive(false);
            slot.parentUI = this;
            slot.SetStr(str);
            _lstWordSlot.Add(slot);
            slot.PlayAnim(() => RemoveWord(slot));
        }

        private void RemoveWord(WordSlot slot)
        {
            _lstWordSlot.Remove(slot);
            Destroy(slot.gameObject);
            if (_lstWordSlot.Count == 0)
            {
                UIManager.Instance.DelUI(PanelViewName.RollWordPanel);
            }
        }
    }
}
