/*
 * Records where 2D objects are placed in each scene, split into objects in use and objects held in
 * a bag. It also keeps a flat list of shown object names, an effect type per object, the
 * background music and the current scene name. The use and bag maps are keyed by scene, each list
 * is created on its first add, and ChangeSceneObj2D moves one object each way between them. Most
 * writers call UpdateData only when something actually changed, and InitData rebuilds the
 * shown-name list without calling it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// 场景数据...
    /// </summary>
    public class DataScene : UserDataBase
    {
        /// <summary>
        /// 场景背景音乐...
        /// </summary>
        public string bgm = "";

        /// <summary>
        /// 场景背包中的2D物件..
        /// </summary>
        public Dictionary<string, List<int>> sceneBagObjs = new Dictionary<string, List<int>>();

        /// <summary>
        /// 场景中使用中的2D物件..
        /// </summary>
        public Dictionary<string, List<int>> sceneUseObjs = new Dictionary<string, List<int>>();

        /// <summary>
        /// 场景使用了的东西...
        /// </summary>
        public List<string> objs = new List<string>();

        /// <summary>
        /// 使用的物件特效种类...
        /// </summary>
        public Dictionary<string, string> objsEffect = new Dictionary<string, string>();
        
        /// <summary>
        /// 场景name...
        /// </summary>
        public string scenename = "";

        /// <summary>
        /// Always calls UpdateData, even when the name is unchanged.
        /// </summary>
        public void SetCurrentSceneName(string name)
        {
            scenename = name;
            UpdateData();
        }

        /// <summary>
        /// 使用2D物件...
        /// </summary>
        public bool UseSceneObj2D(string scene, int objID)
        {
            //当前场景没有任何使用数据...
            if (!sceneUseObjs.ContainsKey(scene))
            {
                // A scene seen for the first time gets a new list holding just this object.
                sceneUseObjs.Add(scene, new List<int>());
                sceneUseObjs[scene].Add(objID);
                UpdateData();
                return true;
            }
            else //当前场景有一些使用数据，目前只是记录item的id...
            {
                //已经是场景内使用物件...
                if (sceneUseObjs[scene].Contains(objID))
                {
                    // An ID already in use in this scene is logged as an error and returns false
                    // without calling UpdateData.
                    Debug.LogError("场景里已经有这个物件存在了");
                    return false;
                }
                else
                {
                    sceneUseObjs[scene].Add(objID);
                    UpdateData();
                    return true;
                }
            }
        }

        /// <summary>
        /// 添加物件...
        /// </summary>
        public bool AddSceneObjToBag2D(string scene, int objName)
        {
            //已经存在数据库记录...
            if (sceneBagObjs.ContainsKey(scene))
            {
                //背包中已经存在相同物件...
                if (sceneBagObjs[scene].Contains(objName))
                {
                   // Same duplicate rule as UseSceneObj2D, applied to the bag list.
                   Debug.LogError("已经存在这个物品");
                    return false;
                }
                else
                {
                    sceneBagObjs[scene].Add(objName);
                    UpdateData();
                    return true;
                }
            }
            else
            {
                //添加新的数据记录到dictionary...
                sceneBagObjs.Add(scene, new List<int>());
                sceneBagObjs[scene].Add(objName);
                UpdateData();
                return true;
            }
        }

        /// <summary>
        /// 更换...
        /// </summary>
        public bool ChangeSceneObj2D(string scene, int usedObj, int wantUseObj)
        {
            // All four checks must pass before anything changes, and any failure logs which check
            // failed and returns false. Example: with [4] in use and [9] in the bag, swapping 4
            // for 9 leaves [9] in use and [4] in the bag.
            if (sceneUseObjs.ContainsKey(scene))
            {
                if (sceneUseObjs[scene].Contains(usedObj))
                {
                    if (sceneBagObjs.ContainsKey(scene))
                    {
                        if (sceneBagObjs[scene].Contains(wantUseObj))
                        {
                            //背包中要移除想使用的物件...
                            sceneBagObjs[scene].Remove(wantUseObj);
                            //背包中要添加原物...
                            sceneBagObjs[scene].Add(usedObj);
                            //被使用去掉...
                            sceneUseObjs[scene].Remove(usedObj);
                            //被使用中添加...
                            sceneUseObjs[scene].Add(wantUseObj);
                            UpdateData();
                            return true;
                        }
                        else
                        {
                            Debug.LogError("当前" + scene + "场景下,没有" + wantUseObj + "这个放在背包里的物件");
                        }
                    }
                    else
                    {
                        Debug.LogError("没有获得当前场景的放在背包里的物件数据");
                    }
                }
                else
                {
                    Debug.LogError("当前" + scene + "场景下,没有" + usedObj + "这个正在使用的物件");
                }
            }
            else
            {
                Debug.LogError("没有获得当前场景的已经使用物件的数据");
            }

            return false;
        }

        /// <summary>
        /// 改变物件的特效种类...
        /// </summary>
        public void ChangeObjEffectType(string _obj, string _type)
        {
            //已经存在相同的类型数据，就中断...
            if (objsEffect.ContainsKey(_obj))
            {
                // Writes only when the object has no entry or its type differs, so repeating a
                // call does not trigger UpdateData.
                if (objsEffect[_obj] == _type)
                {
                    return;
                }
            }

            objsEffect[_obj] = _type;

            UpdateData();
        }

        public void InitData(string content)
        {
            // Clears first, so empty or null content leaves no shown objects. Split keeps empty
            // parts, so "a||b" adds an empty name between a and b.
            objs.Clear();

            if (!string.IsNullOrEmpty(content))
            {
                string[] datas = content.Split('|');

                int size = datas.Length;

                for (int i = 0; i < size; i++)
                {
                    objs.Add(datas[i]);
                }
            }
        }

        /// <summary>
        /// 改变场景可显示物体...
        /// </summary>
        [IFix.Core.IDTag(0)]
        public void ChangeSceneObj(string savename, string deletename)
        {
            bool change = false;

            if (!string.IsNullOrEmpty(savename))
            {
                // Adding runs before removing, so passing the same name for both leaves it absent,
                // and change is still true if either step ran.
                if (!objs.Contains(savename))
                {
                    change = true;
                    objs.Add(savename);
                }
            }

            if (!string.IsNullOrEmpty(deletename))
            {
                if (objs.Contains(deletename))
                {
                    change = true;
                    objs.Remove(deletename);
                }
            }

            if (change)
            {
                UpdateData();
            }
        }

        /// <summary>
        /// 改变场景可显示物体...
        /// </summary>
        [IFix.Core.IDTag(1)]
        public void ChangeSceneObj(List<string> savename, List<string> deletename)
        {
            bool change = false;
            int saveCount, deleteCount;

            // Either list may be null and is then skipped. Items follow the same add-then-remove
            // order as the single-name overload.
            if (savename != null)
            {
                saveCount = savename.Count;
                for (int i = 0; i < saveCount; i++)
                {
                    if (!objs.Contains(savename[i]))
                    {
                        change = true;
                        objs.Add(savename[i]);
                    }
                }
            }

            if (deletename != null)
            {
                deleteCount = deletename.Count;
                for (int i = 0; i < deleteCount; i++)
                {
                    if (objs.Contains(deletename[i]))
                    {
                        change = true;
                        objs.Remove(deletename[i]);
                    }
                }
            }

            if (change)
            {
                UpdateData();
            }
        }

        /// <summary>
        /// 添加场景可显示物品...
        /// </summary>
        public void AddSceneObj(string scenename)
        {
            // Empty names and names already present are ignored without calling UpdateData.
            if (!string.IsNullOrEmpty(scenename))
            {
                if (!objs.Contains(scenename))
                {
                    objs.Add(scenename);
                    UpdateData();
                }
            }
        }

        /// <summary>
        /// 移除场景可显示物品...
        /// </summary>
        public void RemoveSceneObj(string scenename)
        {
            // Empty names and names not present are ignored without calling UpdateData.
            if (!string.IsNullOrEmpty(scenename))
            {
                if (objs.Contains(scenename))
                {
                    objs.Remove(scenename);
                    UpdateData();
                }
            }
        }
    }
}
