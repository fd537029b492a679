/*
 * Shows one food icon in the handbook's food grid. Init(index) reads the food entry at that index
 * from foodSpace, which must be assigned before the call, and hides the slot when the index is
 * past the end of the list. A visible slot takes its icon from the food config. A locked food also
 * gets the single-color material and the lock object, and an unlocked food not yet played in the
 * current chapter shows the new marker. Selecting a food records it as played and refreshes the
 * chapter slot's new marker.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.HandBook
{
    public class IllusFoodSlot : MonoBehaviour
    {
        public int indexId;
        public int foodId;
        public GameObject lightObj;
        public Image foodIcon;
        public Button btn;
        public GameObject newObj;
        public GameObject lockObj;

        [HideInInspector]
        public bool isLock;
        [HideInInspector]
        public HandBook_FoodSpace foodSpace;

        private void Awake()
        {
            btn.onClick.AddListener(ClickFoodBtn);
        }

        private void OnDestroy()
        {
            btn.onClick.RemoveListener(ClickFoodBtn);
        }

        public void Init(int index)
        {
            indexId = index;
            // Example: with 10 foods, slots given index 10 or 11 are hidden.
            if(indexId < foodSpace.GetFoodDatas().Count)
            {
                this.gameObject.SetActive(true);
                IllusFoodData foodData = foodSpace.GetFoodDatas()[indexId];
                foodId = foodData.foodId;
                isLock = foodData.isLock;

                Class_food data = Class_food.Data[foodId.ToString()];
                Sprite icon = PoolManager.Instance.Spawn(data.HandbookIcon, PanelViewName.HandBookPanel, typeof(Sprite)) as Sprite;
                foodIcon.sprite = icon;
                foodIcon.material = isLock ? foodSpace.singleColorMaterial : null;
                lockObj.SetActive(isLock);
                if (isLock)
                {
                    newObj.SetActive(false);
                }
                else
                {
                    newObj.SetActive(!GameDataManager.Instance.ExUserData.illus.GetFoodData(foodSpace.curChapterId)[foodId].isPlayed);
                }
                ResetSelected(foodId == foodSpace.curFoodId);
            }
            else
            {
                this.gameObject.SetActive(false);
            }
        }

        private void ClickFoodBtn()
        {
            if (isLock)
            {
                UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("msg_foodlocked"), foodIcon.transform);
                FModBridge.ClickWrong();
                return;
            }
            foodSpace.SelectFood(foodId, indexId, this);
        }

        public void ResetSelected(bool selected)
        {
            // The highlight shows only for a food that is both selected and unlocked.
            lightObj.SetActive(selected && !isLock);
            // Selection clears the new marker and writes the played flag for this food in the
            // current chapter, then lets the chapter slot recheck its own marker.
            if(selected)
            {
                newObj.SetActive(false);
                GameDataManager.Instance.ExUserData.illus.DoFoodPlayChange(foodSpace.curChapterId, foodId);
                if(foodSpace.foodChapterSlot != null)
                {
                    foodSpace.foodChapterSlot.ResetNew();
                }
            }
        }
    }
}
