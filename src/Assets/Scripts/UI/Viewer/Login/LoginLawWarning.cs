/*
 * Opens the shared LawWarningPanel in one of two modes. Both buttons ask UIManager to show the
 * same panel, and in the show callback they set its content with InitType, passing the service
 * protocol or privacy policy enum value cast to int.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI.Viewer.LawWarning;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Login
{
    public class LoginLawWarning : MonoBehaviour
    {
        public Button serviceButton;
        public Button privateButton;
        // Use this for initialization
        void Start()
        {
            serviceButton.onClick.AddListener(ClickServiceButton);
            privateButton.onClick.AddListener(ClickPrivateButton);
        }

        void ClickServiceButton()
        {
            Debug.Log("ClickServiceButton");
            // The callback runs once the panel is available; result.BaseView must be a
            // LawWarningPanel, because the as-cast gives null otherwise and InitType would throw.
            UIManager.Instance.ShowUI(PanelViewName.LawWarningPanel, (result) =>
            {
                LawWarningPanel LawWarningPanel = result.BaseView as LawWarningPanel;
                LawWarningPanel.InitType((int)LawWarningType.ServiceProtocol);
            });
        }

        void ClickPrivateButton()
        {
            Debug.Log("ClickPrivateButton");
            UIManager.Instance.ShowUI(PanelViewName.LawWarningPanel, (result) =>
            {
                LawWarningPanel LawWarningPanel = result.BaseView as LawWarningPanel;
                LawWarningPanel.InitType((int)LawWarningType.PrivacyPolicy);
            });
        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
