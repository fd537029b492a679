/*
 * Drives one milkshake machine and its row of cups. On Start it looks up the tool data for the
 * panel's current level. A locked tool hides every cup and the machine itself. An unlocked tool
 * enables the first MakingTrench cups, picks a making animation by level, and loads the machine
 * sprite or texture. A click starts the startMaking coroutine, with mWork blocking re-entry until
 * it ends. The coroutine plays the making animation stretched to the making time, shows a
 * countdown fill when the panel sets no override time, and then fills every empty active cup with
 * the output food. The ready-start and unlock-effect listeners chain exactly as in the cup class.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UDCore.UD.Unity;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.Event;
using DG.Tweening;
using Assets.Scripts.UI.Component.Effect;

namespace Assets.Scripts.kitchensPanelNew.Milk
{
    public class KitchensMilkShakeMachine : MonoBehaviour
    {
        public KitchensPanelNew panel;
        //奶昔杯子实例
        public List<KitchensMilkShakeItemBase> milkShakeItem = new List<KitchensMilkShakeItemBase>();
        //软件通过倒入的杯子
        private List<KitchensMilkShakeItemBase> mMilkShakeItemActive = new List<KitchensMilkShakeItemBase>();
        //杯子下边的砧板
        public List<GameObject> objBottom = new List<GameObject>();
        //花子滚动实例
        public List<Animation> huziFxAni = new List<Animation>();
        public List<Animation> milkFxAni = new List<Animation>();
        //倒入牛奶后遮盖在杯子上
        public List<GameObject> milkFxObj = new List<GameObject>();
        //制作时的动画数组
        public List<Animation> MakingAniList = new List<Animation>();
        //对应制作时的名字
        public List<string> MakingAniName = new List<string>();
        //机器图片
        public Image imgMilkShakeMachine;
        //机器图片
        public RawImage rawImageMachine;
        //对应机械类型
        public string ToolsType;
        //倒计时特效
        public GameObject objCountDown;
        //倒计时时间控制
        public Image imgProc;

        /// <summary>
        /// The food id handed to each cup when a batch finishes.
        /// </summary>
        private string mOutputFood;
        /// <summary>
        /// Making time from the tools row. It is used only when the panel's KitchensMakingTime is
        /// 0.
        /// </summary>
        private float mCreateTime;
        /// <summary>
        /// True from the click until the batch is handed out. It also drives the looping making
        /// sound.
        /// </summary>
        private bool mWork = false;
        public Animation MakingAnimation;
        /// <summary>
        /// Stays null when MakingAniList is non-empty but shorter than the tool level, so no making
        /// animation plays.
        /// </summary>
        private Animation mMakingAnim;
        private string mMakingAniName;
        public string soundMakeingName;

        public Animation mClickAnim;
        public string newTabAnimName;
        public string newTabEffect;
        private TemplateEffectCachePlay effectPlay;

        private void Start()
        {
            effectPlay = GetComponent<TemplateEffectCachePlay>();
            // ToolsType is trimmed in place so later level lookups and the integer parse in
            // PlayUnlockAnim see the trimmed text.
            ToolsType = ToolsType.TrimEnd();
            int toolTypeLV = panel.GetToolTypeLv(ToolsType.TrimEnd());
            Class_tools data = GameDataManager.Instance.getToolsData(ToolsType, toolTypeLV);
            if (null != data)
            {
                if (panel.CheckUnlock(data.ToolsType.ToString()) == true)
                {
                    // This is the level of the tool that makes the food's single material. It is
                    // forwarded to the cups as foodgrade.
                    int toolTypeFoodLv = 0;
                    string outputFood = data.OutputFood;
                    if (Class_food.Data.ContainsKey(outputFood))
                    {
                        string foodMaterial = Class_food.Data[outputFood].Material;
                        string[] strsMaterial = foodMaterial.Split(';');
                        // A recipe such as "a;b" splits into two parts, so it logs an error and
                        // leaves the level at 0.
                        if (strsMaterial.Length == 1)
                        {
                            if (Class_material.Data.ContainsKey(strsMaterial[0]))
                            {
                                string materialType = Class_material.Data[strsMaterial[0]].ToolsType;
                                toolTypeFoodLv = panel.GetToolTypeLv(materialType);
                            }
                        }
                        else
                        {
                            Debug.LogError("机器只能产出一种食物，配表有误或者方法使用有误");
                        }
                    }

                    // A missing or unknown material gives 0, which is raised to 1 so the cups
                    // receive a level of at least 1.
                    if (toolTypeFoodLv <= 0)
                    {
                        toolTypeFoodLv = 1;
                    }
                    mCreateTime = data.MakingTime;
                    mOutputFood = data.OutputFood;
                    if (null != imgMilkShakeMachine)
                    {
                        imgMilkShakeMachine.sprite = panel.LoadSprIcon(data.ResourceName);
                        imgMilkShakeMachine.SetNativeSize();
                    }

                    if (null != rawImageMachine)
                    {
                        rawImageMachine.texture = panel.LoadTextureIcon(data.ResourceName);
                        rawImageMachine.SetNativeSize();
                    }

                    // An empty list falls back to MakingAnimation. Otherwise the entry at level
                    // minus one is used; level 2 picks index 1.
                    if (MakingAniList.Count == 0)
                    {
                        mMakingAnim = MakingAnimation;
                    }
                    else
                    {
                        if (MakingAniList.Count >= toolTypeLV)
                        {
                            mMakingAnim = MakingAniList[toolTypeLV - 1];
                        }

                    }

                    // The clip name is indexed by level separately from the animation list, so a
                    // name can be chosen even when mMakingAnim is null.
                    if (MakingAniName.Count >= toolTypeLV)
                    {
                        mMakingAniName = MakingAniName[toolTypeLV - 1];
                        //关闭制作特效播放第一帧
                        if (null != mMakingAnim)
                        {
                            mMakingAnim.gameObject.SetActive(true);
                            mMakingAnim.Play(mMakingAniName);

                            // The animation is activated, played, and its normalized time moved to
                            // the clip length value, so the machine sits at that pose until
                            // clicked.
                            mMakingAnim[mMakingAniName].normalizedTime = mMakingAnim[mMakingAniName].clip.length;
                        }
                    }

                    // MakingTrench decides how many cups take part, and the level is passed on as
                    // the cups' grade.
                    OpenCups(data.MakingTrench, toolTypeLV, toolTypeFoodLv);
                    if (data.IsShowAnimation == 1)
                    {
                        EventMgr.Instance.AddEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
                    }
                }
                else
                {
                    // A count of 0 hides every cup and its cutting board before the machine itself
                    // is deactivated.
                    OpenCups(0, 0, 0);
                    this.gameObject.SetActive(false);
                }
            }
        }
        private void OnReadyStart(CoreEvent<bool> e)
        {
            if (!panel.CheckToolsPlayed(ToolsType))
            {
                EventMgr.Instance.AddEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }
        private void OnDestroy()
        {
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }

        /// <summary>
        /// The first count slots are initialised and added to the active list, and the remaining
        /// slots are hidden. For example, count 2 with four slots activates slots 0 and 1 and hides
        /// slots 2 and 3. objBottom is indexed by the same i, so when non-empty it is expected to
        /// match milkShakeItem in length.
        /// </summary>
        private void OpenCups(int count, int grade,int foodgrade)
        {
            for (int i = 0; i < milkShakeItem.Count; i++)
            {
                if (i < count)
                {
                    milkShakeItem[i].InitData(foodgrade, grade, count);
                    mMilkShakeItemActive.Add(milkShakeItem[i]);
                }
                else
                {
                    milkShakeItem[i].SetVisible(false);
                    if (objBottom.Count > 0)
                    {
                        objBottom[i].SetActive(false);
                    }
                }
            }
        }

        public void ClickMileShakeMachine()
        {
            // Clicks during a batch are ignored. The coroutine is started by name, so the method
            // name must stay "startMaking".
            if (mWork == false)
            {
                SetWorkStatus(true);
                StartCoroutine("startMaking");
            }
        }

        private IEnumerator startMaking()
        {
            // The click effect plays only if some active cup is empty, but the batch runs either
            // way.
            if (CheckMileShakeToItem() == true)
            {
                EventMgr.Instance.DispatchEvent<Vector3>(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, this.gameObject.transform.position));
            }

            // Waits one frame before the animation and the countdown begin.
            yield return 1;
            //播放制作动画
            if (mMakingAnim != null)
            {
                mMakingAnim.Play(mMakingAniName);
                if (PartyMakingTime > 0)
                {
                    // The speed stretches the clip to the wait time. A 2 s clip with a 4 s making
                    // time plays at 0.5, so it ends as the wait ends.
                    mMakingAnim[mMakingAniName].speed = (float)mMakingAnim[mMakingAniName].clip.length / PartyMakingTime;
                }
                else
                {
                    mMakingAnim[mMakingAniName].speed = (float)mMakingAnim[mMakingAniName].clip.length / mCreateTime;
                }

            }
            // The countdown fill runs only without a panel override. It fills linearly from 0 to 1
            // over the same time the coroutine waits.
            if (PartyMakingTime == 0)
            {
                imgProc.fillAmount = 0;
                objCountDown.SetActive(true);
                imgProc.DOFillAmount(1, mCreateTime).SetEase(Ease.Linear);
                yield return new WaitForSeconds(mCreateTime);
                objCountDown.SetActive(false);

            }
            else
            {
                //开启制作倒计时
                yield return new WaitForSeconds(PartyMakingTime);
            }

            // The cups are filled before mWork is cleared, so a new click cannot start while this
            // batch is still being handed out.
            AddMileShakeToItem();
            SetWorkStatus(false);
        }
        //判断是否可以添加奶昔
        private bool CheckMileShakeToItem()
        {
            // Returns true as soon as one active cup is empty. It returns false when there are no
            // active cups.
            bool result = false;
            for (int i = 0; i < mMilkShakeItemActive.Count; i++)
            {
                if (mMilkShakeItemActive[i].isFull == false)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }
        //开始制作
        private void AddMileShakeToItem()
        {
            // Every empty active cup receives the same food id, and full cups keep what they hold.
            for (int i = 0; i < mMilkShakeItemActive.Count; i++)
            {
                if (mMilkShakeItemActive[i].isFull == false)
                {
                    mMilkShakeItemActive[i].AddMileShake(mOutputFood);
                }
            }
        }


        /// <summary>
        /// A nonzero panel value replaces the tools row's making time for both the animation speed
        /// and the wait.
        /// </summary>
        private float PartyMakingTime
        {
            get
            {
                return panel.KitchensMakingTime;
            }
        }
        private bool ForbidGoBad
        {
            get
            {
                return panel.ForbidGoBad;
            }
        }
        private void SetWorkStatus(bool result)
        {
            // The looping sound is started and stopped together with mWork, and no sound plays
            // when soundMakeingName is empty.
            mWork = result;
            if (!string.IsNullOrEmpty(soundMakeingName))
            {
                if (mWork)
                {
                    FmodManager.Instance.PlayAudioLoop(soundMakeingName);
                }
                else
                {
                    FmodManager.Instance.StopAudioLoop(soundMakeingName);
                }
            }
        }

        private void PlayUnlockAnim(CoreEvent<int> e)
        {
            // This matches the cup version: after a match the listener removes itself, so the
            // animation on mClickAnim and the effect play once.
            if (e.Data == int.Parse(ToolsType))
            {
                mClickAnim.Stop();
                mClickAnim.Play(newTabAnimName);
                effectPlay.effectName = newTabEffect;
                effectPlay.SetGroupName(EnumPoolGroupName.PoolGroup_KitchenPanel);
                effectPlay.showEffect(true);
                EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
        }

    }
}
