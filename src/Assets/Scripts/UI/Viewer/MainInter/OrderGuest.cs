/*
 * Rebuilds the order-guest overlay. For each guest index in the scene's OrderGuestHandle, it
 * spawns a head-top bubble (PopItem) under this transform and a portrait (HandItem) under contant.
 * Both are kept in lists so they can be destroyed together. rw caches the base canvas size, which
 * each PopItem reads to turn screen positions into anchored coordinates.
 */
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Scene2D;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.MainInter
{
    public partial class OrderGuest : MonoBehaviour
    {
        [HideInInspector]
        public Vector2 rw;
        public GameObject popItem;
        public GameObject handItem;
        public Transform contant;

        private List<GameObject> items = new List<GameObject>();
        private List<GameObject> hands = new List<GameObject>();

        /// <summary>
        /// 删除物体
        /// </summary>
        public void RemoveItems()
        {
            foreach (var item in items)
            {
                Destroy(item);
            }

            foreach (var hand in hands)
            {
                Destroy(hand);
            }
        }

        /// <summary>
        /// 刷新显示
        /// </summary>
        public void ReShow()
        {
            foreach (var item in items)
            {

            }
        }

        /// <summary>
        /// 根据数据重新设置Item
        /// </summary>
        public void ReStart(bool _isShow = false)
        {
            foreach (var item in items)
            {
                Destroy(item);
            }

            foreach (var hand in hands)
            {
                Destroy(hand);
            }

            // Read before any bubble is created, because each PopItem's Update scales its screen
            // position by rw; a missing Canvas_Base object throws here.
            rw = GameObject.Find("Canvas_Base").GetComponent<RectTransform>().sizeDelta;
            // The lists are cleared so they track only the objects created below; Destroy itself
            // is deferred to the end of the frame.
            items.Clear();
            hands.Clear();
            foreach (var item in SceneRoot.instance.OrderGuestHandle.allGuests)
            {
                // The bubble is created directly under this transform because PopItem.Init reads
                // its OrderGuest from transform.parent; SetAsFirstSibling draws each new bubble
                // behind the earlier ones.
                GameObject newItem = Instantiate(popItem, transform);
                PopItem ii = newItem.GetComponent<PopItem>();
                if (ii != null)
                {
                    ii.Init(item, _isShow);
                    newItem.transform.SetAsFirstSibling();
                    items.Add(newItem);
                }
                else
                {
                    Debug.LogError("特殊顾客头顶气泡初始化失败:" + item);
                    // A prefab instance lacking PopItem is removed at once and never tracked in
                    // items.
                    DestroyImmediate(newItem);
                }
            }

            foreach (var item in SceneRoot.instance.OrderGuestHandle.allGuests)
            {
                GameObject newHand = Instantiate(handItem, transform);
                HandItem hh = newHand.GetComponent<HandItem>();
                if (hh != null)
                {
                    hh.InitData(item, _isShow);
                    // The portrait is moved into contant after InitData; SetParent's default keeps
                    // its world position during the move.
                    newHand.transform.SetParent(contant);
                    hands.Add(newHand);
                }
                else
                {
                    Debug.LogError("面板右侧特殊顾客头像初始化失败：" + item);
                    DestroyImmediate(newHand);
                }
            }
        }

        void Update()
        {

        }
    }
}
