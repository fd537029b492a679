/*
 * Drives one slot-machine reel as an endless vertical strip. Start doubles Items into m_Items
 * (originals plus clones) and stacks them downward under this content, one item height apart. Roll
 * tweens the content upward with DOTween. While it moves, Update moves the topmost item to just
 * below the lowest one each time the content passes half an item. OnComplete folds the final
 * position back into one strip length, so later rolls start from a small offset. Rolling and
 * recycling use Items[0]'s height for every step.
 */
using UnityEngine;
using DG.Tweening;

namespace Assets.Scripts.UI.Viewer.SlotMachine
{
    public class SlotContent : MonoBehaviour
    {

        public GameObject[] Items;//原始的物体（供复制的数组）
        public GameObject[] m_Items;//运行时用的物体数组

        int length;//复制的长度（原始物体数组的长度）
        int m_length;//运行时数组长度（原始物体数组长度的2倍）

        RectTransform rt;
        float itemHeight;

        int lastMoveItemIndex;//最新被移到数组末尾的数组下标
        int MoveItemIndex;//需要被移动的数组下标
        float removeCriticalValue;//可以开始移动的临界值

        bool isMoveItem = true;//是否把上面的物体移动到最下面

        // Use this for initialization
        void Start()
        {
            rt = GetComponent<RectTransform>();
            itemHeight = Items[0].GetComponent<RectTransform>().sizeDelta.y;

            length = Items.Length;
            m_length = length * 2;
            lastMoveItemIndex = m_length - 1;
            m_Items = new GameObject[m_length];
            removeCriticalValue = itemHeight * m_length;

            InitItems();
        }

        void InitItems()
        {
            //把原始的物体给运行时用的数组
            for (int i = 0; i < length; i++)
            {
                m_Items[i] = Items[i];
                m_Items[i].name = i.ToString();
            }

            // 生成复制的物体，放入运行时数组的下半部分
            for (int i = 0; i < length; i++)
            {
                // Clones are named by the same index as their originals, so both halves hold the
                // same sequence in the same order.
                m_Items[i + length] = Instantiate(Items[i]);
                m_Items[i + length].name = i.ToString();
            }

            //设置数组中的物体位置
            for (int i = 0; i < m_length; i++)
            {
                RectTransform item_rt = m_Items[i].GetComponent<RectTransform>();
                item_rt.SetParent(this.transform);
                item_rt.anchoredPosition3D = new Vector3(0, -i * item_rt.sizeDelta.y, 0.01f);
                item_rt.localScale = Vector3.one;
            }

            //设置content的位置
            rt.anchoredPosition = new Vector2(0, m_length / 2 * itemHeight);
        }

        /// <summary>
        /// 滑动物体（转轮）
        /// </summary>
        /// <param name="index">要滚动到的物体下标</param>
        /// <param name="rollNums">要滚动的圈数</param>
        /// <param name="time">滚动持续时间</param>
        /// <param name="isOffset">转轮是否添加偏移量</param>
        public void Roll(int index, int rollNums, float time, bool isOffset)
        {
            // The target is absolute, not added to the current position. With 5 items of height
            // 100, rollNums 3 and index 2, it is 3*500 + 200 = 1700.
            float moveAmount = rollNums * (length * itemHeight) + index * itemHeight;

            if (isOffset)
            {
                float offset = Random.Range(-10f, 10f);
                moveAmount += offset;
            }

            rt.DOAnchorPos(new Vector2(0, moveAmount), time).OnComplete(OnComplete).SetEase(Ease.OutSine);
        }

        /// <summary>
        /// 滚动完成回调
        /// </summary>
        public void OnComplete()
        {
            float orignalHeight = rt.anchoredPosition.y;
            // Example with 10 runtime items of height 100: ending at 1700 gives moveDistance 700
            // and resetValue 1000. The content drops to 700 while every item rises by 1000, so
            // nothing shifts on screen.
            float moveDistance = orignalHeight % (m_length * itemHeight);
            float resetValue = orignalHeight - moveDistance;

            rt.anchoredPosition = new Vector2(0, moveDistance);

            //设置物体数组的位置，整体上移
            for (int i = 0; i < m_length; i++)
            {
                RectTransform item_rt = m_Items[i].GetComponent<RectTransform>();
                orignalHeight = item_rt.anchoredPosition.y;
                orignalHeight += resetValue;
                item_rt.anchoredPosition = new Vector2(0, orignalHeight);
            }
        }

        void Update()
        {
            if (isMoveItem)
            {
                // isMoveItem makes this fire once per item crossed. After a move, the fractional
                // part must fall below half again before the next item (MoveItemIndex, wrapping
                // over m_length) goes one height under the last moved one.
                if (rt.anchoredPosition.y % itemHeight > itemHeight / 2)
                {
                    m_Items[MoveItemIndex].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, m_Items[lastMoveItemIndex].GetComponent<RectTransform>().anchoredPosition.y - itemHeight);
                    lastMoveItemIndex = MoveItemIndex;
                    MoveItemIndex++;
                    MoveItemIndex %= m_length;
                    isMoveItem = false;
                }
            }
            else
            {
                if (rt.anchoredPosition.y % itemHeight < itemHeight / 2)
                {
                    isMoveItem = true;
                }
            }
        }
    }
}
