/*
 * Draws an underline for a Text by cloning that Text as a child, stretching the clone over its
 * parent and filling it with hyphens until their width roughly matches the text's preferred width.
 * Start builds the underline once and SetString rebuilds it for new text. OnEnable, which runs
 * before Start, finds an existing clone so that it is reused rather than duplicated.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component
{
    public class LinkLine : MonoBehaviour
    {
        string _name ="Underline";
        public Text linkText;

        public Color lineColor;
        Text underline;

        void Awake()
        {
            
        }

        void Start()
        {
            CreateLink(linkText);
        }

        void OnEnable()
        {
            // The name looked up here must match the name CreateLink gives the clone.
            Transform t = linkText.transform.Find(_name);
            if (t != null)
            {
                underline = t.GetComponent<Text>();
            }
        }

        public void SetString(string str)
        {
            linkText.text = str;
            CreateLink(linkText);
        }

        public void CreateLink(Text text)
        {
            //文字为空不开线
            if (text == null)
            {
                return;
            }

            if (underline == null)
            {
                underline = Instantiate<Text>(text, text.transform, false);
                underline.name = "Underline";
            }

            RectTransform rect = underline.rectTransform;
            rect.anchoredPosition3D = Vector3.zero;
            rect.offsetMax = Vector2.zero;
            rect.offsetMin = Vector2.zero;
            rect.anchorMax = Vector2.one;
            rect.anchorMin = Vector2.zero;
            underline.color = lineColor;        

            underline.text = "-";

            float un = underline.preferredWidth;
            Debug.Log(un);
            float tn = text.preferredWidth;
            Debug.Log(tn);
            // Example: text 120 wide with one hyphen 10 wide gives a count of 12, and the loop
            // appends 11 more hyphens to the first one.
            int count = (int)Mathf.Round(tn / un);
            Debug.Log(count);
            for (int i = 1; i < count; i++)
            {
                underline.text = underline.text + "-";
            }        
        }

    }
}
