/*
 * Base for the guide's click-type components, each placed directly under a RookiePanel. InitData
 * wires the object's Button to RookiePanel.ClickRes and applies the step's SpecialSet effect, and
 * RemoveDel reverts that effect where a revert exists and detaches the listener. Awake must run
 * before InitData, because it looks up the panel and the button those calls use. Helpers let
 * subclasses check a target, move the panel's finger pointer onto it with the step's PosX/PosY
 * offset, and end the whole guide after too many failed lookups.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Rookie
{

    public class ClickTypeBase : MonoBehaviour
    {

        [HideInInspector]
        public GameObject objClickRes;
        protected Transform ObjTrans;
        protected Transform OutLine;
        protected RookiePanel rookiePanel;
        protected Button ActionButton;
        protected Class_rookie _rookiData;
        /// <summary>
        /// FindResFall ends the guide once findResNum exceeds this value, so on the 61st failure
        /// since the counter was last reset.
        /// </summary>
        private int findResMaxNum = 60;

        private int currentSpeSet;
        protected int findResNum = 0;

        protected void Awake()
        {
            // The direct parent must hold a RookiePanel, or rookiePanel stays null.
            rookiePanel = this.transform.parent.GetComponent<RookiePanel>();
            // ActionButton stays null without a Button, and both InitData and RemoveDel
            // dereference it.
            if (GetComponent<Button>() != null)
            {
                ActionButton = GetComponent<Button>();
            }
        }
        // Use this for initialization
        void Start()
        {

        }

        /// <summary>
        /// 资源是否准备。加载中，或者隐藏资源。排除。
        /// </summary>
        /// <param name="go"></param>
        /// <returns></returns>
        protected bool IsResReady(GameObject go)
        {
            // activeSelf reads only this object's own flag, so a target whose parent is hidden
            // still counts as ready.
            if (go != null && go.activeSelf == true)
            {
                return true;
            }
            return false;
        }

        protected void FindResFall()
        {
            Debug.LogError("路径填错了？没找到点击物件：" + this._rookiData.ClickRes);
            // Example: with the limit at 60, the 61st call resets the counter to 0 and finishes
            // the current guide.
            findResNum++;
            if (findResNum > findResMaxNum)
            {
                findResNum = 0;
                this.rookiePanel.FinishCurrentRookie();
            }
        }

        public virtual void InitData(Class_rookie rookiData)
        {
            _rookiData = rookiData;
            ActionButton.onClick.AddListener(rookiePanel.ClickRes);
            StartSpecialSet();
        }

        public virtual void RemoveDel()
        {
            CloseSpecialSet();
            ActionButton.onClick.RemoveListener(rookiePanel.ClickRes);
        }

        protected void SetFingerPosition(GameObject resTra)
        {
            if (resTra != null)
            {
                rookiePanel.transFinger.position = resTra.transform.position;
          
                // Z is set by UtilUI.SetLocalPositionZ20 before the offset is added, and the
                // offset is applied in local space.
                UtilUI.SetLocalPositionZ20(rookiePanel.transFinger);
                rookiePanel.transFinger.localPosition += new Vector3(_rookiData.PosX, _rookiData.PosY, 0);
                rookiePanel.transFinger.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// 触点强制调成Vector3
        /// </summary>
        /// <param name="v3"></param>
        protected void SetFingerPosition(Vector3 v3)
        {
            // Unlike the GameObject overload, this takes v3 as a world position and skips the Z
            // adjustment.
            rookiePanel.transFinger.position = v3;
            rookiePanel.transFinger.localPosition += new Vector3(_rookiData.PosX, _rookiData.PosY, 0);
            if (rookiePanel.transFinger.gameObject.activeSelf == false)
            {
                rookiePanel.transFinger.gameObject.SetActive(true);
            }
        }
        /// <summary>
        /// 开始特征，在进入资源阶段时调动
        /// </summary>
        protected void StartSpecialSet()
        {
            currentSpeSet = this._rookiData.SpecialSet;
            // Values come in pairs: 1/-1 call SetNoBroken(true/false), 3/-3 call
            // SetPauseClientProgress(true/false), and 4/-4 call PauseGameProgress(false/true). 2
            // freezes time and -2 restores StandardTimeScale. Any other value, 101–199 included,
            // does nothing here.
            switch (this._rookiData.SpecialSet)
            {
                case -4:
                    TSingleBehaviour<GameLevelManagerNew>.Instance.PauseGameProgress(true);
                    break;
                case -3:
                    TSingleBehaviour<GameLevelManagerNew>.Instance.SetPauseClientProgress(false);

                    break;
                case -2:
                    Time.timeScale = TSingleBehaviour<GameLevelManagerNew>.Instance.StandardTimeScale;
                    break;
                case -1:
                    TSingleBehaviour<GameLevelManagerNew>.Instance.SetNoBroken(false);

                    break;
                case 1:
                    TSingleBehaviour<GameLevelManagerNew>.Instance.SetNoBroken(true);

                    break;
                case 2:
                    Time.timeScale = 0.0f;
                    // SetFx hides the panel's mask at once rather than after RookiePanel's 0.2 s
                    // delayed call.
                    UIBase uiBase = UIManager.Instance.GetUI(PanelViewName.RookiePanel);

                    if (uiBase != null)
                    {
                        (uiBase as RookiePanel).SetFx();
                    }

                    break;
                case 3:
                    TSingleBehaviour<GameLevelManagerNew>.Instance.SetPauseClientProgress(true);

                    break;
                case 4:
                    TSingleBehaviour<GameLevelManagerNew>.Instance.PauseGameProgress(false);

                    break;
            }

        }
        /// <summary>
        /// 结束特征、在离开资源阶段调动
        /// </summary>
        protected void CloseSpecialSet()
        {

            // Only SpecialSet 2 is undone on close, and the other time and progress changes stay
            // in effect after the step ends.
            if (this._rookiData.SpecialSet == 2)
            {
                Time.timeScale = TSingleBehaviour<GameLevelManagerNew>.Instance.StandardTimeScale;
            }
            else if (this._rookiData.SpecialSet > 100 && this._rookiData.SpecialSet < 200)
            {
                // The exclusive range 101–199 maps to a tutorial id by its last two digits, for
                // example 107 % 100 = 7.
                int tutorialId = this._rookiData.SpecialSet % 100;
                EventMgr.Instance.DispatchEvent<int>(new CoreEvent<int>(EnumEventType.ET_ROOKIE_FINISH, tutorialId));


            }
        }

        void Update()
        {

        }

    }
}
