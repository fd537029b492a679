/*
 * Writes the given string into the notice panel's text component.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Notice
{
    public class NoticeTextPart : MonoBehaviour
    {
        public Text text;

        public void Init(string str)
        {
            text.text = str;
        }
    }
}
