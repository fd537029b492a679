/*
 * Keeps one persistent UI root that owns a canvas transform for each UI layer, opens panels by
 * name through a pool, and routes the game's common dialogs to it. Requests from ShowUI go into a
 * locked, name-keyed map. Update drains that map one entry per frame, and only while mIsShowing is
 * false. ShowUIAsync raises that flag while a panel is being fetched and clears it once the panel
 * is reused, attached or failed. ShowUILineUp hands its requests to a UILineUpHandle component
 * instead. Opened panels are recorded in a UISort, and removing one through DelUI or DelAllUI
 * re-checks the new topmost panel to restore the main, activity or shop view.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Assets.Scripts.UI.Enum;
using Assets.Scripts.UI.Viewer.Tips;
using Assets.Scripts.Component;
using UDCore.UD.Unity;
using Assets.Scripts.UI.Viewer.Upgradge;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UI.Viewer.MainInter;
using Assets.Scripts.UI.Viewer.OperationEntry;
using Assets.Scripts.UI.Data;
using Assets.Scripts.UI.VO;

namespace Assets.Scripts.UI
{
    /// <summary>
    /// 2D UI管理
    /// </summary>
    public partial class UIManager : MonoBehaviour
    {
        /// <summary>
        /// UI层级集合
        /// </summary>
        public Dictionary<EnumUILayer, Transform> mCanvasRoot = new Dictionary<EnumUILayer, Transform>();

        /// <summary>
        /// 界面排队处理
        /// </summary>
        private UILineUpHandle _mUILineUpHandle;

        /// <summary>
        /// 界面排队处理
        /// </summary>
        public UILineUpHandle mUILineUpHandle
        {
            get
            {
                // Created lazily: the first read adds a UILineUpHandle component to this
                // GameObject, and later reads return that same instance.
                if (_mUILineUpHandle == null)
                {
                    _mUILineUpHandle = gameObject.AddComponent<UILineUpHandle>();
                }
                return _mUILineUpHandle;
            }
        }

        /// <summary>
        /// 设置 UI 摄像机可用性
        /// </summary>
        /// <param name="value"></param>
        public void SetCameraStatus(bool value)
        {
            // Only toggles the camera component found in Awake; registered panels and pending
            // requests keep their state.
            mCamera.enabled = value;
        }

        /// <summary>
        /// 获取 UI 摄像机对象
        /// </summary>
        /// <returns></returns>
        public Camera GetUICamera()
        {
            return mCamera;
        }

        void Awake()
        {
            // The static instance is assigned before anything else. DontDestroyOnLoad keeps this
            // root, its camera and every layer canvas alive across scene loads. InitCanvas must
            // run here, before any ShowUI or Show call indexes mCanvasRoot.
            mInstance = this;
            DontDestroyOnLoad(gameObject);
            mCamera = transform.Find("Camera").GetComponent<Camera>();
            InitCanvas();
        }

        /// <summary>
        /// 必须先建立层级UI
        /// </summary>
        void InitCanvas()
        {
            // Walks every EnumUILayer value and expects a child named Canvas_ plus the enum name;
            // for example, the Base layer is looked up as Canvas_Base. A missing child is logged
            // and left out of mCanvasRoot rather than stopping the loop.
            Array names = System.Enum.GetValues(typeof(EnumUILayer));

            for (int i = 0, size = names.Length; i < size; i++)
            {
                int enumvalue = (int)names.GetValue(i);
                string name = "Canvas_" + System.Enum.GetName(typeof(EnumUILayer), enumvalue);
                Transform layerTrans = transform.Find(name);
                if (layerTrans != null)
                {
                    mCanvasRoot.Add((EnumUILayer)enumvalue, layerTrans);
                }
                else
                {
                    Debug.LogError(name + ":UI层级分布初始化失败，设定层级与实际预设不符！");
                }
            }
        }

        /// <summary>
        /// 获取指定界面
        /// </summary>
        /// <param name="uiName"></param>
        /// <returns></returns>
        public UIBase GetUI(string uiName)
        {
            return mUICtrl.GetUIByName(uiName);
        }

        public SplashLoading GetLoginObj()
        {
            // Looks only directly under the Base canvas for a child named login. Returns null when
            // that child is absent, and also when it exists but has no SplashLoading.
            Transform transform = mCanvasRoot[EnumUILayer.Base].Find("login");
            if (transform != null)
            {
                return transform.gameObject.GetComponent<SplashLoading>();
            }

            return null;

        }

        public GameLoading GetloadingObj()
        {
            // Same lookup as GetLoginObj, but for a gameloading child of the Loading canvas.
            Transform transform = mCanvasRoot[EnumUILayer.Loading].Find("gameloading");
            if (transform != null)
            {
                return transform.gameObject.GetComponent<GameLoading>();
            }

            return null;

        }

        public GameObject ShowEffect(string effectName, string groupName, EnumUILayer layer)
        {
            //调用接口
            GameObject obj = TSingleBehaviour<PoolManager>.Instance.Spawn(effectName, groupName) as GameObject;
            // Show ignores a null spawn result, so a null is passed straight back to the caller.
            Show(obj, layer);
            return obj;
        }

        public void Show(GameObject obj, EnumUILayer layer)
        {
            if (obj != null)
            {
                // Passing false keeps the object's local position, rotation and scale instead of
                // its world placement, so the prefab's own layout carries over into the canvas.
                obj.transform.SetParent(mCanvasRoot[layer], false);
            }
        }

        /// <summary>
        /// UI管理界面
        /// </summary>
        /// <param name="uiName">UI名称</param>
        /// <param name="OpenCallBack">界面加载结束回调</param>
        /// <param name="loadAsyn">是否异步加载</param>
        /// <param name="layerId">层级ID ，为-1时层级不发生改变</param>
        public void ShowUI(string uiName, Action<UIOpenResult> OpenCallBack = null, bool loadAsyn = true, int layerId = -1)
        {
            // Requests are keyed by UI name, so a second ShowUI for a name still waiting in the
            // map is dropped together with its callback. The lock guards the map that Update and
            // Clear also use.
            lock (mOprationList)
            {
                if (!mOprationList.ContainsKey(uiName))
                {
                    mOprationList.Add(uiName,new UIShowQueue(uiName, OpenCallBack, loadAsyn, layerId));
                }
            }
            // Every open request, whether queued or lined up, first removes the tips and
            // rolling-text panels.
            DelTipBoxUI();
        }

        /// <summary>
        /// 综合了排队的次序管理
        /// </summary>
        /// <param name="uiName"></param>
        /// <param name="OpenCallBack"></param>
        public void ShowUILineUp(string uiName, Action<UIOpenResult> OpenCallBack = null)
        {
            // Bypasses mOprationList entirely; the order of these requests is left to
            // UILineUpHandle.
            mUILineUpHandle.EnterLineUp(uiName, OpenCallBack);
            DelTipBoxUI();
        }

        /// <summary>
        /// Reuses an already registered panel or spawns a new one, then reports the outcome through
        /// ui_callback as ReSuccess, Success or Fail.
        /// </summary>
        internal void ShowUIAsync(string uiName, Action<UIOpenResult> ui_callback, bool loadAsyn, int layerId = -1)
        {
            // The flag is raised here as well as in Update, so Update starts no other request
            // until this one reaches one of the points below that clear it.
            mIsShowing = true;
            UIBase go = mUICtrl.GetUIByName(uiName);
            // An already registered panel is reused. Moving it to the last sibling draws it above
            // its siblings in the same canvas, and the callback gets ReSuccess instead of Success.
            if (go != null)
            {
                go.uiName = uiName;
                go.transform.SetAsLastSibling();
                if (ui_callback != null)
                {
                    ui_callback(new UIOpenResult(EnumOpenResult.ReSuccess, go));       
                } 
                mIsShowing = false;
                return;
            }

            Action<UnityEngine.Object> Action = (obj) =>
            { 
                GameObject item = obj as GameObject;
        
                if (item != null)
                {
                    //添加记录
                    go = item.GetComponent<UIBase>();

                    // A prefab without its own UIBase gets a LuaFramework.Lua_UIBase whose layer
                    // is set from layerId. Only on this path does layerId affect placement;
                    // otherwise the panel's own Layer picks the parent canvas.
                    if (go == null)
                    {
                        item.AddComponent<LuaFramework.Lua_UIBase>().SetLayer((EnumUILayer)layerId);
                        go = item.GetComponent<UIBase>();
                    }

                    go.uiName = uiName;
                    //将对象管理在UI界面之下
                    item.transform.SetParent(mCanvasRoot[go.Layer], false);

                    // Only DungeonMapPanel is registered with the extra true argument to
                    // UpdateObj.
                    if (uiName.Equals(PanelViewName.DungeonMapPanel))
                    {
                        mUICtrl.UpdateObj(uiName, go, true);
                    }
                    else
                    {
                        mUICtrl.UpdateObj(uiName, go);
                    }

                    ////重置对象名称
                    item.name = uiName;
                    if (ui_callback != null)
                    {
                        ui_callback(new UIOpenResult(EnumOpenResult.Success, go));
                    }

                }
                else
                {
                    // On failure the callback receives Fail with a null view, and the finally
                    // clears mIsShowing even if the callback throws.
                    if (ui_callback != null)
                    {
                        try
                        {
                            ui_callback(new UIOpenResult(EnumOpenResult.Fail, null));
                        }
                        finally
                        {
                            mIsShowing = false;
                        }
                    }
                }
                mIsShowing = false;

            };
               
            // The UI name serves as both the asset name and the pool group. With loadAsyn false,
            // Spawn returns at once and the same handler runs before ShowUIAsync returns, so the
            // callback fires synchronously.
            if (loadAsyn)
            {
                UDCore.UD.Unity.TSingleBehaviour<PoolManager>.Instance.SpawnAsync(uiName, uiName, typeof(GameObject), true, Action);
            }
            else
            {
                UnityEngine.Object item = UDCore.UD.Unity.TSingleBehaviour<PoolManager>.Instance.Spawn(uiName, uiName, typeof(GameObject), true);

                Action(item);
            }
        }

        void Update()
        {
            // Starts at most one queued request per frame. Which entry FirstOrDefault picks
            // depends on the dictionary's enumeration order. The entry is removed before Done
            // runs, so the same name can be requested again from inside Done.
            if (!mIsShowing)
            {
                lock (mOprationList)
                {
                    if (mOprationList.Count > 0)
                    {
                        mIsShowing = true;
                        var item = mOprationList.FirstOrDefault();
                        mOprationList.Remove(item.Key);
                        item.Value.Done();  
                    }
                }
            }
        }

        #region Tips
        /// <summary>
        /// 移除Tips
        /// </summary>
        public void DelTipBoxUI()
        {
            // Both removals go through DelUI, so each successful removal re-runs
            // CheckMainMenuState.
            DelUI(PanelViewName.TipsPanel);
            DelUI(PanelViewName.RollWordPanel);
        }
        #endregion

        #region UI窗口管理
        /// <summary>
        /// 移除指定的UI界面
        /// </summary>
        public void DelUI(string uiName)
        {
            // CheckMainMenuState runs only when UISort reports that something was removed.
            if (mUICtrl.DelUI(uiName))
            {
                CheckMainMenuState();
            }
        }

        /// <summary>
        /// 移除指定的UI界面,但不进行CheckMainMenuState()检测
        /// </summary>
        public void DelUIDontCheck(string uiName)
        {
            // The result of the removal is ignored, so the panel underneath is neither reactivated
            // nor faded in.
            mUICtrl.DelUI(uiName);
        }

        /// <summary>
        /// 暂时隐藏所有UI界面
        /// </summary>
        public void HideAllUI()
        {
            mUICtrl.HideAllUI();
        }

        /// <summary>
        /// 暂时隐藏除指定以外的所有UI界面
        /// </summary>
        public void HideAllUIExcept(params string[] uinames)
        {
            mUICtrl.HideAllUIExcept(uinames);
        }

        /// <summary>
        /// 移除所有的UI界面
        /// </summary>
        public void DelAllUI()
        {
            if (mUICtrl.DelAllUI())
            {
                CheckMainMenuState();
            }
        }

        /// <summary>
        /// 移除除指定以外的所有的UI界面
        /// </summary>
        public void DelAllUIExcept(params string[] uinames)
        {
            // Unlike DelAllUI, this does not re-check the main menu state afterwards.
            mUICtrl.DelAllUIExcept(uinames);
        }
        #endregion

        #region 升级面板
        /// <summary>
        /// 新版升级面板
        /// </summary>
        /// <param name="themeId"></param>
        /// <param name="tableId"></param>
        public void ShowUpgradgePanel(int themeId, int tableId, Action callBack = null, bool isLineUpPanel = false)
        {
            UpgradgePanel panel = GetUI(PanelViewName.Upgradgepanel) as UpgradgePanel;
            // When the panel is already open, it is re-initialised in place and callBack is not
            // invoked; only a newly opened panel runs callBack after Init.
            if (panel != null)
            {
                panel.Init(themeId, tableId);
            }
            else
            {
                // isLineUpPanel chooses between the per-frame queue and the line-up handle.
                if (!isLineUpPanel)
                {
                    ShowUI(PanelViewName.Upgradgepanel, (result) =>
                    {
                        ((UpgradgePanel)result.BaseView).Init(themeId, tableId);
                        if (callBack != null)
                            callBack();
                    });
                }
                else
                {
                    ShowUILineUp(PanelViewName.Upgradgepanel, (result) =>
                    {
                        ((UpgradgePanel)result.BaseView).Init(themeId, tableId);
                        if (callBack != null)
                            callBack();
                    });
                }
            }
        }

        #endregion

        #region 右下角滚动的话
        public void ShowRollWord(string str, Transform trans = null)
        {
            // An open roll-word panel just receives the new text; otherwise the text is applied
            // once the panel opens.
            UIBase item = GetUI(PanelViewName.RollWordPanel);
            if (item != null)
            {
                ((rollWordPanel)item).ShowText(trans, str);
            }
            else
            {
                ShowUI(PanelViewName.RollWordPanel, (result) =>
                {
                    ((rollWordPanel)result.BaseView).ShowText(trans, str);
                });
            }
            // Called on every invocation, whether the panel was reused or requested.
            Assets.Scripts.FrameWork.Managers.FModBridge.ClickWrong();
        }
        #endregion

        #region 右上角勋章图鉴光效

        /// <summary>
        /// 勋章封印
        /// </summary>
        public void ShowRollMedal(int medalId)
        {

            // Goes through the line-up handle, so the medal is shown only when the handle opens
            // the panel and the callback runs.
            ShowUILineUp(PanelViewName.RollMedalPanel, (result) =>
            {
                ((RollMedalPanel)result.BaseView).ShowMedal(medalId);
            });
        }
        #endregion

        #region Tip界面

        /// <summary>
        /// 展示Tips界面
        /// </summary>
        /// <param name="isUp"></param>
        /// <param name="message"></param>
        /// <param name="_lstItems"></param>
        /// <param name="targetTrans"></param>
        /// <param name="showCloseBtn"></param>
        public void ShowTips(bool isUp, string message, List<RewardItemInfo> _lstItems, Transform targetTrans, bool showCloseBtn = true)
        {
            // ShowUILineUp removes any registered tips panel before lining up, so a new tips
            // request replaces the visible one rather than updating it.
            ShowUILineUp(PanelViewName.TipsPanel, (result) =>
            {
                ((TipsPanel)result.BaseView).ShowTips(isUp, message, _lstItems, targetTrans, showCloseBtn);

            });          

        }

        /// <summary>
        /// 界面关闭按钮
        /// </summary>
        public void CloseTips()
        {
            // Does nothing when no tips panel is registered.
            TipsPanel item = GetUI(PanelViewName.TipsPanel) as TipsPanel;
            if (item != null)
            {
                item.ClickClose();
            }
        }

        #endregion

        #region 确认框
        /// <summary>
        /// 展示确认界面
        /// </summary>
        /// <param name="message"></param>
        /// <param name="CallBack"></param>
        public void ShowMessageBox(bool isSelect, bool isFource, string message, Action confirmCallBack = null, Action cancelCallBack = null)
        {

            // The selection, force flag and both callbacks are forwarded untouched once the
            // line-up handle opens the panel.
            ShowUILineUp(PanelViewName.MessageBoxPanel, (result) =>
                {
                    ((MessageBoxPanel)result.BaseView).ShowMessageBox(isSelect, isFource, message, confirmCallBack, cancelCallBack);

                });
        }

        public void ShowMessageBoxAndName(bool isFource, string message, Action confirmCallBack, Action cancelCallBack, string confirmName, string cancelName)
        {

                ShowUILineUp(PanelViewName.MessageBoxPanel, (result) =>
                {
                    ((MessageBoxPanel)result.BaseView).ShowMessageBoxAndName(isFource, message, confirmCallBack, cancelCallBack, confirmName, cancelName);
                });
        }
        #endregion

        #region  领取大厅
        /// <summary>
        /// 展示获取奖励界面
        /// </summary>
        /// <param name="_lst"></param>
        /// <param name="isInSettle">是否子啊结算界面</param>
        public void ShowGetRewardsBox(List<RewardItemInfo> _lst, Action callBack = null, bool isInSettle = false)
        {

            // While CompletePanel is open the rewards box is skipped unless isInSettle is true,
            // and in that case callBack is never called.
            if (GetUI(PanelViewName.CompletePanel) == null || isInSettle)
            {

                ShowUILineUp(PanelViewName.GetRewardPanel, (result) =>
                    {
                        ((GetRewardPanel)result.BaseView).LoadRewardsItem(_lst, callBack);
                    });
            }
        }
        #endregion

        #region 帮助界面
        public void ShowHelpPanel(HelpPanelType _type)
        {
            ShowUILineUp(PanelViewName.HelpPanel, (result) =>
                {
                    ((HelpPanel)result.BaseView).SetType(_type);
                });
        }
        #endregion

        #region 花费界面
        public void ShowCostCoinPanel(int cost, int costId, int getnum, int getId, Action confirmCallBack, Action cancelCallBack = null)
        {
            ShowUILineUp(PanelViewName.CostCoinPanel, (result) =>
                {
                    ((CostCoinPanel)result.BaseView).ShowCostBox(cost, costId, getnum, getId, confirmCallBack, cancelCallBack);
                });

        }
        #endregion
        /// <summary>
        /// 检测主菜单当前可能存在状态
        /// </summary>
        void CheckMainMenuState()
        {
            // Works from whichever panel UISort reports as last and reactivates it if hidden. For
            // example, when MainInterFace becomes topmost after a panel above it is removed, it
            // fades in and a hidden DungeonMapPanel is shown again. If ActivitInterFace is on top,
            // MainInterFace is reactivated and faded in beneath it, along with the map.
            UIBase item = mUICtrl.GetLastObj();
            if (item != null)
            {
                if (!item.gameObject.activeSelf)
                {
                    item.gameObject.SetActive(true);
                }

                if (item.uiName.Equals(PanelViewName.MainInterFace))
                {

                    item.GetComponent<MainInterFace>().FadeIn();
                    //大世界地图
                    UIBase panel = GetUI(PanelViewName.DungeonMapPanel);
                    if (panel != null && !panel.gameObject.activeSelf)
                    {
                        panel.gameObject.SetActive(true);
                    }
                }
                else if (item.uiName.Equals(PanelViewName.ActivitInterFace))
                {

                    MainInterFace panel = GetUI(PanelViewName.MainInterFace) as MainInterFace;
                    if (panel != null)
                    {
                        panel.gameObject.SetActive(true);
                        panel.FadeIn();
                    }

                    //大世界地图
                    UIBase panel_map = GetUI(PanelViewName.DungeonMapPanel);
                    if (panel_map != null && !panel_map.gameObject.activeSelf)
                    {
                        panel_map.gameObject.SetActive(true);
                    }
                }
                else if (item.uiName.Equals(PanelViewName.ShopInterFace))
                {
                    // ShopInterFace only fades in; the map is left as it is.
                    item.GetComponent<ShopInterFace>().FadeIn();
                }
            }
        }
        public void Clear()
        {
            // Open panels are removed first, then pending requests are dropped from both the queue
            // and the line-up handle. Only after that is the pool's cache destroyed.
            DelAllUI();
            lock (mOprationList)
            {
                mOprationList.Clear();
            }
            mUILineUpHandle.Clear();
            TSingleBehaviour<PoolManager>.Instance.DestroyAllCacheAndPool();
        }

        #region 顶部资源相关
        /// <summary>
        /// Registered top resource item views; AddTopResView skips items already present, so each
        /// view appears at most once.
        /// </summary>
        private List<ComponentTopItemView> mResItemView = new List<ComponentTopItemView>();
        public ComponentTopItemView[] GetResItemView()
        {
            // Returns a new array, so callers can iterate it while views are added or removed.
            return mResItemView.ToArray();
        }

        public void AddTopResView(ComponentTopItemView item)
        {
            if (!mResItemView.Contains(item))
                mResItemView.Add(item);
        }

        public void RemoveResView(ComponentTopItemView item)
        {
            if (mResItemView.Contains(item))
                mResItemView.Remove(item);
        }

        #endregion

        #region
        /// <summary>
        /// UI管理实例
        /// </summary>
        UISort mUICtrl = new UISort();

        /// <summary>
        /// UI管理实例
        /// </summary>
        public static UIManager Instance
        {
            // Null until Awake runs; a later UIManager's Awake would replace it.
            get { return mInstance; }
        }

        /// <summary>
        /// UI管理实例
        /// </summary>
        static UIManager mInstance;

        //糊弄的显示控制
        private Dictionary<string,OprationBase> mOprationList = new Dictionary<string, OprationBase>();
        /// <summary>
        /// True from the moment a request starts until ShowUIAsync finishes handling its result;
        /// while it is set, Update leaves mOprationList untouched.
        /// </summary>
        private bool mIsShowing = false;

        /// <summary>
        /// UI 摄像机 (the "Camera" child)
        /// </summary>
        private Camera mCamera;
        #endregion
    }
}
