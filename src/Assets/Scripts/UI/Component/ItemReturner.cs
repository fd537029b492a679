/*
 * Shows one reward entry in the reward panel and animates it flying to a matching resource
 * display. Init must run after itemData and parentUI are set: it looks the item up in
 * Class_item.Data, fills the icon and count text, and picks a target object by id. GetReward later
 * shows the collect effect and hides the pop and count text. It then either runs the move
 * coroutine or, if the object is inactive, reports to parentUI at once, so both paths end in
 * parentUI.DoItemMoveEnd.
 */
using Assets.Scripts.FrameWork.Managers;
using DG.Tweening;
using System.Collections;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component
{
    /// <summary>
    /// 奖励的物品或材料对象
    /// </summary>
    public class GetRewardItem : MonoBehaviour
    {
        public RewardItemInfo itemData;
        public Image icon;
        public Text numText;
        public Image pop;
        public GameObject getEffect;
        public GameObject loopEffect;
        public Animation moveAnim;
        public GetRewardPanel parentUI;

        //  移动的目的地
        private GameObject curTarget;

        public void Init()
        {
            getEffect.SetActive(false);
            // The item table is keyed by the id as a string. An unknown id logs an error and
            // deactivates the object, so GetReward later takes the direct-notify path for it.
            if (Class_item.Data.ContainsKey(itemData.id.ToString()))
            {
                if (itemData.count <= 1)
                {
                    numText.text = string.Empty;
                }
                else
                {
                    numText.text = "x" + itemData.count;
                }
                numText.text = "x" + itemData.count;

                // Each LoadSprIcon call spawns the sprite from the pool under the reward panel. A
                // null result leaves the icon's current sprite in place.
                if (LoadSprIcon(Class_item.Data[itemData.id.ToString()].Icon) != null)
                {
                    icon.sprite = LoadSprIcon(Class_item.Data[itemData.id.ToString()].Icon);
                    icon.SetNativeSize();
                }
            }
            else
            {
                Debug.LogError("不存在该物品：itemID " + itemData.id.ToString());
                //  如果是错误的物品，则直接不显示这个物体
                gameObject.SetActive(false);
            }

            // Ids 1 to 4, 9 and 10 fly to their matching resource box on parentUI, and any other
            // id flies to giftEffect.
            if (itemData.id == 1)
            {
                curTarget = parentUI.goldResBox.gameObject;
            }
            else if (itemData.id == 2)
            {
                curTarget = parentUI.diamondResBox.gameObject;
            }
            else if (itemData.id == 3)
            {
                curTarget = parentUI.starResBox.gameObject;
            }
            else if (itemData.id == 4)
            {
                curTarget = parentUI.hpResBox.gameObject;
            }
            else if (itemData.id == 9)
            {
                curTarget = parentUI.leafResBox.gameObject;
            }
            else if (itemData.id == 10)
            {
                curTarget = parentUI.expResBox;
            }
            else
            {
                curTarget = parentUI.giftEffect;
            }
        }

        public Sprite LoadSprIcon(string iconName)
        {
            return PoolManager.Instance.Spawn(iconName, PanelViewName.GetRewardPanel, typeof(Sprite), false) as Sprite;
        }

        //  领取奖励
        public void GetReward()
        {
            getEffect.SetActive(true);
            pop.gameObject.SetActive(false);
            numText.gameObject.SetActive(false);

            // A coroutine cannot be started on an inactive object, so the panel is told directly
            // that this item has finished.
            if (gameObject.activeInHierarchy)
            {
                StartCoroutine(OnItemMove());
            }
            else {
                parentUI.DoItemMoveEnd();
            }
        }

        /// <summary>
        /// Waits 0.5 s, then plays the spin clip and tweens the icon to the target over 0.5 s. It
        /// then waits half the clip's length plus one frame before hiding the icon and notifying
        /// the panel.
        /// </summary>
        private IEnumerator OnItemMove()
        {
            yield return new WaitForSeconds(0.5f);
            //  飞向目标
            moveAnim.Play("rewardItemRo");
            icon.transform.DOMove(curTarget.transform.position, 0.5f).SetEase(Ease.InOutCubic);
            yield return new WaitForSeconds(moveAnim["rewardItemRo"].length * 0.5f);

            yield return 1;
            icon.gameObject.SetActive(false);
            parentUI.DoItemMoveEnd();
        }

    }

    /// <summary>
    /// Id and amount of one reward, read by Init.
    /// </summary>
    public class RewardItemInfo
    {
        public int id;
        public int count;
    }
}
