/*
 * Binds a guest account to a username and password from the settings panel. On start the panel
 * shows either the bound ID or an input form, depending on whether a guest ID is cached.
 * Confirming the form checks the input and posts a JSON body with the cached account and token to
 * the bind endpoint through the web request pool. On a success code it stores the returned
 * account, token and guest credentials, closes the settings panel and shows a confirmation.
 */
namespace Assets.Scripts.UI.Viewer.Set
{
    using Assets.Scripts.FrameWork.Managers;
    using Assets.Scripts.FrameWork.Managers.UserData;
    using Assets.Scripts.GameServer;
    using System;
    using System.Collections.Generic;
    using UDCore.UD.Unity;
    using UDCore.UD.Unity.Load.WWW;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// 设置界面多人空间面板
    /// </summary>
    public class SetPanelCommunSpace : MonoBehaviour
    {
        public InputField Id;
        public InputField Pw;
        public InputField RePw;
        public Button confirmButton;
        public SetPanel setPanel;
        public Text Title;
        public Text IDTitle;
        public Text IDPla;
        public Text IDText;
        public Text PwPla;
        public Text PwText;
        public Text RePwPla;
        public Text RePwText;
        void Start()
        {
            confirmButton.onClick.AddListener(ClickConfirmButton);
            // A null or empty cached guest ID counts as unbound, so the form is shown.
            if (string.IsNullOrEmpty(CacheUserData.GetGuestID()))
            {
                SetState(false);
            }
            else
            {
                SetState(true);
            }
        }
        /// <summary>
        /// 设置界面状态 true--已绑定 false--未绑定
        /// </summary>
        /// <param name="isBind"></param>
        void SetState(bool isBind)
        {
            if (isBind)
            {
                Id.gameObject.SetActive(false);
                Pw.gameObject.SetActive(false);
                RePw.gameObject.SetActive(false);
                confirmButton.gameObject.SetActive(false);
                IDTitle.gameObject.SetActive(true);
                IDTitle.text = LanguageManager.Instance.GetLanguageStr("LoginUi_10") + "：" + CacheUserData.GetGuestID();
                Title.text = LanguageManager.Instance.GetLanguageStr("LoginUi_15");
            }
            else
            {
                Id.gameObject.SetActive(true);
                Pw.gameObject.SetActive(true);
                RePw.gameObject.SetActive(true);
                confirmButton.gameObject.SetActive(true);
                IDTitle.gameObject.SetActive(false);
                IDPla.text = LanguageManager.Instance.GetLanguageStr("LoginUi_06");
                PwPla.text = LanguageManager.Instance.GetLanguageStr("LoginUi_07");
                // The repeat-password field reuses the password placeholder key.
                RePwPla.text = LanguageManager.Instance.GetLanguageStr("LoginUi_07");
                IDText.text = LanguageManager.Instance.GetLanguageStr("LoginUi_10") + ":";
                PwText.text = LanguageManager.Instance.GetLanguageStr("LoginUi_11") + ":";
                RePwText.text = LanguageManager.Instance.GetLanguageStr("LoginUi_12") + ":";
                confirmButton.transform.Find("Text").GetComponent<Text>().text = LanguageManager.Instance.GetLanguageStr("LoginUi_14");
                Title.text = LanguageManager.Instance.GetLanguageStr("LoginUi_13");
            }
        }
        void ClickConfirmButton()
        {
            string id = Id.text;
            string pw = Pw.text;
            string repw = RePw.text;
            // The checks run in the order ID, password, then match. The first failure shows its
            // message and returns before any request is built.
            if (string.IsNullOrEmpty(id))
            {
                UIManager.Instance.ShowMessageBox(false, true, LanguageManager.Instance.GetLanguageStr("LoginUi_16"), null, null);
                return;
            }
            if (string.IsNullOrEmpty(pw))
            {
                UIManager.Instance.ShowMessageBox(false, true, LanguageManager.Instance.GetLanguageStr("LoginUi_17"), null, null);
                return;
            }
            // An empty repeat field against a non-empty password fails here, because the two
            // strings differ.
            if (pw != repw)
            {
                UIManager.Instance.ShowMessageBox(false, true, LanguageManager.Instance.GetLanguageStr("LoginUi_18"), null, null);
                return;
            }

            Dictionary<string, object> objs = new Dictionary<string, object>();
            objs.Add("aid", CacheUserData.Account);
            objs.Add("token", CacheUserData.Token);
            objs.Add("username", id);
            objs.Add("password", pw);
            // The fields are wrapped in DataHttp, and its JSON string is sent as the body with a
            // JSON content type.
            DataHttp dataHttp = new DataHttp(0, "", objs);
            string json = dataHttp.JsonString;
            Dictionary<string, string> head = new Dictionary<string, string>();
            head.Add("Content-Type", "application/json");
            ServerRequestData requestData = new ServerRequestData(StaticData.StaticBind, json, head, (resultData) =>
            {
                // IsSuccess covers only the transport. The server's own result comes from the code
                // field in the body.
                if (resultData.IsSuccess)
                {
                    LitJson.JsonData dataMap = LitJson.JsonMapper.ToObject(resultData.DownloadData.text);
                    Debug.Log("返回的错误码：" + dataMap["code"]);
                    Debug.Log("返回的错误消息：" + dataMap["message"]);
                    // Parse throws if code is not an integer. The number is cast to ErrorCode, and
                    // any value other than ERROR_OK shows the localized text keyed by that enum
                    // name and leaves the panel open.
                    int code = int.Parse(dataMap["code"].ToString());
                    LorroVo.Network.Proto.ErrorCode errorCode = (LorroVo.Network.Proto.ErrorCode)code;

                    if (errorCode != LorroVo.Network.Proto.ErrorCode.ERROR_OK)
                    {
                        Debug.Log(errorCode.ToString());
                        UIManager.Instance.ShowMessageBox(false, false, LanguageManager.Instance.GetLanguageStr(errorCode.ToString()), null, null);
                        return;
                    }

                    LitJson.JsonData datas = dataMap["data"];
                    string username = datas["username"].ToString();
                    string password = datas["password"].ToString();
                    // The cached account and token are replaced with the ones the server returned,
                    // before the new guest username and password are stored.
                    CacheUserData.Account = datas["aid"].ToString();
                    CacheUserData.Token = datas["token"].ToString();
                    CacheUserData.UpdateGuestInfo(username, password);
                    // Closes the settings panel and shows the bound message, reusing the
                    // LoginUi_15 key that titles the bound state.
                    setPanel.ClickCloseBtn();
                    UIManager.Instance.ShowMessageBox(false, false, LanguageManager.Instance.GetLanguageStr("LoginUi_15"), null, null);
                }
                else
                {
                    // A transport failure only logs. No message box is shown, and the form keeps
                    // its input.
                    Debug.LogError("注册绑定失败：" + resultData.ErrorMsg);
                }
            });
            // The request is queued, so this method returns before the callback runs.
            TSingleBehaviour<WebRequestPool>.Instance.AddTask(requestData);
        }
        void Update()
        {
        }
    }
}
