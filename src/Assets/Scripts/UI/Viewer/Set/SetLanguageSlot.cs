/*
 * Drives one entry of the settings panel's language list: each slot holds a language index, shows
 * or hides itself in Reset, and sends its clicks to its parent SetPanel. SetPanelTab and
 * SetPanelTrigger only group the references that a tab and an on/off button use.
 */
using Assets.Scripts.GameSetting;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Set
{
    public class SetLanguageSlot : MonoBehaviour
    {
        [HideInInspector] public int index;
        [HideInInspector] public SetPanel parentUI;
        [HideInInspector] public Button btn;

        void Awake()
        {
            btn = this.GetComponent<Button>();
            btn.onClick.AddListener(OnClickBtn);
        }
        void OnDestroy()
        {
            btn.onClick.RemoveListener(OnClickBtn);
        }
        public void Reset(int id)
        {
            this.index = id;
            // When language switching is off, only the slot for the current language stays
            // visible.
            if (!PackageSetting.changelanguageenable && index != (int)PackageSetting.language)
            {
                this.gameObject.SetActive(false);
            }
            else
            {
                this.gameObject.SetActive(true);
            }
        }
        public void OnClickBtn()
        {
            this.parentUI.ClickLanguageSlot(index);
        }
    }

    public class SetPanelTab
    {
        public Button tabBtn;
        public GameObject space;
        public Animation tabInAnim;
    }
    public class SetPanelTrigger
    {
        public Button btn;
        public bool isON;
    }
}
