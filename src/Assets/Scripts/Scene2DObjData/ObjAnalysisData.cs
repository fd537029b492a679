/*
 * Holds 2D scene object data in int-keyed dictionaries and builds a group lookup from the
 * replaceable objects. InitGropDic files every entry of every list in buildObjs under its group
 * and groupIndex in groupObjsDic. buildObjs must be filled before that call, and since
 * groupObjsDic is never cleared, a second call reports every entry as a duplicate.
 */
using System.Collections.Generic;
using Assets.Scripts.Scene2DObjData;
using DG.Tweening;
using UnityEngine;

namespace Assets.Scripts.Scene2DObjData
{
    public class ObjAnalysisDataScene2D
    {
        // 其他地方用到的类
        public Scene2DObjDataOutPut outputObj;

        // 普通物体
        public Dictionary<int, List<Scene2DObjDataNormal>> normalObjs = new Dictionary<int, List<Scene2DObjDataNormal>>();

        // 可替换物件
        public Dictionary<int, List<Scene2DObjDataBuild>> buildObjs = new Dictionary<int, List<Scene2DObjDataBuild>>();

        // 占位物件 3211-3214 不分层
        public Dictionary<int, Class_shopbuild> dicShopBuild = new Dictionary<int, Class_shopbuild>();

        // 物件分组类（所有存储）(组，组顺序，物件数据)
        public Dictionary<int, Dictionary<int, Scene2DObjDataBuild>> groupObjsDic = new Dictionary<int, Dictionary<int, Scene2DObjDataBuild>>();

        /// <summary>
        /// Example: entries with (group 5, groupIndex 0) and (5, 1) become groupObjsDic[5][0] and
        /// groupObjsDic[5][1].
        /// </summary>
        public void InitGropDic()
        {
            foreach (var item in buildObjs)
            {
                foreach (var itemB in item.Value)
                {
                    // 如果不存在这个组，就创建字典
                    if (!groupObjsDic.ContainsKey(itemB.group))
                    {
                        // A new group's inner dictionary starts out holding this entry.
                        var dic = new Dictionary<int, Scene2DObjDataBuild>();
                        dic.Add(itemB.groupIndex, itemB);
                        groupObjsDic.Add(itemB.group, dic);
                    }
                    // 如果存在组，但是不存在组顺序
                    else if (!groupObjsDic[itemB.group].ContainsKey(itemB.groupIndex))
                    {
                        groupObjsDic[itemB.group].Add(itemB.groupIndex, itemB);
                    }
                    // 如果组和组顺序都存在
                    else
                    {
                        // On a repeated group and groupIndex, the first entry stays, this one is
                        // skipped, and its id is logged.
                        Debug.LogError("表内容在：" + itemB.id + "里组里的顺序有重复。");
                    }
                }
            }
        }
    }

    // 皮肤对应的组有哪些
    public class ObjSkinGroupData
    {
        public List<int> groups = new List<int>();
    }
}
