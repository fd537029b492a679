/*
 * Shows one tip bubble inside TipsPanel: a text plus a column of reward item slots, in either the
 * up box or the down box, sized to fit, with fade animations. TipsPanel sets isUp, tipsStr,
 * _lstItems and parentUI before calling Init, which picks the box, clones parentUI.itemSlot once
 * per reward through LoadItems, grows the box height and starts the fade-in. isFadeEnd stays false
 * while a fade coroutine runs, and the panel checks it before it allows a close. FadeOut destroys
 * only this bubble while parentUI._lstTips still has entries, and otherwise removes the whole
 * panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Tips
{
    public class TipsBoxSlot : MonoBehaviour
    {
        public GameObject upBox;
        public GameObject downBox;
        public bool isUp;
        public string tipsStr;
        /// <summary>
        /// Must not be null, since LoadItems iterates it with foreach.
        /// </summary>
        public List<Component.RewardItemInfo> _lstItems;
        public Text upText;
        public Text downText;
        public TipsPanel parentUI;
        Animation boxAnim;

        /// <summary>
        /// Base box height, which is added to the text height and to the height of the item stack.
        /// </summary>
        float boxHeight = 60f;//箱子高度
        float itemOffset = 10f;//高度间隔
        public List<RewardItemObj> _lstItemObjs = new List<RewardItemObj>();
        /// <summary>
        /// Target icon height used by LoadItems when it rescales each icon.
        /// </summary>
        float itemHeight = 80f;

        public void Init()
        {
            if (isUp)
            {
                upBox.SetActive(true);
                downBox.SetActive(false);
                upText.text = tipsStr;
                boxAnim = upBox.GetComponent<Animation>();
                LoadItems(upBox.transform, upText);
                //UI大小
                var boxheight = this.boxHeight + upText.preferredHeight + (_lstItemObjs.Count) * (this.parentUI.itemSlot.GetComponent<RectTransform>().sizeDelta.y + itemOffset);
                // Height is 60 plus the text's preferred height plus count times (slot height plus
                // 10); for two 80-high slots and 30-high text that is 60 + 30 + 2 × 90 = 270.
                upBox.GetComponent<RectTransform>().sizeDelta = new Vector2(upBox.GetComponent<RectTransform>().sizeDelta.x, boxheight);
                //文本位置
                var textpos = upText.rectTransform.localPosition.y + (_lstItemObjs.Count) * (this.parentUI.itemSlot.GetComponent<RectTransform>().sizeDelta.y + itemOffset);
                // Items in the up box start at the text's original y, so moving the text up by the
                // full stack height places it above them.
                upText.rectTransform.localPosition = new Vector3(upText.rectTransform.localPosition.x, textpos, 0);
            }
            else
            {
                upBox.SetActive(false);
                downBox.SetActive(true);
                downText.text = tipsStr;
                boxAnim = downBox.GetComponent<Animation>();
                LoadItems(downBox.transform, downText);
                var boxheight = this.boxHeight + downText.preferredHeight + (_lstItemObjs.Count) * (this.parentUI.itemSlot.GetComponent<RectTransform>().sizeDelta.y + itemOffset);
                downBox.GetComponent<RectTransform>().sizeDelta = new Vector2(downBox.GetComponent<RectTransform>().sizeDelta.x, boxheight);
            }
            FadeIn();
            // Registers this bubble as the one that TipsPanel.ClickClose fades out.
            parentUI.curTips = this;
        }

        public void LoadItems(Transform parent, Text curtext)
        {
            //设置预设物体可见 否则UI自动布局失效
            this.parentUI.itemSlot.SetActive(true);
            var num = 0;
            foreach (var item in _lstItems)
            {
                num++;
                GameObject go = GameObject.Instantiate<GameObject>(this.parentUI.itemSlot);
                go.transform.SetParent(parent, false);
                go.transform.localScale = Vector3.one;
                float itemposy = 0f;
                if (isUp)
                {
                    // In the up box the first item sits at the text's y and each following one is
                    // slot height plus 10 higher; with text at 0 and 80-high slots they sit at 0,
                    // 90 and 180.
                    itemposy = curtext.GetComponent<RectTransform>().localPosition.y + ((num - 1) * go.GetComponent<RectTransform>().sizeDelta.y) + itemOffset * (num - 1);
                }
                else
                {
                    // In the down box the stack begins one step above the top of the text, so the
                    // first item sits at text height plus text y plus 90 for an 80-high slot.
                    itemposy = curtext.preferredHeight + curtext.GetComponent<RectTransform>().localPosition.y + (num * go.GetComponent<RectTransform>().sizeDelta.y) + itemOffset * num;
                }
                go.transform.localPosition = new Vector3(0, itemposy, 0);
                go.transform.localRotation = parent.transform.localRotation;
                go.name = "ItemSlot" + num.ToString() + "";
                var item1 = go.GetComponent<RewardItemObj>();
                item1.itemId = item.id;
                item1.itemNum = item.count;
                // ResetItem runs after the id and count are set, so it can build the slot from
                // them.
                item1.ResetItem();
                // Scales the icon to itemHeight (80) high while keeping its aspect ratio, e.g. a
                // 100×50 icon becomes 160×80.
                item1.itemIcon.GetComponent<RectTransform>().sizeDelta = new Vector2(itemHeight / item1.itemIcon.GetComponent<RectTransform>().sizeDelta.y * item1.itemIcon.GetComponent<RectTransform>().sizeDelta.x, itemHeight);
                _lstItemObjs.Add(item1);
            }
        }

        public void FadeIn()
        {
            // Until the coroutine sets this back, ClickClose ignores the close request.
            isFadeEnd = false;
            StartCoroutine(DoFadeIn());
        }

        private IEnumerator DoFadeIn()
        {
            var aniName = isUp ? "ui_tipsUp_FadeIn" : "ui_tipsDown_FadeIn";
            boxAnim.Play(aniName);
            // The clip's own length sets the wait, and one more frame passes before isFadeEnd
            // turns true.
            yield return new WaitForSecondsRealtime(boxAnim[aniName].length);// 无法使用Time.deltaTime 此处一定使用真实时间
            yield return 1;
            isFadeEnd = true;
        }

        public void FadeOut()
        {
            isFadeEnd = false;
            StartCoroutine(DoFadeOut());
        }

        private IEnumerator DoFadeOut()
        {
            var aniName = isUp ? "ui_tipsUp_FadeOut" : "ui_tipsDown_FadeOut";
            boxAnim.Play(aniName);
            yield return new WaitForSecondsRealtime(boxAnim[aniName].length);
            yield return 1;
            isFadeEnd = true;
            // ClickClose removes this bubble from _lstTips before fading it, so the count shows
            // whether any other bubble remains.
            if (parentUI._lstTips.Count > 0)
            {
                Destroy(gameObject);
            }
            else
            {
                UIManager.Instance.DelUI(PanelViewName.TipsPanel);//destroy panel
            }
        }

        public bool isFadeEnd;

    }
}
