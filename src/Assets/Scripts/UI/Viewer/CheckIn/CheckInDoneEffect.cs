/*
 * Plays a one-shot animation on a check-in item, then flies to that item's done mark and shows it
 * as done. Anchor2Play must come first: it stores the item and target and starts the animation,
 * and _anim is only set in Start. PlayMax then starts the move and a coroutine that both last
 * waitTime.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

namespace Assets.Scripts.UI.Viewer.CheckIn
{
    public class CheckInDoneEffect : MonoBehaviour
    {
        private Animation _anim;
        private CheckInItem anchoredItem;
        //悬浮锚点
        private Transform anchorTrans;

        // Use this for initialization
        void Start()
        {
            _anim = GetComponent<Animation>();
        }

        //动画的起始锚点item,以及计算在放大后应该飞去的目的地
        public void Anchor2Play(CheckInItem item)
        {
            transform.localPosition = Vector3.zero;
            anchoredItem = item;
            anchorTrans = item.done.transform;
            _anim.Play();
        }

        /// <summary>
        /// 放缩动画播放终止的时候触发飞行
        /// </summary>
        public void PlayMax()
        {
            //放大播放终止时，触发飞行动画事件
            transform.DOMove(anchorTrans.position, waitTime);

            //先等待飞行时间结束再结束
            StartCoroutine(waitToEnd());
        }

        /// <summary>
        /// Used both as the DOMove duration and as the coroutine wait, so SetDoneState runs when
        /// the flight ends.
        /// </summary>
        private float waitTime = 0.13f;

        IEnumerator waitToEnd()
        {
            yield return new WaitForSeconds(waitTime);

            //显示对应item的打勾画面
            anchoredItem.SetDoneState(true);

            //完成飞行，把campeffect移出屏幕外面，避免遮挡
            transform.localPosition = new Vector3(9999, 9999, 0);
        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
