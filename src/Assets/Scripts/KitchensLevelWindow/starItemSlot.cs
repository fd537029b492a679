/*
 * Shows the rewards of one task slot in the level window. Init looks up the task id at
 * parentUI._lstTaskIds[Id] and parses that task's Drop1 string into reward entries. The first
 * entry whose id is not 2 goes on itemIcon. The first entry with id 2 becomes one copy of
 * diamondIcon under diamondGrid per unit of its count. Calling Init again destroys the copies from
 * the previous call. Tapping the slot shows the parsed reward list as a tip unless the parent is
 * fading.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Component;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UDCore.UD.Unity;

namespace Assets.Scripts.KitchensLevelWindow
{
    public class starItemSlot : MonoBehaviour
    {
        [HideInInspector]
        public int slotId;
        public Image itemIcon;
        public Transform diamondGrid;
        public Image diamondIcon;
        public Button btn;

        [HideInInspector]
        public KitchensWindowPanel parentUI;

        List<RewardItemInfo> _lsRewardItems = new List<RewardItemInfo>();
        List<Transform> _lsDiamondTrans = new List<Transform>();

        void Awake()
        {
            btn.onClick.AddListener(OnClickBtn);
        }

        void OnDestroy()
        {
            btn.onClick.RemoveListener(OnClickBtn);
        }

        /// <summary>
        /// With showItem false the slot is only hidden, but the reward list and copies are still
        /// cleared first, so any later tap shows an empty list.
        /// </summary>
        public void Init(int Id, bool showItem)
        {
            _lsRewardItems.Clear();
            // Diamond copies made by an earlier Init are destroyed before the list is
            // cleared.
            foreach (var oldTrans in _lsDiamondTrans)
                Destroy(oldTrans.gameObject);
            _lsDiamondTrans.Clear();

            slotId = Id;

            if (showItem)
            {
                gameObject.SetActive(showItem);

                Dictionary<string, Class_task> taskDic = Class_task.Data;

                int id;
                string[] dropStrs;

                id = parentUI._lstTaskIds[slotId];
                // Drop1 holds entries split by '|', each written as id_count, and entries with
                // fewer than two parts are skipped. E.g. "7_3|2_2" gives reward 7 x3 and reward 2
                // x2, so itemIcon shows item 7 and two copies are made.
                dropStrs = taskDic[id.ToString()].Drop1.Split('|');
                for (var i = 0; i < dropStrs.Length; i++)
                {
                    string[] item = dropStrs[i].Split('_');
                    if (item.Length >= 2)
                    {
                        RewardItemInfo info = new RewardItemInfo();
                        info.id = int.Parse(item[0]);
                        info.count = int.Parse(item[1]);
                        _lsRewardItems.Add(info);
                    }
                }

                bool bFindObject = false;
                foreach (var item in _lsRewardItems)
                {
                    if (item.id != 2)
                    {
                        Sprite tempSprite = TSingleBehaviour<PoolManager>.Instance.Spawn(Class_item.Data[item.id.ToString()].Icon, PanelViewName.LevelWindowView, typeof(Sprite)) as Sprite;
                        itemIcon.sprite = tempSprite;
                        bFindObject = true;
                        break;
                    }
                }
                // If every entry has id 2, or none were parsed, itemIcon is hidden.
                itemIcon.gameObject.SetActive(bFindObject);

                bFindObject = false;
                // The template is activated before cloning so the copies start active. It is
                // hidden again below so only the copies appear in the grid.
                diamondIcon.gameObject.SetActive(true);
                foreach (var item in _lsRewardItems)
                {
                    if (item.id == 2)
                    {
                        Sprite tempSprite = TSingleBehaviour<PoolManager>.Instance.Spawn(Class_item.Data[item.id.ToString()].Icon, PanelViewName.LevelWindowView, typeof(Sprite)) as Sprite;
                        diamondIcon.sprite = tempSprite;

                        bFindObject = true;
                        // Only the first id-2 entry is used, and its count sets how many copies
                        // are made. A count of zero leaves the grid shown but empty.
                        for (int i = 0; i < item.count; i++)
                        {
                            Transform tempTrans = GameObject.Instantiate(diamondIcon.gameObject).transform;
                            tempTrans.SetParent(diamondGrid);
                            tempTrans.localScale = Vector3.one;
                            _lsDiamondTrans.Add(tempTrans);
                        }
                        break;
                    }
                }
                diamondIcon.gameObject.SetActive(false);
                diamondGrid.gameObject.SetActive(bFindObject);
            }
            else
            {
                gameObject.SetActive(showItem);
            }
        }

        public void OnClickBtn()
        {
            if (parentUI.isFade)
                return;

            string infoStr = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("sevenday_claim");
            UIManager.Instance.ShowTips(false, infoStr, _lsRewardItems, transform, true);
        }
    }
}
