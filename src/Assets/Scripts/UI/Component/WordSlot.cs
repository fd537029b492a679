/*
 * Shows one word and plays a named Animation clip on it, then calls the stored callback once the
 * clip's length has passed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component
{
    public class WordSlot : MonoBehaviour
    {
        public Text text;
        public Animation anim;
        public string fadeName;
        [HideInInspector]
        public rollWordPanel parentUI;
        [HideInInspector]
        public Action endCallBack;
        public void SetStr(string str)
        {
            text.text = str;
        }

        public void PlayAnim(Action callback)
        {
            // A second call before the first one finishes overwrites this field, so every running
            // coroutine calls the newest callback.
            endCallBack = callback;
            StartCoroutine(DoAnim());
        }

        IEnumerator DoAnim()
        {
            anim.Play(fadeName);
            // If this object is deactivated during the wait, the coroutine stops and the callback
            // is never called.
            yield return new WaitForSeconds(anim[fadeName].length);
            if(endCallBack != null)
            {
                endCallBack();
            }
            yield return 0;
        }
    }
}
