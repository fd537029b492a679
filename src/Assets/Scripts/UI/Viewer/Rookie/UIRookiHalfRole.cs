/*
 * Shows a half-body guide character on the left or the right with a localized line and plays a
 * chosen animation clip.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;


namespace Assets.Scripts.UI.Viewer.Rookie
{
    public class UIRookiHalfRole : MonoBehaviour
    {


        public GameObject LeftObj;
        public GameObject RightObj;

       public AnimationClip[] leftAnimations;
       public AnimationClip[] rightAnimations;

        void Start()
        { 

        }

        public void InitData(Class_rookie rookiData)
        {
            
            // BoxType 1 selects the left side; any other value, including 0, selects the right.
            if (rookiData.BoxType == 1)
            {
                // Only the active side gets new text and a new clip; the hidden side keeps
                // whatever it had.
                RightObj.SetActive(false);
                LeftObj.SetActive(true);
                GameObject go = LeftObj.transform.Find("bg/dialogue").gameObject;
                if (go != null)/////重要！！！！！播放语言
                {
                    go.GetComponent<Text>().text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(rookiData.LangugeId);
                }
                // LangugeEffect indexes this side's clip array, so it must be between 0 and
                // length-1; for example, 2 needs at least three clips.
                LeftObj.GetComponent<Animation>().clip = leftAnimations[rookiData.LangugeEffect];
                LeftObj.GetComponent<Animation>().Play();
            }
            else
            {
                LeftObj.SetActive(false);
                RightObj.SetActive(true);
                GameObject go = RightObj.transform.Find("bg/dialogue").gameObject;
                if (go != null)/////重要！！！！！播放语言
                {
                    go.GetComponent<Text>().text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(rookiData.LangugeId);
                }
                RightObj.GetComponent<Animation>().clip = rightAnimations[rookiData.LangugeEffect];
                RightObj.GetComponent<Animation>().Play();
            }
        }

        void Update()
        {
        }
    }
}
