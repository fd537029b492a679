/*
 * Switches the player between chapters: ChangeScene asks the server to select a chapter unless it
 * is already the current one, and the reply decides the path. From the main interface the
 * transition animation closes, and a coroutine waits for it, rebuilds the dungeon map panel and
 * may run an entry story before the animation reopens. From the shop interface it either waits for
 * scene status and scene init events or supply-loads directly. Each of these paths ends by calling
 * the stored callback once and clearing it, and each event listener is added just before the step
 * that fires it and removes itself on its first call.
 */
using System.Collections;
using Assets.Scripts.Event;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.ChapterSelect;
using Assets.Scripts.GameServer.Content.SetKeyValue;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.LoadPage;
using Assets.Scripts.Scene2D;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Data;
using Assets.Scripts.UI.Viewer.DungeonMap;

using Assets.Scripts.UI.Viewer.MainInter;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers
{
    public class DungeonMapAnimManager : TSingleBehaviour<DungeonMapAnimManager>
    {
        public static string dungeonSlotAnim = "DungeonSlotAnim";
        public static string dungeonSliderAnim = "DungeonSliderAnim";
        /// <summary>
        /// Holds only one pending callback, so a second ChangeScene before the first finishes
        /// replaces it; each completing path calls it once and sets it to null.
        /// </summary>
        private System.Action changeSceneCallBack;

        /// <summary>
        /// Sends a key/value pair to the server; no reply handler is registered here.
        /// </summary>
        public void SetKeyValue(string keyStr,string valueStr)
        {
            Data_C2S_SetKeyValue v = new Data_C2S_SetKeyValue();
            v.Key = keyStr;
            v.Value = valueStr;
            ServerManager.Instance.SendMessage(new Message_C2S_SetKeyValue(v));
        }

        void OnDestroy()
        {
            // Stops a pending DoCloseScreen so it does not run after this object is gone.
            this.StopAllCoroutines();
        }

        public override void Clear()
        {
        }

        /// <summary>
        ///     服务器请求切换场景
        /// </summary>
        /// <param name="mapId"></param>
        public void ChangeScene(int mapId, System.Action callback)
        {
            changeSceneCallBack = callback;
            var sceneId = mapId;
            // Selecting the chapter that is already current skips the server round trip and
            // completes at once.
            if (mapId == GameDataManager.Instance.GetDataPlayer.currentShop)
            {
                if (null != changeSceneCallBack)
                {
                    changeSceneCallBack();
                    changeSceneCallBack = null;
                }
                return;
            }
            // Registered before sending; OnRegisterChangeChapter unregisters it on the first
            // reply, so each request needs a new registration.
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_ChapterSelect, OnRegisterChangeChapter);
            Data_C2S_ChapterSelect v = new Data_C2S_ChapterSelect();
            v.ChapterId = sceneId;
            ServerManager.Instance.SendMessage(new Message_C2S_ChapterSelect(v));
        }

        public void OnRegisterChangeChapter(IData tempData)
        {
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_ChapterSelect, OnRegisterChangeChapter);
            var receiveData = tempData as Data_S2C_ChapterSelect;
            if (receiveData.IsSuccess)
            {
                // The new chapter is stored before any UI work, so DoCloseScreen's story check
                // reads the new id.
                GameDataManager.Instance.GetDataPlayer.currentShop = receiveData.ChapterId;
                //去休闲店的时候调用
                var main = UIManager.Instance.GetUI(PanelViewName.MainInterFace) as MainInterFace;
                var shopInterFace = (UIManager.Instance.GetUI(PanelViewName.ShopInterFace) as ShopInterFace);
                // The main interface path is taken first when both interfaces exist; the shop path
                // runs only when the main interface is absent.
                if (main != null)
                {
                    main.Reset();
                    //去地图
                    EventMgr.Instance.AddEventListener<bool>(EnumEventType.EnterDungeonMap, OnEnterDungeonMap);
                    ManagerChangeAnimation.Instance.Close();
                    StartCoroutine(DoCloseScreen(receiveData.ChapterId));
                }
                else if (shopInterFace != null)
                {
                    // When CheckLoad is false the scene must be rebuilt: after the next status
                    // change OnSceneStatusChange starts scene init, and OnSceneInitEnd finishes
                    // the switch; otherwise ChangeSceneSupplyload runs and the callback fires
                    // straight away.
                    if (!LoadPageManager.Instance.CheckLoad())
                    {
                        EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_Scene_StatusChange, OnSceneStatusChange);
                        ManagerChangeAnimation.Instance.Close();
                    }
                    else
                    {
                        ManagerGameEntry.Instance.ChangeSceneSupplyload();
                        if (null != changeSceneCallBack)
                        {
                            changeSceneCallBack();
                            changeSceneCallBack = null;
                        }
                    }
                }
                // Runs on every successful reply, whichever path was taken, and keeps only the
                // listed panels.
                UIManager.Instance.DelAllUIExcept(new string[]
                {
                    PanelViewName.MainInterFace,
                    PanelViewName.ActivitInterFace,
                    PanelViewName.ShopInterFace,
                    PanelViewName.RookiePanel,
                    PanelViewName.StoryDialoguePanel,
                    PanelViewName.DungeonMapPanel
                });
            }
            else
            {
                // On failure the stored callback is neither called nor cleared; the message shows
                // the server's error code.
                UIManager.Instance.ShowMessageBox(false, true,
                    string.Format(LanguageManager.Instance.GetLanguageStr("msg_chapterchangeerror"),
                        receiveData.ErrorCode), null);
            }
        }

        private void OnEnterDungeonMap(CoreEvent<bool> e)
        {
            // Removes itself first so that only the first EnterDungeonMap after a change reopens
            // the animation.
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.EnterDungeonMap, OnEnterDungeonMap);
            ManagerChangeAnimation.Instance.Open();
        }

        private IEnumerator DoCloseScreen(int chapterId)
        {
            // Waits the length given by AnimLength(true) so the old panel is removed only after
            // the closing animation has played.
            yield return new WaitForSeconds(ManagerChangeAnimation.Instance.AnimLength(true));
            UIManager.Instance.DelUI(PanelViewName.DungeonMapPanel);
            //切换UI
            OpenDungeonMap(chapterId);
            // When the new chapter has an entry story, the main interface is hidden with isFade
            // turned off and the story's first action finishes the switch; without one, the
            // init-end event and the callback run immediately.
            if (StoryManager.Instance.CheckStory(EnumStoryTriggerType.EnterDungeonMap,
                GameDataManager.Instance.GetDataPlayer.currentShop.ToString()))
            {
                if (UIManager.Instance.GetUI(PanelViewName.MainInterFace) != null)
                {
                    var mainUi = UIManager.Instance.GetUI(PanelViewName.MainInterFace) as MainInterFace;
                    if (mainUi != null)
                        mainUi.isFade = false;
                    UIManager.Instance.GetUI(PanelViewName.MainInterFace).gameObject.SetActive(false);
                }

                StoryManager.Instance.TriggerStory(EnumStoryTriggerType.EnterDungeonMap,
                    GameDataManager.Instance.GetDataPlayer.currentShop.ToString(),
                    value =>
                    {
                        EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.ET_DUNGEONMAPINITEND, true));
                        if (null != changeSceneCallBack)
                        {
                            changeSceneCallBack();
                            changeSceneCallBack = null;
                        }
                    }, () =>
                    {
                        // This second story action dispatches EnterDungeonMap, which reopens the
                        // transition animation through OnEnterDungeonMap.
                        EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.EnterDungeonMap, true));
                    });
            }
            else
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.ET_DUNGEONMAPINITEND, true));
                if (null != changeSceneCallBack)
                {
                    changeSceneCallBack();
                    changeSceneCallBack = null;
                }
            }
            yield return 0;
        }

        /// <summary>
        ///     打开地图界面
        /// </summary>
        public void OpenDungeonMap(int chapterId)
        {
            // The panel is initialised with the chapter inside the show callback, and
            // EnterDungeonMap is dispatched only after that.
            UIManager.Instance.ShowUI(PanelViewName.DungeonMapPanel,
                result =>
                {
                    (result.BaseView as DungeonMapPanel).Init(chapterId);
                    EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.EnterDungeonMap, true));
                }, true);
        }

        private void OnSceneStatusChange(CoreEvent<bool> e)
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_Scene_StatusChange, OnSceneStatusChange);
            // The init-end listener is added before InitScene so that an end event raised during
            // that call is not missed.
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_SCENEINITEND, this.OnSceneInitEnd);
            SceneRoot.instance.InitScene();
        }

        private void OnSceneInitEnd(CoreEvent<bool> e)
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_SCENEINITEND, OnSceneInitEnd);
            ManagerChangeAnimation.Instance.Open();
            // The shop interface resets itself for the new scene before the callback runs.
            var shop = UIManager.Instance.GetUI(PanelViewName.ShopInterFace);
            if (null != shop)
            {
                (shop as ShopInterFace).OnChangeSceneReSet();
            }

            if (null != changeSceneCallBack)
            {
                changeSceneCallBack();
                changeSceneCallBack = null;
            }
        }
    }
}
