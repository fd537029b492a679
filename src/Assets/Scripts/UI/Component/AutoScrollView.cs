/*
 * Shows a list of SlotCount items using only a few pooled copies of the viewSlot template, and
 * recycles those copies as the ScrollRect moves. Init sizes the content to hold every item and
 * works out how many copies fill the viewport plus one. LoadSlot then builds and places those
 * copies around the starting index, and Init subscribes DoScroll to value changes. DoScroll reads
 * the scroll direction and calls ScrollUp or ScrollDown. Each of those moves one pooled slot from
 * one end of the run to the other and hands it its new item index through Reset.
 */
using System;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component
{
    public class AutoScrollView : MonoBehaviour
    {
        public ScrollRect scrollView;
        public UIScrollSlot viewSlot;
        public RectTransform content;
        public Transform slotParentTrans;

        public GameObject parentUI;

        [HideInInspector]
        public List<UIScrollSlot> _lstViewSlot = new List<UIScrollSlot>();
        [HideInInspector]
        public float contentLength;
        [HideInInspector]
        public float slotLength;

        [HideInInspector]
        public int SlotCount;
        [HideInInspector]
        public int SlotObjCount;

        /// <summary>
        /// Position in _lstViewSlot of the pooled slot now showing item curid; it wraps around the
        /// list, so the pool acts as a ring buffer.
        /// </summary>
        [HideInInspector]
        public int curslotId;
        /// <summary>
        /// Item index held by the first pooled slot; the content offset and every slot position are
        /// measured from it in multiples of slotLength.
        /// </summary>
        [HideInInspector]
        public int curid;

        public bool isVertical = false;
        private int curIndex;
        /// <summary>
        /// Last normalized scroll position seen by DoScroll, used only to tell which way the view
        /// moved.
        /// </summary>
        private float curValue;

        void Awake()
        {
        }

        /// <summary>
        /// Needs the template's RectTransform and the ScrollRect sized first. Example: a 500-wide
        /// viewport with 100-wide slots gives Ceiling(5)+1 = 6 copies, one extra for partly shown
        /// items at the edges; with count 3 it is capped to 3.
        /// </summary>
        public void Init(int count, int cur = 0)
        {
            SlotCount = count;
            curIndex = cur;
            curslotId = 0;
            slotLength = isVertical ? viewSlot.rectTrans.sizeDelta.y : viewSlot.rectTrans.sizeDelta.x;
            contentLength = slotLength * count;
            Vector2 contentSize = isVertical ? new Vector2(content.sizeDelta.x, contentLength) : new Vector2(contentLength, content.sizeDelta.y);
            content.sizeDelta = new Vector2(contentSize.x, contentSize.y);

            float viewHeight = isVertical ? scrollView.GetComponent<RectTransform>().rect.height : scrollView.GetComponent<RectTransform>().rect.width;
            SlotObjCount = (int)Math.Ceiling(viewHeight / slotLength) + 1;
            SlotObjCount = SlotObjCount < count ? SlotObjCount : count;
            LoadSlot();

            // With one copy or fewer nothing can be recycled, so no listener is added; EndScroll
            // uses the same test to remove it.
            if (SlotObjCount > 1)
            {
                scrollView.onValueChanged.AddListener(DoScroll);
            }
        }

        public void EndScroll()
        {
            if (SlotObjCount > 1)
            {
                scrollView.onValueChanged.RemoveListener(DoScroll);
            }
        }

        /// <summary>
        /// Destroys only the instantiated copies, not the template, and leaves the counters as they
        /// are.
        /// </summary>
        public void Clear()
        {
            foreach (var slot in _lstViewSlot)
            {
                Destroy(slot.gameObject);
            }
            _lstViewSlot.Clear();
        }

        public void LoadSlot()
        {
            viewSlot.gameObject.SetActive(true);
            //init ui slots
            curid = curIndex + 1 - (SlotObjCount - 1);
            if (curid < 0)
            {
                curid = 0;
            }
            int objId = 0;
            for (int i = curid; i < SlotObjCount + curid; i++)
            {
                int index = i;
                // Indices past the end are remapped backwards; with the numbers above, i = 10
                // becomes 10-3-(10-9) = 6.
                if (index >= SlotCount)
                {
                    index = SlotCount - (SlotObjCount - 1) - (index - (SlotCount - 1));
                }
               
                var slot = Instantiate(viewSlot);
                slot.transform.SetParent(slotParentTrans);
                slot.transform.localScale = Vector3.one;
                // Places the slot at its item's offset: rightwards for horizontal lists, downwards
                // (negative y) for vertical ones.
                slot.transform.localPosition = new Vector3(isVertical ? 0 : slotLength * index, isVertical ? -slotLength * index : 0, 0);
                _lstViewSlot.Add(slot);
                slot.parentUI = this;
                slot.objId = objId;
                slot.Reset(index);
                objId++;
            }

            // Scrolls the content so the first pooled slot sits at the start of the viewport.
            content.localPosition = new Vector3(isVertical ? content.localPosition.x : (slotLength * -curid),
                                                isVertical ? (slotLength * -curid) : content.localPosition.y,
                                                0);
            // The template is active only while it is copied, so it never shows in the list
            // itself.
            viewSlot.gameObject.SetActive(false);
        }

        void DoScroll(Vector2 pos)
        {
            // Vertical lists read y and horizontal ones x; an unchanged value moves nothing.
            float raitSum = isVertical ? pos.y : pos.x;
            if (raitSum > curValue)
            {
                ScrollUp(raitSum);
            }
            else if (raitSum < curValue)
            {
                ScrollDown(raitSum);
            }
            curValue = raitSum;
        }

        void ScrollUp(float value)
        {
            // Normalized distance per item step: with SlotCount 10 and SlotObjCount 4 it is 1/7,
            // so a horizontal list recycles as x passes 1/7, 2/7 and so on.
            float tempValue = 1f / (SlotCount - SlotObjCount + 1);
            if (isVertical)
            {
                // Normalized y is 1 at the top, so a rising value reveals earlier items; the slot
                // before curslotId, wrapping to the list's end, is moved up to show item curid-1.
                if (value > (1 - tempValue * curid) && curid >0)
                {
                    curslotId -= 1;
                    curid -= 1;
                    if (curslotId < 0)
                    {
                        curslotId = _lstViewSlot.Count + curslotId;
                    }
                    _lstViewSlot[curslotId].transform.localPosition = new Vector3(0, -slotLength * curid, 0);
                    _lstViewSlot[curslotId].Reset(curid);
                }
            }
            else
            {
                // Moves the leftmost slot past the right end to show item curid+Count, stopping
                // once the run reaches the last item; each call moves at most one slot.
                if (value > tempValue * (curid + 1) && curid < SlotCount - _lstViewSlot.Count)
                {
                    if (curslotId >= _lstViewSlot.Count)
                    {
                        curslotId %= _lstViewSlot.Count;
                    }

                    _lstViewSlot[curslotId].transform.localPosition = new Vector3(slotLength * (curid + _lstViewSlot.Count), 0, 0);
                    _lstViewSlot[curslotId].Reset(curid + _lstViewSlot.Count);
                    curslotId += 1;
                    curid += 1;
                }
            }
        }

        void ScrollDown(float value)
        {
            float tempValue = 1f / (SlotCount - SlotObjCount + 1);
            if (isVertical)
            {
                // A falling y reveals later items, so the topmost slot is moved below the run, as
                // in the horizontal branch of ScrollUp.
                if (value < (1 - tempValue * (curid + 1)) && curid < SlotCount - _lstViewSlot.Count)
                {
                    if (curslotId >= _lstViewSlot.Count)
                    {
                        curslotId %= _lstViewSlot.Count;
                    }

                    _lstViewSlot[curslotId].transform.localPosition = new Vector3(0, -(slotLength * (curid + _lstViewSlot.Count)), 0);
                    _lstViewSlot[curslotId].Reset(curid + _lstViewSlot.Count);
                    curslotId += 1;
                    curid += 1;
                }
            }
            else
            {
                // Same as the vertical branch of ScrollUp: the slot before curslotId is moved back
                // to show item curid-1 at the left.
                if (value < tempValue * curid && curid > 0)
                {
                    curslotId -= 1;
                    curid -= 1;
                    if (curslotId < 0)
                    {
                        curslotId = _lstViewSlot.Count + curslotId;
                    }

                    _lstViewSlot[curslotId].transform.localPosition = new Vector3(slotLength * curid, 0, 0);
                    _lstViewSlot[curslotId].Reset(curid);
                }
            
            }
        }
    }
}
