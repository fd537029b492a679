/*
 * Runs a machine that bakes an output item and hands it on when clicked. Start looks up the tool
 * data for ToolsTypeId at the panel's level, and InitData sets the bake time and per-level
 * animations from it. A click while idle starts StartMaking. When baking ends it sets mIsOK and,
 * unless spoiling is forbidden, starts GoBadLorroVo. A click while mIsOK offers the output to
 * IceCreateNew, and AddMaterialSuccess resets the machine. mWork and mIsOK decide what a click
 * does and also drive the looping making sound.
 */
namespace Assets.Scripts.kitchensPanelNew.Waffle
{
    using System.Collections;
    using System.Collections.Generic;
    using Assets.Scripts.Event;
    using Assets.Scripts.FrameWork.Managers;
    using Assets.Scripts.kitchensPanel;
    using Assets.Scripts.kitchensPanelNew.LorroVo;
    using DG.Tweening;
    using UDCore.UD.Single;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// Bakes an output item over a timed countdown and offers it to the lorrovo station on click.
    /// If the item is not taken, it melts after its material's MeltTime unless the panel forbids
    /// spoiling.
    /// </summary>
    public class KitchensWaffleMachine : MonoBehaviour
    {
        public KitchensPanelNew PanelNew;
        public KitchensLorroVoNew IceCreateNew;
        public string ToolsTypeId;
        private List<string> mPlaceMaterialID = new List<string>();
        private string[] mOutputMaterialIDArr;
        private string mOutputMaterialID;
        private bool mWork = false;
        private bool mIsOK = false;
        private bool mIsBad = false;
        public GameObject objCountDown_1;
        public Image imgProc_1;
        public GameObject objCountDown_2;
        public Image imgProc_2;
        public RawImage MachineImg;
        private float mCreateTime;

        private Animation mAnimation;
        private string mAniCreateName;
        private string mAniMeltName;
        private string mAniClickName;
        public Animation ClickAnimation;
        public List<Animation> AniList = new List<Animation>();
        public List<string> AniCreateNameList = new List<string>();
        public List<string> AniMeltNameList = new List<string>();
        public List<string> AniClickNameList = new List<string>();

        private int mIndexId = -1;
        private int mMakeCount;
        private int mMaxLevel;
        public Transform ThrowRoot;
        private Vector3 mThrowRootV3;

        public string soundMakeingName;

        #region MonoBehaviour
        void Start()
        {
            // Both lookups trim trailing spaces from the ID.
            int Grade = this.PanelNew.GetToolTypeLv(this.ToolsTypeId.TrimEnd());
            Class_tools tool = GameDataManager.Instance.getToolsData(this.ToolsTypeId, Grade);
            // With no tool data, InitData is skipped, so the bake time and animations keep their
            // defaults.
            if (tool != null)
            {
                this.InitData(tool, Grade);
            }
            // Saved so ClearState can put ThrowRoot back after GotoTrashCan tweens it away.
            mThrowRootV3 = ThrowRoot.localPosition;
        }
        #endregion

        #region 工具数据

        /// <summary>
        /// 初始化机器
        /// </summary>
        public void InitData(Class_tools tool, int grade)
        {
            // The grade is also the 1-based index InitAnimation uses to pick per-level animations.
            this.mMakeCount = grade;
            // Both IDs are semicolon-separated lists, so "a;b" gives two entries.
            this.mPlaceMaterialID = new List<string>(tool.PlaceMaterialID.Split(';'));
            this.mOutputMaterialIDArr = tool.OutputMaterialID.Split(';');
            this.mCreateTime = tool.MakingTime;
            bool isPosition = tool.IsPosition == 1;
            if (this.MachineImg != null)
            {
                string resName = tool.ResourceName;
                if (!string.IsNullOrEmpty(resName))
                {
                    this.MachineImg.texture = PanelNew.LoadTextureIcon(resName);
                }
                else
                {
                    // With no resource name, the existing texture is kept and only made visible.
                    this.MachineImg.enabled = true;
                }
            }
            this.mMaxLevel = tool.MaxLevel;
            InitAnimation(grade);
        }

        /// <summary>
        /// 初始化动画
        /// </summary>
        /// <param name="count"></param>
        private void InitAnimation(int count)
        {
            // Each list is indexed by count as 1-based and clamped to its last entry; for example,
            // count 3 with two animations uses AniList[1]. An empty list leaves its field
            // unchanged, and count must be at least 1 when a list is non-empty.
            int num = AniList.Count;
            if (num >= count)
            {
                this.mAnimation = AniList[count - 1];
            }
            else if (num > 0)
            {
                this.mAnimation = AniList[num - 1];
            }

            num = AniCreateNameList.Count;
            if (num >= count)
            {
                this.mAniCreateName = AniCreateNameList[count - 1];
            }
            else if (num > 0)
            {
                this.mAniCreateName = AniCreateNameList[num - 1];
            }

            num = AniMeltNameList.Count;
            if (num >= count)
            {
                this.mAniMeltName = AniMeltNameList[count - 1];
            }
            else if (num > 0)
            {
                this.mAniMeltName = AniMeltNameList[num - 1];
            }

            num = AniClickNameList.Count;
            if (num >= count)
            {
                this.mAniClickName = AniClickNameList[count - 1];
            }
            else if (num > 0)
            {
                this.mAniClickName = AniClickNameList[num - 1];
            }
        }
        #endregion
        #region 触发
        public void ClickMaterialItem()
        {
            // Clicks are ignored while mIndexId holds its initial -1.
            if (mIndexId == -1)
            {
                return;
            }
            // Once baking has finished, a click hands the output to the lorrovo station instead
            // of baking again.
            if (mIsOK)
            { 
                // Plays the machine's own click clip when HaveMaterialFood is true, otherwise the
                // standalone ClickAnimation; AddMaterial is called in both cases.
                if (IceCreateNew.HaveMaterialFood(mOutputMaterialID))
                {
                    if (this.mAnimation != null)
                    {
                        this.mAnimation.Stop();
                        this.mAnimation.Play(this.mAniClickName);
                    }
                }
                else
                {
                    if (ClickAnimation != null)
                    {
                        ClickAnimation.Stop();
                        ClickAnimation.Play();
                    }
                }
                // The callback resets the machine on success or plays the wrong-food sound on
                // failure.
                IceCreateNew.AddMaterial(mOutputMaterialID, AddMaterialSuccess);
            }
            else if (!this.mWork)
                this.StartCoroutine(this.StartMaking());
        }

        /// <summary>
        /// 开始制作
        /// </summary>
        /// <returns></returns>
        private IEnumerator StartMaking()
        {
            // Also starts the looping making sound when soundMakeingName is set.
            this.SetWorkStatus(true);
            if (this.mAnimation != null)
            {
                this.mAnimation.gameObject.SetActive(true);
                if (PanelNew.taskData.ChapterId != 3) //特殊处理,饼干机显示
                    this.MachineImg.enabled = false;
                this.mAnimation.Stop();
                this.mAnimation.Play(this.mAniCreateName);
                // Speed is clip length divided by bake time, so the create clip spans the whole
                // bake; a 2 s clip with a 4 s bake plays at 0.5.
                if (PartyMakingTime>0)
                    this.mAnimation[this.mAniCreateName].speed = (float)(this.mAnimation[this.mAniCreateName].clip.length / PartyMakingTime);
                else
                    this.mAnimation[this.mAniCreateName].speed = (float)(this.mAnimation[this.mAniCreateName].clip.length / this.mCreateTime);
            }
            // A panel-wide KitchensMakingTime above zero replaces the tool's MakingTime and skips
            // the countdown bar.
            if(PartyMakingTime>0)
                yield return new WaitForSeconds(PartyMakingTime);
            else
            {
                imgProc_1.fillAmount = 0;
                this.objCountDown_1.SetActive(true);
                // The fill tween lasts as long as the wait below, so the bar reaches full just as
                // baking ends.
                this.imgProc_1.DOFillAmount(1, mCreateTime).SetEase(Ease.Linear);
                yield return new WaitForSeconds(this.mCreateTime);
                this.objCountDown_1.SetActive(false);
            }
            // This stops the loop sound but leaves mWork true, so the next click takes the mIsOK
            // branch.
            this.SetOkStatus(true);
            if (!ForbidGoBad)
                this.StartCoroutine("GoBadLorroVo");
        }
        /// <summary>
        /// 制作完冰淇淋之后，变坏
        /// </summary>
        /// <returns></returns>
        private IEnumerator GoBadLorroVo()
        {
            // The output material's MeltTime sets the countdown length.
            float mGoBadTime = Class_material.Data[mOutputMaterialID].MeltTime;
            yield return 1;

            imgProc_2.fillAmount = 1;
            objCountDown_2.SetActive(true);
            float mGoBadCountDown = mGoBadTime;
            // The fill drops from 1 toward 0; with MeltTime 10 and 4 s elapsed it shows 0.6. The
            // loop ends once the countdown falls below zero.
            while (mGoBadCountDown >= 0)
            {
                yield return null;
                mGoBadCountDown -= Time.deltaTime;
                imgProc_2.fillAmount = mGoBadCountDown / mGoBadTime;
            }

            objCountDown_2.SetActive(false);
            SetOkStatus(false);
            mIsBad = true;
            this.SetWorkStatus(false);

            if (this.mAnimation != null)
            {
                this.mAnimation.Stop();
                this.mAnimation.Play(this.mAniMeltName);
                // Waits the melt clip's length before hiding the animation and restoring the
                // machine image.
                yield return new WaitForSeconds(this.mAnimation[this.mAniMeltName].length);
                this.mAnimation.Stop(this.mAniMeltName);
                this.mAnimation.gameObject.SetActive(false);
                this.MachineImg.enabled = true;
                // ClearState runs only when an animation exists; without one, mIsBad stays true
                // and the lines above are the only reset.
                ClearState();
            }
        }

        /// <summary>
        /// Flies ThrowRoot to the panel's trash can over 0.3 s and then resets; with no trash can,
        /// it resets at once.
        /// </summary>
        private void GotoTrashCan()
        {
            if (PanelNew.aniTrashCan != null)
            {
                ThrowRoot.DOMove(PanelNew.aniTrashCan.transform.position, 0.3f).OnComplete(FlyTrashCanComplete);
            }
            else
            {
                ClearState();
            }
        }

        private void FlyTrashCanComplete()
        {
            // Resets first, which also returns ThrowRoot to its saved position, then plays the
            // trash can and raises the discard event.
            ClearState();
            PanelNew.aniTrashCan.Play();
            Assets.Scripts.Event.EventMgr.Instance.DispatchEvent<UnityEngine.Transform>(new Assets.Scripts.Event.CoreEvent<UnityEngine.Transform>(Assets.Scripts.Event.EnumEventType.Kitchen_Food_Discarded, PanelNew.aniTrashCan.transform));
        }

        /// <summary>
        /// 清理临时信息
        /// </summary>
        private void ClearState()
        {
            // Stops the bake and melt coroutines first so neither can set flags after the reset.
            StopAllCoroutines();
            SetWorkStatus(false);
            SetOkStatus(false);
            mIsBad = false;
            objCountDown_1.SetActive(false);
            objCountDown_2.SetActive(false);
            if (ThrowRoot != null)
            {
                ThrowRoot.localPosition = mThrowRootV3;
            }
            if (this.mAnimation != null)
            {
                this.mAnimation.Stop();
                this.mAnimation.gameObject.SetActive(false);
                this.MachineImg.enabled = true;
            }
        }
        #endregion
        #region 外界访问
        /// <summary>
        /// 添加材料完成
        /// </summary>
        /// <param name="isSuccess"></param>
        private void AddMaterialSuccess(bool isSuccess)
        {
            // On success this repeats ClearState's reset except for moving ThrowRoot, then plays
            // the click effect at the machine and the get-food sound.
            if (isSuccess)
            {
                StopAllCoroutines();
                SetWorkStatus(false);
                SetOkStatus(false);
                mIsBad = false;
                objCountDown_1.SetActive(false);
                objCountDown_2.SetActive(false);
                if (this.mAnimation != null)
                {
                    this.mAnimation.Stop();
                    this.mAnimation.gameObject.SetActive(false);
                    this.MachineImg.enabled = true;
                }
                EventMgr.Instance.DispatchEvent(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, this.gameObject.transform.position));
                FModBridge.GetFood();
            }
            else
            {
                //播放提示这个地方不能放入
                FModBridge.GiveWrongFood();
            }
        }
        #endregion
        #region 属性
        /// <summary>
        /// 制作时间
        /// </summary>
        private float PartyMakingTime
        {
            get
            {
                // A value above zero overrides the tool's MakingTime in StartMaking.
                return PanelNew.KitchensMakingTime;
            }
        }
        private bool ForbidGoBad
        {
            get
            {
                return PanelNew.ForbidGoBad;
            }
        }
        /// <summary>
        /// True from StartMaking until the food is taken, melts or is cleared, including while
        /// finished food waits.
        /// </summary>
        public bool isWork
        {
            get
            {
                return mWork;
            }
        }
        #endregion
        /// <summary>
        /// Keeps the making loop sound in step with mWork; with an empty soundMakeingName, no audio
        /// call is made.
        /// </summary>
        private void SetWorkStatus(bool result)
        {
            this.mWork = result;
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

        /// <summary>
        /// Only the true case touches audio, stopping the loop as baking ends; resets rely on
        /// SetWorkStatus(false) to stop it.
        /// </summary>
        private void SetOkStatus(bool result)
        {
            this.mIsOK = result;
            if (!string.IsNullOrEmpty(soundMakeingName))
            {
                if (mIsOK)
                {
                    FmodManager.Instance.StopAudioLoop(soundMakeingName);
                }
            }
        }

    }
}
