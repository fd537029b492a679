/*
 * One tab in the notice list. Init stores the notice and its panel, writes the subject into every
 * child Text, and wires the button to ClickButton. ClickButton shows the notice's content in the
 * panel, deselects the panel's current item and marks this one selected, swapping the selected and
 * unselected visuals.
 */
using Assets.Scripts.GameServer.Network.UserData;
using UnityEngine;
using UnityEngine.UI;



namespace Assets.Scripts.UI.Viewer.Notice
{
    public class NoticeItem : MonoBehaviour
    {
        NoticeInfoClass info;

        Button button;

        public GameObject typeSelct;
        public GameObject typeNoSelct;
        public bool isSelct = false;

        NoticPanel np;

        public void Init(NoticeInfoClass noticeInfo, NoticPanel noticPanel)
        {
            np = noticPanel;
            info = noticeInfo;

            button = GetComponent<Button>();

            button.onClick.AddListener(ClickButton);

            foreach (Text txt in button.GetComponentsInChildren<Text>())
            {
                txt.text = info.subject;
            }
        }

        public void ReSetType(bool _type)
        {

            isSelct = _type;

            if (isSelct)
            {
                typeSelct.SetActive(true);
                typeSelct.GetComponentInChildren<Text>().text = info.subject;
                typeNoSelct.SetActive(false);
            }
            else
            {
                typeSelct.SetActive(false);
                typeNoSelct.SetActive(true);
                typeNoSelct.GetComponentInChildren<Text>().text = info.subject;
            }

        }

        public void ClickButton()
        {
            Debug.Log("ClickButton");
            ResetInfo();

            // currentItem is null on the first click. Clicking the already selected item deselects
            // it and then selects it again.
            if (np.currentItem != null)
            {
                np.currentItem.ReSetType(false);
            }

            ReSetType(true);
            np.currentItem = this;
        }

        public void ResetInfo()
        {
            // An image takes priority: the text is shown only when imageContent is null or empty.
            if (!string.IsNullOrEmpty(info.imageContent))
            {
                np.ShowImage(info.imageContent);
            }
            else
            {
                np.ShowText(info.textContent);
            }
        }
    }
}
