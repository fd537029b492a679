/*
 * A cup slot that holds one finished milkshake and either serves it or throws it away. The machine
 * calls InitData on each slot it enables, which caches the output material's price and type id and
 * sets the cup icon. The machine then fills the slot through AddMileShake. Clicking a full cup
 * asks the panel to hand the food to a customer. If the panel refuses, a half-second window opens
 * in which a second click flies the cup to the trash can. Serving and discarding both end in
 * GiveFlyComplete, which empties the slot and puts ThrowRoot back where Start found it.
 */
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
    /// <summary>
    /// Subclasses fill in PlayMakeAnimation and AddMaterial. The base class owns the full/empty
    /// state, the serve and discard flow, and the one-shot unlock animation.
    /// </summary>
    public class KitchensMilkShakeItemBase : MonoBehaviour, IMilkShakeItem
    {
        public KitchensPanelNew panel;
        public string ToolsType;
        public string NowToolsTypeId;
        public RawImage imgMilkShake;
        public int IndexPos;
        public Transform ThrowRoot;
        public GameObject FullFxObj;
        /// <summary>
        /// Set by AddMileShake and cleared only by GiveFlyComplete. While it is true, further
        /// AddMileShake calls are ignored.
        /// </summary>
        protected bool mIsFull = false;
        protected string mMilkShakeId;
        protected int mFoodPrice;
        private string mToolsTypeIdInit;
        protected int mMakeCount;
        protected string mOutputMaterialID;
        public Animation MakeAnimation_click;
        public List<string> MaterialAniNames;
        /// <summary>
        /// The local position of ThrowRoot, captured in Start, so it can be restored after the
        /// trash-can tween moves it.
        /// </summary>
        private Vector3 m_throwRoot;
        /// <summary>
        /// Armed by a refused serve and cleared by Update once more than delay seconds have passed.
        /// For example, a refusal at 10.0 s makes a click at 10.3 s discard the cup, while a click
        /// at 10.6 s tries to serve again.
        /// </summary>
        private bool isDown = false;
        private float lastIsDownTime = 0;
        private float delay = 0.5f;
        public string newTabAnimName;
        public string newTabEffect;
        private TemplateEffectCachePlay effectPlay;
        private void Start()
        {
            // ThrowRoot is optional, so the position is captured only when it is assigned.
            if (ThrowRoot != null)
            {
                m_throwRoot = ThrowRoot.localPosition;
            }
            effectPlay = GetComponent<TemplateEffectCachePlay>(); 
        }

        public virtual void InitData(int foodgrade, int grade, int makecount)
        {
            // The make count comes from the panel's level for the trimmed tool type, and the grade
            // argument selects the tools row.
            mMakeCount = panel.GetToolTypeLv(ToolsType.TrimEnd());
            Class_tools data = GameDataManager.Instance.getToolsData(ToolsType, grade);
            if (imgMilkShake != null)
            {
                imgMilkShake.gameObject.SetActive(false);
            }

            if (null != FullFxObj)
            {
                FullFxObj.SetActive(false);
            }

            // The material row is indexed directly by the tools row's output id, and its fields
            // are read only when the row is non-null.
            mOutputMaterialID = data.OutputMaterialID;
            Class_material dataMaterial = Class_material.Data[mOutputMaterialID];
            if (null != dataMaterial)
            {
                mFoodPrice = dataMaterial.Price;
                NowToolsTypeId = dataMaterial.MaterialTypeLv;
                // Keeps the initial type id so GiveFlyComplete can reset NowToolsTypeId after it
                // changes while the cup is in use.
                mToolsTypeIdInit = dataMaterial.MaterialTypeLv;
                if (imgMilkShake != null)
                {
                    imgMilkShake.texture = panel.LoadTextureIcon(dataMaterial.ResourceName);
                }
            }
            // The ready-start listener is registered only for unlocked tools whose animation flag
            // is 1.
            if (panel.CheckUnlock(ToolsType) && data.IsShowAnimation == 1)
            {
                EventMgr.Instance.AddEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
            }
        }
        /// <summary>
        /// A one-shot handler that removes itself. It arms the unlock-effect listener only if the
        /// panel reports that this tool's unlock has not been played.
        /// </summary>
        private void OnReadyStart(CoreEvent<bool> e)
        {
            if (!panel.CheckToolsPlayed(ToolsType))
            {
                EventMgr.Instance.AddEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }
        /// <summary>
        /// Both listeners are removed here in case the object is destroyed before either one fires.
        /// </summary>
        private void OnDestroy()
        {
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }
        //初始化奶昔杯子
        public void AddMileShake(string _milkshakeId)
        {
            if (mIsFull == false)
            {
                mIsFull = true;
                this.mMilkShakeId = _milkshakeId;
                // The slot counts as full even when the id is not in the food table, but the make
                // animation runs only for a known food.
                if (Class_food.Data.ContainsKey(_milkshakeId))
                {
                    PlayMakeAnimation();
                }
            }
        }

        /// <summary>
        /// A hook for subclasses; the base version does nothing.
        /// </summary>
        protected virtual void PlayMakeAnimation()
        {

        }

        public virtual void AddMaterial(string _makeId, string toolsId, string foodId)
        {
        }

        public void ClickMileShakeCup()
        {
            // The click animation plays on every click, whether or not the cup is full.
            if (null != MakeAnimation_click && MaterialAniNames.Count > 0)
            {
                MakeAnimation_click.Play(MaterialAniNames[0]);
            }

            if (mIsFull == true)
            {
                // A second click inside the refusal window discards the cup instead of retrying
                // the serve.
                if (isDown)
                {
                    GotoTrashCan();
                    return;
                }
                if (panel.giveClientFoodSuccess(mMilkShakeId, mFoodPrice) == true)
                {
                    // The click effect is dispatched at the cup's own position. The fly effect
                    // starts from ThrowRoot when it is set, otherwise from the cup image.
                    EventMgr.Instance.DispatchEvent<Vector3>(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, this.gameObject.transform.position));
                    if (ThrowRoot != null)
                    {
                        EventMgr.Instance.DispatchEvent<Transform>(new CoreEvent<Transform>(EnumEventType.Kitchen_FoodFly_UseCallBack, this.ThrowRoot));
                    }
                    else if (imgMilkShake != null)
                    {
                        EventMgr.Instance.DispatchEvent<Transform>(new CoreEvent<Transform>(EnumEventType.Kitchen_FoodFly_UseCallBack, imgMilkShake.transform));
                    }
                    FModBridge.GetFood();
                    GiveFlyComplete();
                    return;
                }
                else
                {
                    // A refused serve keeps the cup full and opens the discard window.
                    isDown = true;
                    lastIsDownTime = Time.time;
                    FModBridge.GiveWrongFood();
                }
                return;
            }
        }

        private void GotoTrashCan()
        {
            if (panel.aniTrashCan != null)
            {
                // The move and the shrink to half scale run together over 0.3 s. The cleanup is
                // hooked to the scale tween.
                float changeTime = 0.3f;
                Sequence seqproc = DOTween.Sequence();
                seqproc.Join(ThrowRoot.DOMove(panel.aniTrashCan.transform.position, changeTime));
                seqproc.Join(ThrowRoot.DOScale(0.5f, changeTime).OnComplete(FlyTrashCanComplete));
            }
            else
            {
                GiveFlyComplete();
            }
        }

        private void FlyTrashCanComplete()
        {
            // The scale is restored here because GiveFlyComplete resets only the position.
            ThrowRoot.localScale = Vector3.one;
            GiveFlyComplete();
            panel.aniTrashCan.Play();
            EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Discarded, panel.aniTrashCan.transform));
        }

        private void Update()
        {
            if (isDown && Time.time - lastIsDownTime > delay)
            {
                isDown = false;
            }
        }

        /// <summary>
        /// Read by the machine to decide which cups to fill.
        /// </summary>
        public bool isFull
        {
            get
            {
                return mIsFull;
            }
        }

        public void SetVisible(bool value)
        {
            gameObject.SetActive(value);
        }

        /// <summary>
        /// Empties the slot, restores the type id, and resets ThrowRoot so the cup is ready for the
        /// machine's next batch.
        /// </summary>
        protected virtual void GiveFlyComplete()
        {
            mIsFull = false;
            NowToolsTypeId = mToolsTypeIdInit;

            if (ThrowRoot != null)
            {
                ThrowRoot.localPosition = m_throwRoot;
            }
        }

        private void PlayUnlockAnim(CoreEvent<int> e)
        {
            // The event data is compared with ToolsType parsed as an integer. On a match the
            // listener removes itself, so the unlock animation and effect play once.
            if (e.Data == int.Parse(ToolsType))
            {
                MakeAnimation_click.Stop();
                MakeAnimation_click.Play(newTabAnimName);
                effectPlay.effectName = newTabEffect;
                effectPlay.SetGroupName(EnumPoolGroupName.PoolGroup_KitchenPanel);
                effectPlay.showEffect(true);
                EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
        }

    }
}
