/*
 * Places a fixed guide button at the step's PosX/PosY anchored position instead of tracking
 * another element. It connects Obj's own Button to rookiePanel.ClickRes, and RemoveDel removes
 * that listener and hides the object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Rookie
{
    public class BlackPointButton : ClickTypeBase
    {
        void Awake()
        {
            base.Awake();
            this.ObjTrans = this.transform.Find("Obj");
        }
        // Use this for initialization
        void Start()
        {

        }
        public override void InitData(Class_rookie rookiData)
        {
            this.ObjTrans = this.transform.Find("Obj");
            this._rookiData = rookiData;
            this.objClickRes = null;
            Debug.Log("shezhiweizhi:" + rookiData.PosX + ":" + rookiData.PosY);
            ObjTrans.GetComponent<RectTransform>().anchoredPosition = new Vector2(rookiData.PosX, rookiData.PosY);
            // objClickRes stays null because the click target is Obj itself, so no polling repeat
            // is started.
            ActionButton = ObjTrans.GetComponent<Button>();
            this.ActionButton.onClick.AddListener(rookiePanel.ClickRes);
            StartSpecialSet();
        }
        public override void RemoveDel()
        {
            CloseSpecialSet();
            this.ActionButton.onClick.RemoveListener(rookiePanel.ClickRes);
            this.gameObject.SetActive(false);
        }
        void Update()
        {

        }
    }
}
