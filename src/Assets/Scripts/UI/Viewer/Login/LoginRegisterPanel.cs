/*
 * Handles account registration on the splash screen. Awake finds the child widgets by fixed paths,
 * and Start fills in their localized texts and wires up the buttons. The login button hands
 * control back to the shared SplashLoading with state 1. The register button validates the input
 * and queues a JSON request to the register endpoint. On a zero result code it caches the account,
 * token and expiry, saves the returned credentials, and enters the game once the success message
 * is confirmed.
 */
using Assets.Scripts.FrameWork.Managers;
using UserData = Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.FrameWork.Managers.Audio;
using Assets.Scripts.GameServer;
using DG.Tweening;
using LorroVo.Network.Proto;
using LitJson;
using System.Collections.Generic;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UDCore.UD.Unity.Load.WWW;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Login
{
    public class LoginRegisterPanel : MonoBehaviour
    {
        public SplashLoading loadingPanel;

        private Text tipText;
        private Text idTipText, pwTipText, rpwTipText;
        private InputField idText, pwText, rpwText;
        private Text registeredText;
        private Button loginButton, registerButton; 
        string tmpId = "", tmpPw = "", tmprPw = "";
        /// <summary>
        /// The paths must match the prefab hierarchy; if Find returns null, the GetComponent call
        /// on it throws.
        /// </summary>
        private void Awake()
        {
            tipText = transform.Find("bg/tip/Text").GetComponent<Text>();
            idTipText = transform.Find("IDInputField/Placeholder").GetComponent<Text>();
            idText = transform.Find("IDInputField").GetComponent<InputField>();
            pwTipText = transform.Find("PWInputField/Placeholder").GetComponent<Text>();
            pwText = transform.Find("PWInputField").GetComponent<InputField>();
            rpwTipText = transform.Find("RPWInputField/Placeholder").GetComponent<Text>();
            rpwText = transform.Find("RPWInputField").GetComponent<InputField>();
            registeredText = transform.Find("RegisteredButton/Text").GetComponent<Text>();
            loginButton = transform.Find("LoginButton").GetComponent<Button>();
            registerButton = transform.Find("RegisteredButton").GetComponent<Button>();
        }

        private void Start()
        {
            tipText.text = LanguageManager.Instance.GetLanguageStr("LoginUi_01");
            idTipText.text = LanguageManager.Instance.GetLanguageStr("LoginUi_06");
            pwTipText.text = LanguageManager.Instance.GetLanguageStr("LoginUi_07");
            rpwTipText.text = LanguageManager.Instance.GetLanguageStr("LoginUi_07");
            registeredText.text = LanguageManager.Instance.GetLanguageStr("LoginUi_05");
            loginButton.onClick.AddListener(ClickLoginButton);
            registerButton.onClick.AddListener(ClickRegisteredButton);
        }

        private void ClickLoginButton()
        {
            // Same call as the ID login button in LoginTypePanel.
            loadingPanel.ReChangeLRState(1);
        }

        private void ClickRegisteredButton()
        {
            // The checks run in order: empty name, empty password, then mismatched repeat. The
            // first one that fails shows its message and returns before any request is made, so an
            // empty repeat with a filled password fails as a mismatch.
            string userName = idText.text, password = pwText.text, rePassword = rpwText.text;
            
            if (string.IsNullOrEmpty(userName))
            {
                UIManager.Instance.ShowMessageBox(false, true, LanguageManager.Instance.GetLanguageStr("LoginUi_16"));
                return;
            }
            
            if (string.IsNullOrEmpty(password))
            {
                UIManager.Instance.ShowMessageBox(false, true, LanguageManager.Instance.GetLanguageStr("LoginUi_17"));
                return;
            }

            if (password != rePassword)
            {
                UIManager.Instance.ShowMessageBox(false, true, LanguageManager.Instance.GetLanguageStr("LoginUi_18"));
                return;
            }

            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("username", userName);
            data.Add("password", password);

            DataHttp dataHttp = new DataHttp(0, "", data);
            string jsonData = dataHttp.JsonString;

            Dictionary<string, string> header = new Dictionary<string, string>();
            header.Add("Content-Type", "application/json");

            // The callback runs when the pool finishes the request; the enclosing method has
            // already returned by then.
            ServerRequestData workData = new ServerRequestData(StaticData.StaticRegister, jsonData,header,
                (resultData) => {
                    if (resultData.IsSuccess)
                    {
                        //deal with success
                        JsonData returnData = JsonMapper.ToObject(resultData.DownloadData.text);
                        Debug.Log("返回的错误码：" + returnData["code"]);
                        Debug.Log("返回的错误消息：" + returnData["message"]);
                        // The code is parsed from the reply's text form and cast to ErrorCode. A
                        // nonzero code shows the localized string keyed by the enum name and stops
                        // before any user data is cached.
                        ErrorCode code = (ErrorCode)int.Parse(returnData["code"].ToString());
                        if (code != 0)
                        {
                            Debug.Log(code.ToString());
                            UIManager.Instance.ShowMessageBox(false, false, LanguageManager.Instance.GetLanguageStr(code.ToString()));
                            return;
                        }  
                        JsonData userInfo = returnData["data"];
                        string username = userInfo["username"].ToString(); 
                        string savedPassword = userInfo["password"].ToString(); 
                        
                        UserData.CacheUserData.Account = userInfo["aid"].ToString(); 
                        UserData.CacheUserData.Token = userInfo["token"].ToString();
                        // LitJson's explicit int conversion requires expireTime to be an integer
                        // JSON value.
                        UserData.CacheUserData.EffectData = (int)userInfo["expireTime"];

                        // The credentials stored are the ones the server returned, not the ones
                        // typed into the fields.
                        UserData.CacheUserData.UpdateGuestInfo(username, savedPassword);

                        // EnterGame runs only from the message box's confirm callback.
                        UIManager.Instance.ShowMessageBox(false, true, LanguageManager.Instance.GetLanguageStr("LoginUi_09"), 
                            ()=> { loadingPanel.EnterGame(); }, null);
                    }
                    else
                    {
                        //deal with failed
                        Debug.LogError("注册账号失败：" + resultData.ErrorMsg);
                    }
                });

            TSingleBehaviour<WebRequestPool>.Instance.AddTask(workData);
        }        

        private void Update()
        {
        }
    }
}
