/*
 * Shows one customer head in the handbook's scrolling customer list. Reset(index) reads the
 * customer entry at that index from customerSpace and looks up its handbook config. It locks the
 * slot while the customer has been served fewer times than the config's open degree, and picks the
 * matching head sprite and gray material. It then refreshes the new marker and the selection
 * highlight. A click on a locked slot only shows a message, while an unlocked click passes the
 * index and this slot to customerSpace.SelectRole; the Animation is fetched in Awake, so the
 * selection clips rely on Awake having run.
 */
using System.Collections;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.HandBook
{
    public class IllusCustomerHeadSlot : Assets.Scripts.UI.Component.UIScrollSlot
    {
        public Image headIcon; //顾客头像
        public Image lockIcon; //锁
        public Button btn; //按钮
        public GameObject newObj; //new标识
        public GameObject lightObj; //高光标识
        public GameObject light2Obj; //高光标识
        public HandBook_CustomerSpace customerSpace;
        public string fadeInName;
        public string fadeOutName;
        public string idleName;

        [HideInInspector]
        public Animation anim;
        [HideInInspector]
        public bool isLock;
        [HideInInspector]
        public int indexId;
        [HideInInspector]
        public int customerId;

        private void Awake()
        {
            anim = GetComponent<Animation>();
            btn.onClick.AddListener(ClickBtn);
        }

        private void OnDestroy()
        {
            btn.onClick.RemoveListener(ClickBtn);
        }

        public override void Reset(int index)
        {
            indexId = index;
            // The index must lie within the list returned by GetCustomerDatas().
            IllusCustomerData customerData = customerSpace.GetCustomerDatas()[indexId];
            customerId = customerData.customerId;
            Class_handbookguest handbookData = Class_handbookguest.Data[customerData.customerId.ToString()];
            if(handbookData != null)
            {
                // Example: 2 serves with Open_Degree 3 gives locked; at 3 serves the customer
                // unlocks.
                isLock = customerData.servedCount < handbookData.Open_Degree;
                if (isLock)
                {
                    headIcon.sprite = PoolManager.Instance.Spawn(handbookData.Unlock_headicon, PanelViewName.HandBookPanel, typeof(Sprite)) as Sprite;
                }
                else
                {
                    headIcon.sprite = PoolManager.Instance.Spawn(handbookData.Illustrated_Resources, PanelViewName.HandBookPanel, typeof(Sprite)) as Sprite;
                }
                // A null material puts the image back on its default material.
                headIcon.material = isLock ? customerSpace.grayMaterial : null;
                headIcon.gameObject.SetActive(true);
                ResetNew();
            }
            else
            {
                // With no config the slot counts as locked, so clicks are refused, and the head is
                // hidden.
                isLock = true;
                headIcon.gameObject.SetActive(false);
            }
            lockIcon.gameObject.SetActive(false);
            lightObj.SetActive(false);
            light2Obj.SetActive(false);
            // Selection is decided by customer id, so the highlight follows the customer at
            // whatever index it is shown.
            ResetSelected(customerSpace.curCustomerId == customerId);
        }

        /// <summary>
        /// Locked customers never show the new marker; unlocked ones show it when the user data's
        /// tip check for this customer id passes.
        /// </summary>
        public void ResetNew()
        {
            if(isLock)
            {
                newObj.SetActive(false);
            }
            else
            {
                newObj.SetActive(GameDataManager.Instance.ExUserData.illus.CheckCustomerTipPoint(customerId));
            }
        }

        public void ClickBtn()
        {
            if (isLock)
            {
                UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("msg_customerlocked"), headIcon.transform);
                FModBridge.ClickWrong();
                return;
            }
            customerSpace.SelectRole(indexId, this);
        }

        public void ResetSelected(bool selected)
        {
            lightObj.SetActive(selected);
            light2Obj.SetActive(selected);

            if (selected)
            {
                FadeIn();
            }
            else
            {
                FadeOut();
            }
        }

        private void FadeIn()
        {
            StartCoroutine(DoFadeIn());
        }

        private void FadeOut()
        {
            anim.Play(fadeOutName);
        }

        /// <summary>
        /// Plays the fade-in clip, waits for its length, then switches to the idle clip; FadeOut
        /// plays its clip at once with no wait.
        /// </summary>
        private IEnumerator DoFadeIn()
        {
            anim.Play(fadeInName);
            yield return new WaitForSeconds(anim[fadeInName].length);

            anim.Play(idleName);
            yield return 0;//延迟一帧
        }
    }
}
