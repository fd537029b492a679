/*
 * Food page of the handbook, with foods grouped into chapters. InitData takes chapter ids from the
 * Class_handbookfood keys and selects the first chapter. SelectChapter loads that chapter's food
 * records, rebuilds the food grid and selects the first food, and SelectFood fills the name,
 * description and icon through ResetFoodInfo. The current chapter and food ids and their
 * highlighted slots are kept in fields, so repeating a selection does nothing. The scroll views
 * read the lists through GetChapterIds and GetFoodDatas.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.UI.Component;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Scripts.UI.Viewer.HandBook
{
    public class HandBook_FoodSpace : HandBook_BaseSpace
    {
        public Material singleColorMaterial;
        public Text foodName;//食材名称
        public Text foodDes;//食材描述
        public Image foodIcon;//食材图标
        public Image lockIcon;//锁定图标
        public GameObject arrowUp;
        public GameObject arrowDown;
        public Scrollbar scrollBar;//滚动条
        public AutoScrollView chapterScrollView; //章节滚动框
        public AutoScrollView foodScrollView;//食材滚动框
        public IllusFoodLvUpSlot levelUpSlot;
        public Transform levelUpGrid;
        [HideInInspector] public List<IllusFoodLvUpSlot> _lstLevelUpSlots = new List<IllusFoodLvUpSlot>();

        [HideInInspector] public int curFoodId; //当前食材Id
        [HideInInspector] public IllusFoodSlot curFoodSlot;//当前的食材格子
        [HideInInspector] public int curChapterId; //当前选中章节Id
        [HideInInspector] public FoodChapterSlot foodChapterSlot;//当前的章节格子
        /// <summary>
        /// These are set in SetLocalParam. chapterInPageNum makes the chapter arrows show once
        /// there are 4 or more chapters.
        /// </summary>
        private int chapterInPageNum;
        private int foodInPageNum;

        private List<IllusFoodData> _lstFoods = new List<IllusFoodData>();
        private List<int> _lstChapterIds = new List<int>();

        public override void SetLocalParam()
        {
            chapterInPageNum = 4;
            foodInPageNum = 5;
        }

        public override void InitData()
        {
            _lstChapterIds.Clear();
            foreach (string id in Class_handbookfood.Data.Keys)
            {
                // The config keys are strings and are parsed to ints in the dictionary's key
                // order.
                _lstChapterIds.Add(int.Parse(id));
            }
            LoadChapterSlot();
            FoodChapterSlot slot = chapterScrollView._lstViewSlot[0] as FoodChapterSlot;
            // curChapterId starts at 0, so the first chapter is only loaded here if its id is not
            // 0.
            SelectChapter(_lstChapterIds[0], slot);
        }

        /// <summary>
        /// 载入章节
        /// </summary>
        public void LoadChapterSlot()
        {
            chapterScrollView.Init(_lstChapterIds.Count, 0);
            arrowUp.SetActive(_lstChapterIds.Count >= chapterInPageNum);
            arrowDown.SetActive(_lstChapterIds.Count >= chapterInPageNum);
        }

        ///<summary>
        ///加载食材数据 
        ///</summary>
        public void LoadFoodDatas(int chapterId)
        {
            _lstFoods.Clear();
            Dictionary<int, IllusFoodData> dictDatas = TSingleBehaviour<GameDataManager>.Instance.ExUserData.illus.GetFoodData(chapterId);
            foreach (IllusFoodData data in dictDatas.Values)
            {
                _lstFoods.Add(data);
            }
        }

        /// <summary>
        /// 重置食材内容
        /// </summary>
        public void LoadFoodSlots()
        {
            foodScrollView.Clear();
            // Foods are laid out three per row and the row count rounds up, so 7 foods give
            // CeilToInt(7 / 3.0) = 3 rows.
            int line = Mathf.CeilToInt(_lstFoods.Count / 3.0f);
            foodScrollView.Init(line, 0);
            // After Init, the scrollbar stays visible only when its size is under 1, meaning the
            // content is larger than the viewport.
            scrollBar.gameObject.SetActive(scrollBar.size < 1);
        }

        /// <summary>
        /// 重置食材格子信息
        /// </summary>
        public void ResetFoodListInfo(int chapterId)
        {
            LoadFoodDatas(chapterId);
            LoadFoodSlots();
            // The first cell of the first row slot becomes the selection, which needs at least one
            // food in the chapter.
            FoodItemSlot itemSlot = foodScrollView._lstViewSlot[0] as FoodItemSlot;
            // Index 0 makes ResetFoodInfo read _lstFoods[0]. If curFoodId already equals this
            // food's id, nothing is refreshed.
            SelectFood(_lstFoods[0].foodId, 0, itemSlot._lstFoodSlots[0]);
        }

        /// <summary>
        /// 重置食材图鉴信息
        /// </summary>
        public void ResetFoodInfo(int foodId, int index)
        {
            IllusFoodData illusData = _lstFoods[index];
            Class_food data = Class_food.Data[foodId.ToString()];
            // A locked food clears its name and shows a default description. The icon keeps its
            // previous sprite, and the early return skips the unlocked branch.
            if(illusData.isLock)
            {
                lockIcon.gameObject.SetActive(true);
                foodName.text = string.Empty;
                foodDes.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("morenmiaoshu_999");
                return;
            }
            else
            {
                lockIcon.gameObject.SetActive(false);
                Sprite sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(data.HandbookIcon, PanelViewName.HandBookPanel, typeof(Sprite)) as Sprite;
                foodIcon.sprite = sprite;
                // The name and description come from the user-data record's language keys, while
                // the icon comes from the Class_food row.
                foodName.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(illusData.name);
                foodDes.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(illusData.describe);
            }
        }

        public void LoadLevelupSlot(string[] strs)
        {
        }

        public List<IllusFoodData> GetFoodDatas()
        {
            return _lstFoods;
        }

        public List<int> GetChapterIds()
        {
            return _lstChapterIds;
        }

        /// <summary>
        /// Selecting the current chapter id again returns without any work, and SelectFood below
        /// follows the same rule for foods.
        /// </summary>
        public void SelectChapter(int chapterId, FoodChapterSlot chapterSlot)
        {
            if(curChapterId != chapterId)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                curChapterId = chapterId;
                if (foodChapterSlot != null) foodChapterSlot.ResetSelected(false);
                foodChapterSlot = chapterSlot;
                foodChapterSlot.ResetSelected(true);
                ResetFoodListInfo(curChapterId);
            }
        }

        public void SelectFood(int foodId, int index, IllusFoodSlot foodSlot)
        {
            if(curFoodId != foodId)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                curFoodId = foodId;
                if (curFoodSlot != null) curFoodSlot.ResetSelected(false);
                curFoodSlot = foodSlot;
                curFoodSlot.ResetSelected(true);
                ResetFoodInfo(curFoodId, index);
            }
        }
    }
}
