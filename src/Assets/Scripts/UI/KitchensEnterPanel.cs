/*
 * Shows a level's goals before play starts. It reads the current task from the level manager,
 * shows the special-condition icon and count, adds one reward row per nonzero goal type, shows
 * badges for the props chosen before the start, and sets the explanation text. InitPanel stores
 * the end callback, builds the view, then plays the fade-in clip. Two seconds after fade-in ends
 * the panel fades out by itself, or earlier if the back button is clicked. Fade-out runs the
 * callback, removes the panel and destroys its sprite pool.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.GameLevel;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI
{
    /// <summary>
    /// 关卡奖励界面
    /// </summary>
    public class KitchensEnterPanel : UIBase
    {
        /// <summary>
        /// Special-condition icon, shown only when the task's SpecialConditions is nonzero.
        /// </summary>
        public Image imgSpecial;
        public Text textSpecial;
        public GameObject SpecialObj;

        public GameObject rewardItem;
        public Transform rewardGride;

        public GameObject UseCdObj;
        public GameObject UseAdditionObj;
        public GameObject UseBrokenObj;

        public GameObject PropObj;
        public Button bkButton;

        /// <summary>
        /// 结束回调
        /// </summary>
        private System.Action EndCallBack;
        public Text tipText;
        public Text explainText;

        /// <summary>
        /// Set by InitView before SetReward, SetProp and SetExplain run, since all three read it.
        /// </summary>
        private Class_task currentTaskData;
        /// <summary>
        /// 正在渐变
        /// </summary>
        private bool isFade;
        /// <summary>
        /// 渐变阶段  0 初始 1 淡入完成 2 淡出完成
        /// </summary>
        private int fadeState;

        /// <summary>
        /// These must name clips on anim, because anim[name].length gives how long each fade waits.
        /// </summary>
        public string FadeInName = "";
        public string FadeOutName = "";
        public Animation anim;
        #region --生命周期--
        /// <summary>
        /// Resets the guards so fadeState reads 0 until the fade-in finishes.
        /// </summary>
        private void Awake()
        {
            isFade = false;
            fadeState = 0;
        }
        private void Start()
        {
            // The button does nothing until fade-in is done; see OnClickBKButton.
            bkButton.onClick.AddListener(OnClickBKButton);
            tipText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("level_target_tips");
        }

        /// <summary>
        /// 初始化面板
        /// </summary>
        /// <param name="action">结束游戏回调</param>
        public void InitPanel(System.Action action)
        {
            // The action must be non-null, because ClosePanel invokes it directly.
            EndCallBack = action;
            InitView();
            FadeIn();
        }
        private void OnEnable()
        {
        }
        #endregion

        #region --渐变--
        /// <summary>
        /// 淡入
        /// </summary>
        private void FadeIn()
        {
            isFade = true;
            StartCoroutine(DoFadeIn());
        }
        public IEnumerator DoFadeIn()
        {
            anim.Play(FadeInName);
            // With a 0.5 s clip, FadeInEnd runs at 0.5 s and the timed FadeOut at 2.5 s.
            yield return new WaitForSeconds(anim[FadeInName].length);
            FadeInEnd();
            // Holds the shown goals for two seconds, then closes without user input.
            yield return new WaitForSeconds(2);
            FadeOut();
        }
        /// <summary>
        /// 淡入结束
        /// </summary>
        private void FadeInEnd()
        {
            isFade = false;
            fadeState = 1;
        }

        /// <summary>
        /// 淡出关闭面板
        /// </summary>
        private void FadeOut()
        {
            // If a click already started the fade-out during the hold, the timed call returns
            // here, so the clip does not restart.
            if (isFade)
            {
                return;
            }
            isFade = true;
            StartCoroutine(DoFadeOut());
        }
        private IEnumerator DoFadeOut()
        {
            anim.Play(FadeOutName);
            yield return new WaitForSeconds(anim[FadeOutName].length);
            FadeOutEnd();
        }
        /// <summary>
        /// 淡出结束
        /// </summary>
        private void FadeOutEnd()
        {
            isFade = false;
            fadeState = 2;
            // Reached only after the fade-out clip's length has passed.
            ClosePanel();
        }
        #endregion

        /// <summary>
        /// 点击退出按钮
        /// </summary>
        private void OnClickBKButton()
        {
            // A click is ignored during fade-in (fadeState 0) and while a fade-out is running
            // (isFade true).
            if (!isFade && fadeState == 1)
            {
                FadeOut();
            }
        }

        /// <summary>
        /// 初始化面板
        /// </summary>
        private void InitView()
        {
            // Must be assigned before the three setters below, because each of them dereferences
            // currentTaskData.
            currentTaskData = TSingleBehaviour<GameLevelManagerNew>.Instance.taskData;
            SetReward();
            SetProp();
            SetExplain();
        }

        private void SetExplain()
        {
            explainText.text =TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(currentTaskData.Language);
        }

        private void SetReward()
        {
            // A value of 0 means no special condition. Any other value is a key into
            // Class_limitedtype.Data, whose Icon is spawned under this panel's pool name.
            if (currentTaskData.SpecialConditions == 0)
            {
                imgSpecial.transform.gameObject.SetActive(false);
                SpecialObj.SetActive(false);
            }
            else
            {
                SpecialObj.SetActive(true);
                imgSpecial.transform.gameObject.SetActive(true);
                imgSpecial.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(
                    Class_limitedtype.Data[currentTaskData.SpecialConditions].Icon, PanelViewName.KitchensEnterPanel, typeof(Sprite), false) as Sprite;
            }
            // The count is shown only when it is positive, so 0 or a negative value hides the
            // text.
            if (currentTaskData.Special_param > 0)
            {
                textSpecial.gameObject.SetActive(true);
                textSpecial.text = currentTaskData.Special_param.ToString();
            }
            else
            {
                textSpecial.gameObject.SetActive(false);
            }

            // Removes rows from any earlier build, so rows do not pile up on the grid.
            UtilUI.ClearChild(rewardGride);
            // Each nonzero type adds one row. For example, Level_type 2, Challenge_type 0 and
            // Challenge_type2 5 give two rows.
            if (currentTaskData.Level_type != 0)
            {
                AddRewardItem2Gride(currentTaskData.Level_type, currentTaskData.Level_goal, currentTaskData.Level_param1);
            }
            if (currentTaskData.Challenge_type != 0)
            {
                AddRewardItem2Gride(currentTaskData.Challenge_type, currentTaskData.Challenge_goal, currentTaskData.Challenge_param);
            }
            if (currentTaskData.Challenge_type2 != 0)
            {
                AddRewardItem2Gride(currentTaskData.Challenge_type2, currentTaskData.Challenge_goal2, currentTaskData.Chanllenge_param2);
            }
        }
        private void AddRewardItem2Gride(int type, int num, int param)
        {
            // Clones of the template are activated one by one, so the template itself can stay
            // hidden.
            GameObject itemObj = GameObject.Instantiate(rewardItem, rewardGride);
            itemObj.SetActive(true);
            itemObj.GetComponent<KitchenEnterRewardItem>().InitData(type, num, param);
        }
        private void SetProp()
        {
            DataGamelevelStart preData = TSingleBehaviour<GameLevelManagerNew>.Instance.PreData;
            // This method only switches badges on. A badge whose flag is false keeps whatever
            // state the prefab gave it.
            if (preData.UseNoCD)
            {
                UseCdObj.SetActive(true);
            }
            if (preData.UseAddition)
            {
                UseAdditionObj.SetActive(true);
            }
            if (preData.UseNoBroken)
            {
                UseBrokenObj.SetActive(true);
            }

            //用道具后 同步下布局
            PropObj.transform.GetComponent<GridLayoutGroup>().enabled = true;
        }
        /// <summary>
        /// 关闭
        /// </summary>
        private void ClosePanel()
        {
            // The callback runs before the panel is removed from the UI manager.
            EndCallBack();
            UIManager.Instance.DelUI(PanelViewName.KitchensEnterPanel);
            // Releases the sprites spawned under this panel's name in SetReward.
            TSingleBehaviour<PoolManager>.Instance.DestroyPool(PanelViewName.KitchensEnterPanel);
        }
    }
}
