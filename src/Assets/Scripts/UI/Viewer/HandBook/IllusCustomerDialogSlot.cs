/*
 * Fills one scroll slot for a customer's story entry and plays the story when it is clicked. Reset
 * uses customerSpace's dialog list to pick a Class_story row, locks it when the row's occurrence
 * type is 3 and the required count is above customerSpace.serverNum, and shows a "new" marker for
 * unlocked stories not yet played. ClickBtn plays an unlocked story, records it in the user's
 * handbook data and refreshes the customer head. customerSpace must be set before Reset.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI.Component;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.HandBook
{
    /// <summary>
    /// 客人故事格子
    /// </summary>
    public class IllusCustomerDialogSlot : UIScrollSlot
    {
        //对话标题文本
        public Text dialogTitle;
        public Text lockDialogTitle;

        public Text serverCountText;

        public GameObject lockObj;

        public GameObject unLockObj;

        public Button btn;

        public GameObject newObj;

        /*****************数据***************/
        [HideInInspector]
        public bool isLock;
        //客人id
        [HideInInspector]
        public int indexId;
        //故事id
        [HideInInspector]
        public int storyId;

        //父容器
        public HandBook_CustomerSpace customerSpace;

        void Awake()
        {
            btn.onClick.AddListener(ClickBtn);
        }

        void OnDestroy()
        {
            btn.onClick.RemoveListener(ClickBtn);
        }

        public override void Reset(int index)
        {
            indexId = index;
            // The slot index selects a story key from the parent's dialog list, and that key is
            // looked up in the story table.
            Class_story dialogData = Class_story.Data[customerSpace.GetDialogDatas()[index]];
            if (dialogData != null)
            {
                // Only occurrence type 3 can lock a story; for example a TypeValue of "10" with a
                // serverNum of 7 locks it and shows "7/10", while a serverNum of 10 unlocks it.
                if (dialogData.OccuredType == 3)
                {
                    isLock = int.Parse(dialogData.TypeValue) > customerSpace.serverNum;
                    serverCountText.text = customerSpace.serverNum.ToString() + "/" + dialogData.TypeValue;
                }
                else
                {
                    isLock = false;
                }
                dialogTitle.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(dialogData.StoryTips);
                // The locked and unlocked views show the same localized title.
                lockDialogTitle.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(dialogData.StoryTips);
                storyId = dialogData.StoryId;
                if (isLock)
                {
                    newObj.SetActive(false);
                }
                else
                {
                    // The marker shows when this customer's saved entry for the story has isPlayed
                    // false.
                    newObj.SetActive(!TSingleBehaviour<GameDataManager>.Instance.ExUserData.illus.GetCustomerData()[customerSpace.curCustomerId]._dcDialogs[storyId].isPlayed);
                }

            }
            else
            {
                // A missing table row is treated as locked, and the texts keep whatever the slot
                // showed before.
                isLock = true;
            }

            // Exactly one of the two views is active, decided by isLock.
            lockObj.SetActive(isLock);
            unLockObj.SetActive(!isLock);

        }

        /// <summary>
        /// 点击按钮
        /// </summary>
        public void ClickBtn()
        {
            if (!isLock)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                // The marker is hidden at once, without waiting for the slot to be reset again.
                newObj.SetActive(false);
                TSingle<StoryManager>.Instance.ShowStory(storyId, null, null, null);
                // Saves the story as seen for the current customer, so a later Reset of this slot
                // keeps the marker off.
                TSingleBehaviour<GameDataManager>.Instance.ExUserData.illus.DoCustomerDialogChange(customerSpace.curCustomerId, storyId);
                if (customerSpace.customerHead != null)
                {
                    // The head refresh is skipped when the space has no customer head.
                    customerSpace.customerHead.ResetNew();
                }
            }
        }
    }
}
