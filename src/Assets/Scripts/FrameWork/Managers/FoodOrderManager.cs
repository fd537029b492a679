using System;
using System.Collections.Generic;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers
{
    /// <summary>
    /// Builds customers' orders. A Class_guestrequirement row lists order sets in Requirement, ';'
    /// between sets and '|' between the foods of a set; "-1000" in a set means any food. InitFoodList
    /// gathers every set and every food of a level from its need_id.
    /// GetFoods gives an order as the table writes it, "-1000" included; GetAllFoods gives the same
    /// order, slot for slot, with each "-1000" replaced by a real food of the level, which is what the
    /// customer pays for.
    /// </summary>
    public class FoodOrderManager : TSingle<FoodOrderManager>
    {
        /// <summary>
        /// The any-food marker of the order slots.
        /// </summary>
        public const string AnyFood = "-1000";

        private string mLevelId;

        /// <summary>
        /// Every order set of the level, for levels whose orders are drawn from the whole menu.
        /// </summary>
        private List<string[]> mOrders = new List<string[]>();

        /// <summary>
        /// Every food the level's orders name, what an any-food slot is filled with.
        /// </summary>
        private List<string> mFoods = new List<string>();

        /// <summary>
        /// The order GetFoods() drew last; GetAllFoods() fills in that one.
        /// </summary>
        private string[] mLastOrder;

        public string LevelId
        {
            get { return mLevelId; }
        }

        public void InitFoodList(string levelId)
        {
            mLevelId = levelId;
            mOrders.Clear();
            mFoods.Clear();
            mLastOrder = null;
            if (Class_task.Data == null || !Class_task.Data.ContainsKey(levelId))
            {
                Debug.LogError("FoodOrderManager: 关卡数据不存在 " + levelId);
                return;
            }
            string[] wareHouses = (Class_task.Data[levelId].need_id ?? string.Empty).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < wareHouses.Length; i++)
            {
                string[][] options = GetOptions(wareHouses[i]);
                for (int j = 0; j < options.Length; j++)
                {
                    mOrders.Add(options[j]);
                    for (int k = 0; k < options[j].Length; k++)
                    {
                        string food = options[j][k];
                        if (food != AnyFood && !mFoods.Contains(food) && Class_food.Data != null && Class_food.Data.ContainsKey(food))
                        {
                            mFoods.Add(food);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An order drawn at random from all the order sets of the level.
        /// </summary>
        public string[] GetFoods()
        {
            if (mOrders.Count > 0)
            {
                mLastOrder = (string[])mOrders[UnityEngine.Random.Range(0, mOrders.Count)].Clone();
            }
            else
            {
                Debug.LogError("FoodOrderManager: 关卡没有可用的订单 " + mLevelId);
                mLastOrder = new string[0];
            }
            return (string[])mLastOrder.Clone();
        }

        /// <summary>
        /// The order GetFoods() drew last, with its any-food slots filled in.
        /// </summary>
        public string[] GetAllFoods()
        {
            if (mLastOrder == null)
            {
                GetFoods();
            }
            return FillAnyFood(mLastOrder);
        }

        /// <summary>
        /// Order set number option of the row wareHouse; an option out of range takes the first set,
        /// an unknown row gives an empty order.
        /// </summary>
        public string[] GetFoods(string wareHouse, int option)
        {
            string[][] options = GetOptions(wareHouse);
            if (options.Length == 0)
            {
                Debug.LogError("guestrequirement中找不到订单：" + wareHouse);
                return new string[0];
            }
            if (option < 0 || option >= options.Length)
            {
                option = 0;
            }
            return (string[])options[option].Clone();
        }

        public string[] GetAllFoods(string wareHouse, int option)
        {
            return FillAnyFood(GetFoods(wareHouse, option));
        }

        private string[] FillAnyFood(string[] order)
        {
            string[] foods = (string[])order.Clone();
            for (int i = 0; i < foods.Length; i++)
            {
                if (foods[i] == AnyFood)
                {
                    foods[i] = RandomFood();
                }
            }
            return foods;
        }

        /// <summary>
        /// A food of the level; before InitFoodList, or for a level that names none, any food of the
        /// table.
        /// </summary>
        private string RandomFood()
        {
            if (mFoods.Count > 0)
            {
                return mFoods[UnityEngine.Random.Range(0, mFoods.Count)];
            }
            if (Class_food.Data != null)
            {
                foreach (string id in Class_food.Data.Keys)
                {
                    return id;
                }
            }
            return AnyFood;
        }

        private static string[][] GetOptions(string wareHouse)
        {
            if (string.IsNullOrEmpty(wareHouse) || Class_guestrequirement.Data == null)
            {
                return new string[0][];
            }
            wareHouse = wareHouse.Trim();
            Class_guestrequirement row;
            if (!Class_guestrequirement.Data.TryGetValue(wareHouse, out row) || string.IsNullOrEmpty(row.Requirement))
            {
                return new string[0][];
            }
            string[] sets = row.Requirement.Split(';');
            string[][] options = new string[sets.Length][];
            for (int i = 0; i < sets.Length; i++)
            {
                string[] foods = sets[i].Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                for (int j = 0; j < foods.Length; j++)
                {
                    foods[j] = foods[j].Trim();
                }
                options[i] = foods;
            }
            return options;
        }
    }
}
