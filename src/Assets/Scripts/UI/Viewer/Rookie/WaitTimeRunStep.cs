/*
 * A guide step that advances the panel by itself after ClickTime seconds of real time, with no
 * target to click.
 */
using UnityEngine;
using System.Collections;

namespace Assets.Scripts.UI.Viewer.Rookie
{
    public class WaitTimeRunStep : ClickTypeBase
    {
        private void Awake()
        {
            base.Awake();
        }

        void Start()
        {
            
        }

        public override void InitData(Class_rookie rookiData)
        {
            objClickRes = null;
            _rookiData = rookiData;

            StartCoroutine(WaitForSecond(rookiData.ClickTime));
            StartSpecialSet();
        }


        IEnumerator WaitForSecond(float time)
        {
            // WaitForSecondsRealtime ignores Time.timeScale. Deactivating the object in RemoveDel
            // stops this coroutine before it fires.
            yield return new WaitForSecondsRealtime(time);
            rookiePanel.ClickRes();
        }
        public override void RemoveDel()
        {
            CloseSpecialSet();
            gameObject.SetActive(false);
        }
        
        private void Update()
        {
            
        }
    }
}
