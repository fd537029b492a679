/*
 * Builds lookup tables from static config tables (scene objects, shop builds, tools, materials,
 * sign-in and story rows) and answers queries against them as a plain singleton. Init runs each
 * builder, and every builder fills its table only while that table is still null, so calling Init
 * again keeps the first result. The getters read these tables and assume Init has run, since
 * before that the dictionaries are null and lookups throw. A miss returns null, or -1 for stories;
 * tools and materials also log an error when the type key itself is unknown.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using UDCore.UD.Unity;
using UnityEngine;
using UDCore.UD.Single;
using Assets.Scripts.Scene2DObjData;
using Assets.Scripts.Pay;
using Assets.Scripts.UI;
using Assets.Scripts.GameServer.Content;
using Assets.Scripts.Utils;
using Assets.Scripts.Event;

namespace Assets.Scripts.FrameWork.Managers.Pool
{
    public class PoolGameData : UDCore.UD.Single.TSingle<PoolGameData>
    {

        //场景背景
        Dictionary<string, ObjAnalysisDataScene2D> Scene2DAnalysisDic;
        /// <summary>
        /// 出现皮肤的组ID
        /// </summary>
        Dictionary<int, ObjSkinGroupData> ObjSkinGroupDic;
        /// <summary>
        /// Maps year to month to that month's sign rows, in the config table's enumeration order.
        /// </summary>
        Dictionary<int, Dictionary<int, List<Class_sign>>> checkInData = null; //签到
        List<Class_sign> sign28DataList = new List<Class_sign>(); //签到28天数据
        /// <summary>
        /// Holds the first sign row enumerated. Its year and month are the fallback month for
        /// GetMonthDatas.
        /// </summary>
        Class_sign modelData; //签到类型

        /// <summary>
        /// Tool rows grouped by their exact ToolsType string. Each list keeps enumeration order,
        /// which decides which row a level lookup finds first.
        /// </summary>
        Dictionary<string, List<Class_tools>> ToolsData;
        Dictionary<string, List<Class_material>> MaterialData;

        /// <summary>
        /// Story rows keyed by trigger type and trigger value joined with an underscore, one row
        /// per key.
        /// </summary>
        Dictionary<string, Class_story> mStoryDatas;
        #region 场景背景
        /// <summary>
        /// Keys are chapter ids as text, so chapter 3 is looked up as "3". A null or empty name
        /// returns null without touching the dictionary.
        /// </summary>
        public ObjAnalysisDataScene2D GetOADataS2D(string sceneName)
        {
            if (!string.IsNullOrEmpty(sceneName) && Scene2DAnalysisDic.ContainsKey(sceneName))
            {
                return Scene2DAnalysisDic[sceneName];
            }
            return null;
        }
        /// <summary>
        /// 组数据
        /// </summary>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public ObjSkinGroupData GetOSGData(int groupID)
        {
            // Group 0 marks objects without a skin group and is never stored as a key, so it is
            // answered with null directly.
            if (groupID != 0 && ObjSkinGroupDic.ContainsKey(groupID))
            {
                return ObjSkinGroupDic[groupID];
            }
            return null;
        }
        /// <summary>
        /// 获取28天签到数据
        /// </summary>
        /// <returns></returns>
        public List<Class_sign> Get28SignData()
        {
            // Returns the stored list itself, which holds at most the first 28 rows enumerated.
            return sign28DataList;
        }
        /// <summary>
        /// 获取当前月份对应签到数据
        /// </summary>
        /// <param name="year">年份</param>
        /// <param name="month">月份</param>
        /// <returns>数据信息</returns>
        public List<Class_sign> GetMonthDatas(int year, int month)
        {
            // Starts with the first row's month and swaps it only when both the year and the month
            // exist. Asking for month 13 therefore returns that fallback month rather than null.
            // At least one sign row must be loaded, since modelData is read first.
            List<Class_sign> tmpList = checkInData[modelData.Year][modelData.Month];
            if (checkInData.ContainsKey(year))
            {
                if (checkInData[year].ContainsKey(month))
                {
                    tmpList = checkInData[year][month];
                }
            }
            return tmpList;
        }

        /// <summary>
        /// 获取ToolsData
        /// </summary>
        /// <param name="toolsType"></param>
        /// <param name="toolsLv"></param>
        /// <returns></returns>
        public Class_tools getToolsData(string toolsType, long toolsLv)
        {
            // A tool type set in the inspector may end in spaces (KitchensCupCakeMachine says they
            // do); the table's keys don't.
            toolsType = toolsType.TrimEnd();
            // An unknown type logs and returns null. A known type without the requested level
            // returns null silently.
            if (ToolsData.ContainsKey(toolsType))
            {

                // A linear scan returns the first row whose level matches, so a duplicate level
                // hides the later rows.
                for (int i = 0; i < ToolsData[toolsType].Count; i++)
                {
                    if (ToolsData[toolsType][i].ToolsLv == toolsLv)
                    {

                        return ToolsData[toolsType][i];

                    }
                }
                return null;
            }
            else
            {
                Debug.LogError("ToolsType == " + toolsType + " ToolsData中不存在");
                return null;
            }
        }
        /// <summary>
        /// 获取MaterialData
        /// </summary>
        /// <param name="MaterialTypeLv"></param>
        /// <param name="toolsLv"></param>
        /// <returns></returns>
        public Class_material getMaterialData(string MaterialTypeLv, long toolsLv)
        {


            // Unlike getToolsData, the key isn't trimmed, so it must match the stored
            // MaterialTypeLv exactly. Rows are then matched by MaterialLv against toolsLv.
            if (MaterialData.ContainsKey(MaterialTypeLv))
            {
                for (int i = 0; i < MaterialData[MaterialTypeLv].Count; i++)
                {
                    if (MaterialData[MaterialTypeLv][i].MaterialLv == toolsLv)
                    {

                        return MaterialData[MaterialTypeLv][i];

                    }
                }
                return null;
            }
            else
            {
                Debug.LogError("MaterialTypeLv == " + MaterialTypeLv + "  MaterialData中不存在");
                return null;
            }
        }
        public int GetStoryID(EnumStoryTriggerType type, string parmsvalue)
        {
            // Builds the same key as InitStoryData, with the enum's integer value first. Trigger
            // type 3 with value "10" looks up "3_10", so the table's OccuredType must hold that
            // number as text.
            string tmpKey = ((int)type).ToString() + "_" + parmsvalue;
            Class_story storyData;
            // TryGetValue leaves storyData null on a miss, which yields -1.
            mStoryDatas.TryGetValue(tmpKey, out storyData);
            if (null != storyData)
            {
                return storyData.StoryId;
            }
            return -1;
        }
        #endregion
        public void Init()
        {
            // Each builder reads only its own config tables and writes only its own fields, so
            // their order here has no effect on the result.
            InitAnalysisDataForScene2D();
            InitToolsData();
            InitMaterialData();
            InitCheckInData();
            InitStoryData();
        }
        private void InitCheckInData()
        {
            if (null == checkInData)
            {
                // Cleared only on the first build. Later Init calls skip the whole block and keep
                // the list.
                sign28DataList.Clear();
                int tmpCount = 0;
                checkInData = new Dictionary<int, Dictionary<int, List<Class_sign>>>();
                foreach (var item in Class_sign.Data)
                {
                    if (null == modelData)
                        modelData = item.Value;
                    if (!checkInData.ContainsKey(item.Value.Year))
                    {
                        checkInData[item.Value.Year] = new Dictionary<int, List<Class_sign>>();
                    }
                    if (!checkInData[item.Value.Year].ContainsKey(item.Value.Month))
                    {
                        checkInData[item.Value.Year][item.Value.Month] = new List<Class_sign>();
                    }
                    checkInData[item.Value.Year][item.Value.Month].Add(item.Value);
                    // Takes the first 28 rows in enumeration order, whatever their year or month.
                    if (tmpCount < 28)
                    {
                        sign28DataList.Add(item.Value);
                        tmpCount++;
                    }
                }
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitAnalysisDataForScene2D()
        {
            // The skin group table and the chapter table each have their own null guard, so one
            // can be built without rebuilding the other.
            if (ObjSkinGroupDic == null)
            {
                ObjSkinGroupDic = new Dictionary<int, ObjSkinGroupData>();
                foreach (var element in Class_scene_objs_1.Data)
                {
                    if (element.Value.SkinGroup != 0)
                    {
                        // Replaced by the stored group when the id is already known, and only a
                        // new group is added. Either way the object's ObjID is appended, which
                        // gathers every object sharing a SkinGroup value.
                        ObjSkinGroupData tmpGroupData = new ObjSkinGroupData();
                        if (ObjSkinGroupDic.ContainsKey(element.Value.SkinGroup))
                        {
                            tmpGroupData = ObjSkinGroupDic[element.Value.SkinGroup];
                        }
                        else
                        {
                            ObjSkinGroupDic.Add(element.Value.SkinGroup, tmpGroupData);
                        }
                        tmpGroupData.groups.Add(element.Value.ObjID);
                    }
                }
            }

            if (Scene2DAnalysisDic == null)
            {
                Scene2DAnalysisDic = new Dictionary<string, ObjAnalysisDataScene2D>();
                foreach (var tempClassScene in Class_scene_objs_1.Data)
                {
                    // Every row of any ObjType creates its chapter entry. Rows with an ObjType
                    // outside 0 to 2 add nothing else to it.
                    string tmpSceneName = tempClassScene.Value.ChapterId.ToString();
                    ObjAnalysisDataScene2D tempObjA2D = new ObjAnalysisDataScene2D();
                    if (Scene2DAnalysisDic.ContainsKey(tmpSceneName))
                    {
                        tempObjA2D = Scene2DAnalysisDic[tmpSceneName];
                    }
                    else
                    {
                        Scene2DAnalysisDic.Add(tmpSceneName, tempObjA2D);
                    }
                    if (tempClassScene.Value.ObjType == 0)
                    {
                        Scene2DObjDataNormal tmpOAD = new Scene2DObjDataNormal();
                        tmpOAD.id = tempClassScene.Value.ObjID;
                        tmpOAD.objID = tempClassScene.Value.SceneObjID;
                        tmpOAD.icon = tempClassScene.Value.Icon;
                        tmpOAD.objDescribe = tempClassScene.Value.TypeDesign;
                        tmpOAD.sceneName = tmpSceneName;
                        tmpOAD.shopLev = tempClassScene.Value.ShopLevel;
                        tmpOAD.objName = tempClassScene.Value.SceneObjName;
                        tmpOAD.exp = tempClassScene.Value.Exp;
                        // Shop level 0 puts the object at every level: the same instance is added
                        // to the lists for levels 1, 2 and 3.
                        if (tmpOAD.shopLev != 0)
                        {
                            if (!tempObjA2D.normalObjs.ContainsKey(tmpOAD.shopLev))
                            {
                                tempObjA2D.normalObjs.Add(tmpOAD.shopLev, new List<Scene2DObjDataNormal>());
                            }
                            tempObjA2D.normalObjs[tmpOAD.shopLev].Add(tmpOAD);
                        }
                        else
                        {
                            for (int i = 1; i < 4; i++)
                            {
                                if (!tempObjA2D.normalObjs.ContainsKey(i))
                                {
                                    tempObjA2D.normalObjs.Add(i, new List<Scene2DObjDataNormal>());
                                }
                                tempObjA2D.normalObjs[i].Add(tmpOAD);
                            }
                        }
                    }
                    else if (tempClassScene.Value.ObjType == 1)
                    {
                        Scene2DObjDataBuild tmpOAD = new Scene2DObjDataBuild();
                        tmpOAD.id = tempClassScene.Value.ObjID;
                        tmpOAD.objID = tempClassScene.Value.SceneObjID;
                        tmpOAD.icon = tempClassScene.Value.Icon;
                        tmpOAD.objDescribe = tempClassScene.Value.TypeDesign;
                        tmpOAD.sceneName = tmpSceneName;
                        tmpOAD.shopLev = tempClassScene.Value.ShopLevel;
                        tmpOAD.exp = tempClassScene.Value.Exp;
                        tmpOAD.objName = tempClassScene.Value.SceneObjName;
                        // BuildCost holds the pay type and the amount joined by an underscore, so
                        // "2_500" gives payType 2 and payNum 500. Without an underscore, or with
                        // non-numeric parts, the parse throws.
                        string[] tempStr = tempClassScene.Value.BuildCost.Split('_');
                        tmpOAD.payType = int.Parse(tempStr[0]);
                        tmpOAD.payNum = int.Parse(tempStr[1]);
                        if (!tempObjA2D.buildObjs.ContainsKey(tmpOAD.shopLev))
                        {
                            tempObjA2D.buildObjs.Add(tmpOAD.shopLev, new List<Scene2DObjDataBuild>());
                        }
                        tempObjA2D.buildObjs[tmpOAD.shopLev].Add(tmpOAD);
                    }
                    else if (tempClassScene.Value.ObjType == 2)
                    {
                        Scene2DObjDataOutPut tmpOAD = new Scene2DObjDataOutPut();
                        tmpOAD.id = tempClassScene.Value.ObjID;
                        tmpOAD.objID = tempClassScene.Value.SceneObjID;
                        tmpOAD.icon = tempClassScene.Value.Icon;
                        tmpOAD.objDescribe = tempClassScene.Value.TypeDesign;
                        tmpOAD.sceneName = tmpSceneName;
                        tmpOAD.shopLev = tempClassScene.Value.ShopLevel;
                        // Each chapter holds one output object, so a later ObjType 2 row in the
                        // same chapter replaces the earlier one.
                        tempObjA2D.outputObj = tmpOAD;
                    }
                }
                // Shop build rows attach to their chapter by shop level. A chapter that has only
                // shop build rows gets an otherwise empty entry. Two rows with the same level in
                // one chapter make Dictionary.Add throw.
                foreach (var temp in Class_shopbuild.Data)
                {
                    if (Scene2DAnalysisDic.ContainsKey(temp.Value.ChapterId))
                    {
                        Scene2DAnalysisDic[temp.Value.ChapterId].dicShopBuild.Add(temp.Value.Shoplevel, temp.Value);
                    }
                    else
                    {
                        Scene2DAnalysisDic.Add(temp.Value.ChapterId, new ObjAnalysisDataScene2D());
                        Scene2DAnalysisDic[temp.Value.ChapterId].dicShopBuild.Add(temp.Value.Shoplevel, temp.Value);
                    }
                }
            }
        }

        /// <summary>
        /// 初始化工具数据
        /// </summary>
        private void InitToolsData()
        {
            if (ToolsData == null)
            {

                ToolsData = new Dictionary<string, List<Class_tools>>();

                foreach (var tempClass in Class_tools.Data)
                {
                    // Rows are appended in enumeration order, so for a given type and level the
                    // first row wins in getToolsData.
                    if (!ToolsData.ContainsKey(tempClass.Value.ToolsType))
                    {
                        List<Class_tools> tmpClassTools = new List<Class_tools>();
                        tmpClassTools.Add(tempClass.Value);
                        ToolsData.Add(tempClass.Value.ToolsType, tmpClassTools);

                    }
                    else
                    {
                        ToolsData[tempClass.Value.ToolsType].Add(tempClass.Value);
                    }
                }

            }
        }
        /// <summary>
        /// 初始化材料数据
        /// </summary>
        private void InitMaterialData()
        {
            if (MaterialData == null)
            {
                MaterialData = new Dictionary<string, List<Class_material>>();

                foreach (var tempClass in Class_material.Data)
                {

                    // Uses the same grouping as InitToolsData, keyed by MaterialTypeLv.
                    if (!MaterialData.ContainsKey(tempClass.Value.MaterialTypeLv))
                    {
                        List<Class_material> tmpClassMaterial = new List<Class_material>();
                        tmpClassMaterial.Add(tempClass.Value);
                        MaterialData.Add(tempClass.Value.MaterialTypeLv, tmpClassMaterial);

                    }
                    else
                    {
                        MaterialData[tempClass.Value.MaterialTypeLv].Add(tempClass.Value);
                    }
                }

            }
        }

        private void InitStoryData()
        {
            if (null == mStoryDatas)
            {
                mStoryDatas = new Dictionary<string, Class_story>();
                var curDatas = Class_story.Data.GetEnumerator();
                while (curDatas.MoveNext())
                {
                    string tmpKey = curDatas.Current.Value.OccuredType + "_" + curDatas.Current.Value.TypeValue;
                    // On a duplicate key the first row is kept and the later StoryId is only
                    // logged, so GetStoryID can never return that later story.
                    if (mStoryDatas.ContainsKey(tmpKey))
                    {
                        UnityEngine.Debug.LogError("不能存在相同触发类型和条件的剧情，StoryID = " + curDatas.Current.Value.StoryId);
                    }
                    else
                    {
                        mStoryDatas.Add(tmpKey, curDatas.Current.Value);
                    }
                }
                // The enumerator is disposed by hand because the loop uses while rather than
                // foreach.
                curDatas.Dispose();
            }
        }

    }

    /// <summary>
    /// Holds two sprite material names as static fields; the struct has no instance data.
    /// </summary>
    public struct SpriteRenderMaterialNames
    {
        public static string Default = "Mat-Extra-Sprites-Default";
        public static string Fade = "Mat-Extra-Sprites-Fade";

    }

}
