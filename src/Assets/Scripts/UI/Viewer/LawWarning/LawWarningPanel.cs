/*
 * Shows a terms panel: InitType picks which title and text block are visible, both the background
 * and confirm buttons fade the panel out, and OnFadeOutEnd then removes it through UIManager.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.LawWarning {
    public class LawWarningPanel : UI_Panel_Base {
        public Button BgButton;
        public Button ConfirmButton;
        public Text Title;
        public GameObject privateText;
        public GameObject serviceText;
        public RectTransform content;
        void Start() {
            BgButton.onClick.AddListener(ClickBgButton);
            ConfirmButton.onClick.AddListener(ClickConfirmButton);
        }
        /// <summary>
        /// Type 0 shows the service text with its title and type 1 the privacy text; any other
        /// value leaves the title and both texts as they were.
        /// </summary>
        public void InitType(int type) {
            switch (type) {
                case 0:
                    Title.text = "服务条款";
                    privateText.SetActive(false);
                    serviceText.SetActive(true);
                    break;
                case 1:
                    Title.text = "隐私策略";
                    privateText.SetActive(true);
                    serviceText.SetActive(false);
                    break;
            }
        }
        void ClickBgButton() {
            // 关闭界面
            ClosePanel();
        }
        void ClickConfirmButton() {
            // 关闭界面
            ClosePanel();
        }
        void ClosePanel() {
            FadeOut();
        }
        private void Update() {
        }
        /// <summary>
        /// Called after the fade-out ends, so deleting the panel here rather than in ClosePanel
        /// lets the fade play before removal.
        /// </summary>
        public override void OnFadeOutEnd() {
            UIManager.Instance.DelUI(PanelViewName.LawWarningPanel);
        }
    }
}
