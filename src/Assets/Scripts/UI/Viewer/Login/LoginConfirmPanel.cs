/*
 * Runs the login form on the loading screen. Awake looks up the child widgets by path. Start sets
 * the localized placeholder texts and wires the three buttons. OnEnable refills both input fields
 * from the cached guest credentials each time the panel is shown. Login passes the typed values to
 * loadingPanel.IdPwLogin, while close and register switch the loading panel to its login or
 * registry state, so loadingPanel must be assigned before any button is clicked.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.UI.Data;
using Assets.Scripts.UI.Viewer.LawWarning;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Scripts.UI.Viewer.Login
{
    public class LoginConfirmPanel : MonoBehaviour
    {
        /// <summary>
        /// Holds the last submitted id, overwritten on every login click; tmpPw below does the same
        /// for the password.
        /// </summary>
        private string tmpId = "";
        private string tmpPw = "";
        /// <summary>
        /// Assigned from outside this class; all three button handlers call into it.
        /// </summary>
        public SplashLoading loadingPanel;
        private Text tipText;
        private Text idTipText;
        private InputField idText;
        private Text pwTipText;
        private InputField pwText;
        private Text loginText;
        private Text registeredText;
        private Button loginButton;
        private Button registerButton;
        private Button closeButton;

        void Awake()
        {
            // Paths are relative to this panel; if a child is renamed, Find returns null and the
            // GetComponent call throws.
            tipText = (Text)(base.transform.Find("bg/tip/Text").GetComponent(typeof(Text)));
            idTipText = (Text)(base.transform.Find("IDInputField/Placeholder").GetComponent(typeof(Text)));
            idText = (InputField)(base.transform.Find("IDInputField").GetComponent(typeof(InputField)));
            pwTipText = (Text)(base.transform.Find("PWInputField/Placeholder").GetComponent(typeof(Text)));
            pwText = (InputField)(base.transform.Find("PWInputField").GetComponent(typeof(InputField)));
            loginText = (Text)(base.transform.Find("LoginButton/Text").GetComponent(typeof(Text)));
            registeredText = (Text)(base.transform.Find("RegisteredButton/Text").GetComponent(typeof(Text)));

            loginButton = (Button)(base.transform.Find("LoginButton").GetComponent(typeof(Button)));
            registerButton = (Button)(base.transform.Find("RegisteredButton").GetComponent(typeof(Button)));
            closeButton = (Button)(base.transform.Find("CloseButton").GetComponent(typeof(Button)));
        }

        void Start()
        {
            tipText.text = LanguageManager.Instance.GetLanguageStr("LoginUi_02");
            idTipText.text = LanguageManager.Instance.GetLanguageStr("LoginUi_06");
            pwTipText.text = LanguageManager.Instance.GetLanguageStr("LoginUi_07");
            loginButton.onClick.AddListener(ClickLoginButton);
            registerButton.onClick.AddListener(ClickRegisterButton);
            closeButton.onClick.AddListener(ClickCloseButton);
        }

        void OnEnable()
        {
            // On first activation Unity runs OnEnable after Awake and before Start, so idText is
            // already found here; every re-enable overwrites whatever the user had typed.
            idText.text = CacheUserData.GetGuestID();
            pwText.text = CacheUserData.GetGuestPW();
        }

        void ClickCloseButton()
        {
            // Closing only changes the loading panel's state back to login; this panel does not
            // hide itself here.
            loadingPanel.ReChangeLRState(LoadingLRState.login);
        }

        void ClickLoginButton()
        {
            tmpId = idText.text;
            tmpPw = pwText.text;
            // Values are forwarded exactly as typed, including empty strings; nothing is validated
            // here.
            loadingPanel.IdPwLogin(tmpId, tmpPw);
        }

        void ClickRegisterButton()
        {
            loadingPanel.ReChangeLRState(LoadingLRState.registry);
        }

        void Update()
        {

        }

        /// <summary>
        /// Stores the checkbox state in PlayerPrefs as 1 or 0; unchecking also deletes the saved
        /// account and password keys.
        /// </summary>
        void ClickToggle(bool ison)
        {
            if (ison)
                PlayerPrefs.SetInt("ToggleIson", 1);
            else
            {
                PlayerPrefs.SetInt("ToggleIson", 0);
                PlayerPrefs.DeleteKey("UserAcount");
                PlayerPrefs.DeleteKey("UserPassword");
            }
        }
    }
}
