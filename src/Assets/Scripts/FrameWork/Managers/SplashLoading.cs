/*
 * Runs the login screen. Awake starts the login music, shows the version tag, subscribes to the
 * login-enable and select-account events, and puts the screen back on the account-choice panel
 * after unloading any 2D scene. IdPwLogin and GuestLogin post JSON to the account endpoints
 * through WebRequestPool. On an OK code they store account, token and expiry in CacheUserData and
 * call EnterGame, which goes through the CanClickLogin gate in StartLogin to HttpManager.Init.
 * Init subscribes to GameDataManager_DataReady, and onDataReady then picks the supplementary-load
 * path or the first-entry path.
 */
using DG.Tweening;
using LorroVo.Network.Proto;
using LitJson;
using System.Collections.Generic;
using UDCore.UD.Unity.Load.WWW;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 加载过渡的UI类
/// </summary>
namespace Assets.Scripts.FrameWork.Managers
{
    using Assets.Scripts.Event;
    using Assets.Scripts.FrameWork.Managers.Audio;
    using Assets.Scripts.FrameWork.Managers.UserData;
    using Assets.Scripts.GameServer;
    using Assets.Scripts.GameSetting;
    using Assets.Scripts.GameStart;
    using Assets.Scripts.LoadPage;
    using Assets.Scripts.Scene2D;
    using Assets.Scripts.TipPoint;
    using Assets.Scripts.UI;
    using Assets.Scripts.UI.Data;
    using Assets.Scripts.UI.Enum;
    using Assets.Scripts.Utils;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using UDCore.UD.Single;
    using UDCore.UD.Unity;
    using UDCore.UD.Unity.Load.WWW;

    public class SplashLoading : UIBase
    {
        public Button noticeBtn;
        public Text UIDTips;
        /// <summary>
        /// Holds the login type of the last click that StartLogin turned away because the gate was
        /// closed; it starts at -1.
        /// </summary>
        int HistoryClickType = -1;
        /// <summary>
        /// Gate for StartLogin. It is opened by Init, Reset and the Game_LoginClickEnable event,
        /// and StartLogin closes it, so a second click cannot start a second login while one is
        /// running.
        /// </summary>
        private bool CanClickLogin = false;
        //账号确认界面
        public GameObject confirmBox;
        //账号注册界面
        public GameObject registerBox;
        //账号选择界面
        public GameObject LoginType;

        public override EnumUILayer Layer
        {
            get { return EnumUILayer.Base; }
        }
        private void Awake()
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<string>(EnumEventType.Audio_PlayBGM, AudioEventType.bgm_login));
            ShowBuildTips();
            noticeBtn.onClick.AddListener(ClickNoticBtn);
            Shader.SetGlobalFloat("_AlphaParameter", 1f);
            Shader.SetGlobalFloat("_AlphaParameter2", 1f);
            // These two subscriptions are removed in OnDestroy; the handler references must stay
            // the same for that removal to match.
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Game_LoginClickEnable, onLoginClickEnable);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Login_ChangeToSelectAccount, onChangetoSelectAccount);

            TipPointManager.Instance.ClearManager();
            // Runs at startup so the screen always opens on the account-choice panel with no 2D
            // scene loaded.
            UpdateLoginStatus();
        }
        private void ClickNoticBtn()
        {
            //播放点击音效
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));//播放点击音效
            UIManager.Instance.ShowUI(PanelViewName.NoticPanel);
        }
        /// <summary>
        /// 显示发包贴士
        /// </summary>
        private void ShowBuildTips()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            bool NeedAccount = string.IsNullOrEmpty(CacheUserData.LastLoginUID);
            // The version and server name are joined with no separator: inclientversion "1.2",
            // versionId 5 and servername "S1" give "V1.2-5S1".
            sb.Append("V" + PackageSetting.inclientversion + "-" + TSingle<DownloadManager>.Instance.versionId);
            sb.Append(PackageSetting.servername);
            this.UIDTips.text = sb.ToString();
        }
        private void onLoginClickEnable(CoreEvent<bool> e)
        {
            CanClickLogin = e.Data;
        }

        private void onChangetoSelectAccount(CoreEvent<bool> e)
        {
            UpdateLoginStatus();
        }

        /// <summary>
        /// Used by Awake, Reset and the select-account event to return to state 0 and drop any
        /// loaded 2D scene.
        /// </summary>
        private void UpdateLoginStatus()
        {
            ReChangeLRState(0);

            //销毁场景
            if (SceneRoot.instance != null)
            {
                SceneRoot.instance.Clear2DScene();
                TSingleBehaviour<SceneLoadManager>.Instance.UnLoadScene(TSingleBehaviour<SceneLoadManager>.Instance.Scene2D);
            }
        }

        /// <summary>
        /// At most one of the three panels stays active. State 3 hides all of them, and any value
        /// outside 0 to 3 leaves the panels as they are.
        /// </summary>
        public void ReChangeLRState(int state)
        {
            switch (state)
            {
                //0 登陆界面
                case 0:
                    LoginType.SetActive(true);
                    confirmBox.SetActive(false);
                    registerBox.SetActive(false);
                    break;
                //1 验证已有账号界面
                case 1:
                    LoginType.SetActive(false);
                    confirmBox.SetActive(true);
                    registerBox.SetActive(false);
                    break;
                //2 创建账号界面
                case 2:
                    LoginType.SetActive(false);
                    confirmBox.SetActive(false);
                    registerBox.SetActive(true);
                    break;
                //3 火速创建账号界面
                case 3:
                    LoginType.SetActive(false);
                    confirmBox.SetActive(false);
                    registerBox.SetActive(false);
                    break;
            }
        }

        public void IdPwLogin(string tmpId, string tmpPw)
        {
            // The credentials go into the cache before the request is sent, so they stay stored
            // even when the server rejects them.
            CacheUserData.UpdateGuestInfo(tmpId, tmpPw);

            Dictionary<string, object> reqData = new Dictionary<string, object>();
            reqData.Add("username", tmpId);
            reqData.Add("password", tmpPw);
            // DataHttp wraps the field map, and its JsonString becomes the request body sent with
            // the JSON content-type header.
            DataHttp dataHttp = new DataHttp(0, "", reqData);
            string json = dataHttp.JsonString;

            Dictionary<string, string> head = new Dictionary<string, string>();
            head.Add("Content-Type", "application/json");
            var serverRequestData = new ServerRequestData(StaticData.StaticLogin, json, head, (resultData) =>
            {
                if (resultData.IsSuccess)
                {
                    JsonData rootBack = JsonMapper.ToObject(resultData.DownloadData.text);
                    // The response code is read through its string form, parsed to an int and cast
                    // to ErrorCode; any value but ERROR_OK shows the localized text keyed by the
                    // enum name and stops here.
                    ErrorCode error = (ErrorCode)int.Parse(rootBack["code"].ToString());
                    if (error != ErrorCode.ERROR_OK)
                    {
                        Debug.Log(error.ToString());
                        UIManager.Instance.ShowMessageBox(false, false, TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(error.ToString()), null);
                        return;
                    }
                    JsonData data = rootBack["data"];

                    CacheUserData.Account = data["aid"].ToString();
                    CacheUserData.Token = data["token"].ToString();
                    CacheUserData.EffectData = (int)data["expireTime"];

                    // This entry point still passes through the CanClickLogin gate in StartLogin,
                    // so entry is skipped if the gate is closed when the response arrives.
                    EnterGame();
                }
                else
                {
                    // A transport failure is only logged: no message box is shown and
                    // CanClickLogin is left as it was.
                    Debug.LogError("登陆账号失败：" + resultData.ErrorMsg);
                }
            });

            // The task is queued in the pool; the callback above runs only when the request
            // completes.
            TSingleBehaviour<WebRequestPool>.Instance.AddTask(serverRequestData);
        }

        /// <summary>
        /// Sends only the device id. The account name comes back in the response and is cached with
        /// an empty password.
        /// </summary>
        public void GuestLogin(string deviceID)
        {
            Dictionary<string, object> reqData = new Dictionary<string, object>();
            reqData.Add("deviceId", deviceID);
            DataHttp dataHttp = new DataHttp(0, "", reqData);
            string json = dataHttp.JsonString;

            Dictionary<string, string> head = new Dictionary<string, string>();
            head.Add("Content-Type", "application/json");
            var serverRequestData = new ServerRequestData(StaticData.StaticGuestLogin, json, head, (resultData) =>
            {
                if (resultData.IsSuccess)
                {
                    JsonData rootBack = JsonMapper.ToObject(resultData.DownloadData.text);
                    Debug.Log("返回的错误码：" + rootBack["code"]);
                    Debug.Log("返回的错误消息：" + rootBack["message"]);
                    ErrorCode error = (ErrorCode)int.Parse(rootBack["code"].ToString());
                    if (error != ErrorCode.ERROR_OK)
                    {
                        Debug.Log(error.ToString());
                        UIManager.Instance.ShowMessageBox(false, false, TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(error.ToString()), null);
                        return;
                    }
                    JsonData data = rootBack["data"];
                    string name = data["username"].ToString();
                    CacheUserData.Account = data["aid"].ToString();
                    CacheUserData.Token = data["token"].ToString();
                    CacheUserData.EffectData = (int)data["expireTime"];
                    CacheUserData.UpdateGuestInfo(name, "");
                    Debug.Log("account;" + CacheUserData.Account);
                    EnterGame();
                }
                else
                {
                    Debug.LogError("登陆账号失败：" + resultData.ErrorMsg);
                }
            });

            TSingleBehaviour<WebRequestPool>.Instance.AddTask(serverRequestData);
        }

        [IFix.Patch]
        public void Init(bool IsRestart)
        {
            ShowBuildTips();
            TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_music, "event:/music/login_01");
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.GameDataManager_DataReady, onDataReady);
            CanClickLogin = true;

            if (IsRestart) return;

            if (TSingle<ChannelDataManager>.Instance.HaveNotice)
            {
                // When a notice exists, the saved-account entry below is not taken on this call.
                UIManager.Instance.ShowUILineUp(PanelViewName.NoticPanel);
            }
            else if (CacheUserData.IsReadAccount())
            {
                //读档后貌似不用登陆，直接进入游戏即可
                ImmediatelyEnterGame();
            }
        }
        public void Reset()
        {
            CanClickLogin = true;
            UpdateLoginStatus();
        }
        /// <summary>
        /// Unsubscribes first, so one Init subscription is handled once. It then closes the
        /// server-select panel and takes the supplementary-load path when LoadPageManager.CheckLoad
        /// is true, or the first-entry path otherwise.
        /// </summary>
        private void onDataReady(CoreEvent<bool> e)
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.GameDataManager_DataReady, onDataReady);
            UIManager.Instance.DelUI(PanelViewName.LoginSelectServer);
            if (TSingle<LoadPageManager>.Instance.CheckLoad())
            {
                ManagerGameEntry.Instance.SupplyloadSource();
            }
            else
            {
                ManagerGameEntry.Instance.FristEnterGame();
            }
        }
        /// <summary>
        /// Guest, immediate entry and EnterGame all start the same type 0 login.
        /// </summary>
        public void OnGuestClick()
        {
            StartLogin(0);
        }

        public void ImmediatelyEnterGame()
        {
            EnterGame();
        }

        public void EnterGame()
        {
            StartLogin(0);
        }

        public void LogOut()
        {
            Reset();
        }

        /// <summary>
        /// The click sound plays even when the login is refused. With the gate open, the gate is
        /// closed and HttpManager starts with the given type; with it closed, only the type is
        /// remembered.
        /// </summary>
        private void StartLogin(int type)
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));//播放点击音效
            if (CanClickLogin)
            {
                CanClickLogin = false;
                TSingleBehaviour<HttpManager>.Instance.Init(type);
            }
            else
            {
                HistoryClickType = type;
            }
        }


        private void OnDestroy()
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Game_LoginClickEnable, onLoginClickEnable);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Login_ChangeToSelectAccount, onChangetoSelectAccount);
            // Pool cleanup of the login load group is skipped when no PoolManager instance is
            // returned.
            if (TSingleBehaviour<PoolManager>.Instance != null)
                TSingleBehaviour<PoolManager>.Instance.DestroyPool(EnumLoadGroup.login);
        }
    }
}
