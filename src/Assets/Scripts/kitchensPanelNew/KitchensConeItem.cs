/*
 * Runs one cone slot through an empty, making and full cycle. InitData first looks up the slot's
 * tool data for the given grade, which supplies the output material and the making time. A click
 * on an empty slot plays the making animation, disables the button and starts OnMakingCone; when
 * that wait ends, the slot is full and the button works again. A click on a full slot offers the
 * cone to the lorrovo, whose callback AddMaterialSuccess empties the slot. The panel's
 * KitchensMakingTime, when set, replaces the tool's own making time.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.kitchensPanelNew.LorroVo;
using DG.Tweening;
using System.Collections;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Scripts.kitchensPanelNew
{
    /// <summary>
    /// One cone slot. The first click starts making a cone. Once the slot is full, a click offers
    /// OutputMaterialID to the lorrovo, and the slot empties only if the lorrovo accepts it.
    /// </summary>
    public class KitchensConeItem : MonoBehaviour
    {
        public KitchensPanelNew panel;
        public KitchensLorroVoNew lorroVoNew;
        public Image imgCube;
        public string MaterialId;
        private string MaterialTypeLv;
        public Animation aniClick;
        public GameObject fxObj;
        public GameObject coneObj1;
        public GameObject coneObj2;
        public GameObject lockObj;
        public Button btnClick;
        private string OutputMaterialID;
        private float mCreateTime;
        private bool isFull;
        public string aniClickName;
        public string aniCreateName;
        public GameObject countDown_Create;
        public Image imgMake_Create_Proc;
        public string soundClickName;
        private int mGrade;
        private void Start()
        {
            this.isFull = false;
            this.coneObj1.SetActive(false);
            this.coneObj2.SetActive(false);
            this.fxObj.SetActive(false);
        }
        /// <summary>
        /// coneLv is stored as the grade. If no tool data is found, OutputMaterialID and
        /// mCreateTime keep their earlier values, which are null and 0 on a fresh slot.
        /// </summary>
        public void InitData(int coneLv)
        {
            this.mGrade = coneLv;
            string toolsType = Class_material.Data[this.MaterialId].ToolsType;
            Class_tools toolsData = TSingleBehaviour<GameDataManager>.Instance.getToolsData(toolsType, coneLv);
            if (toolsData != null)
            {
                this.OutputMaterialID = toolsData.OutputMaterialID;
                this.mCreateTime = toolsData.MakingTime;
            }
            if (this.lockObj != null)
            {
                this.lockObj.SetActive(false);
            }
        }
        /// <summary>
        /// Read from the panel on each access, so a change on the panel takes effect at the next
        /// click.
        /// </summary>
        private float PartyMakingTime
        {
            get
            {
                return this.panel.KitchensMakingTime;
            }
        }
        private bool ForbidGoBad
        {
            get
            {
                return this.panel.ForbidGoBad;
            }
        }
        public void ClickCones()
        {
            // A full slot stays full until the lorrovo reports success, so each further click
            // offers the same cone again.
            if (this.isFull)
            {
                if (this.aniClick != null)
                {
                    this.aniClick.Stop();
                    this.aniClick.Play(this.aniClickName);
                }
                this.lorroVoNew.AddMaterial(this.OutputMaterialID, new global::System.Action<bool>(this.AddMaterialSuccess));
                return;
            }
            this.aniClick.Stop();
            if (this.PartyMakingTime > 0f)
            {
                // Speed is clip length divided by making time, so the animation ends when making
                // ends; for example, a 2 second clip over 4 seconds of making plays at 0.5.
                this.aniClick[this.aniCreateName].speed = (this.aniClick[this.aniCreateName].clip.length / this.PartyMakingTime);
            }
            else
            {
                this.aniClick[this.aniCreateName].speed = (this.aniClick[this.aniCreateName].clip.length / this.mCreateTime);
            }
            this.aniClick.Play(this.aniCreateName);
            if (this.lockObj != null)
            {
                this.lockObj.SetActive(false);
            }
            this.fxObj.SetActive(true);
            // Started by name, so this string has to match the coroutine method's name.
            base.StartCoroutine("OnMakingCone");
            this.coneObj1.SetActive(true);
            this.coneObj2.SetActive(true);
            // The button stays disabled until OnMakingCone marks the slot full, so a second making
            // cannot start over a running one.
            this.btnClick.enabled = false;
            EventMgr.Instance.DispatchEvent<global::UnityEngine.Vector3>(new CoreEvent<global::UnityEngine.Vector3>(EnumEventType.ET_PlayerClickEffect, base.gameObject.transform.position));
            // The slot's own click sound is used when one is set, and the return skips the default
            // food sound.
            if (!string.IsNullOrEmpty(this.soundClickName))
            {
                TSingleBehaviour<FmodManager>.Instance.PlayAudio(this.soundClickName);
                return;
            }
            FModBridge.GetFood();
        }
        /// <summary>
        /// The progress bar is shown and filled linearly only when there is no party time.
        /// Otherwise the wait is silent.
        /// </summary>
        private IEnumerator OnMakingCone()
        {
            if (this.PartyMakingTime == 0f)
            {
                this.imgMake_Create_Proc.fillAmount = 0f;
                this.countDown_Create.SetActive(true);
                this.imgMake_Create_Proc.DOFillAmount(1f, this.mCreateTime).SetEase(DG.Tweening.Ease.Linear);
                yield return new WaitForSeconds(this.mCreateTime);
                this.countDown_Create.SetActive(false);
            }
            else
            {
                yield return new WaitForSeconds(this.PartyMakingTime);
            }
            this.isFull = true;
            this.btnClick.enabled = true;
            yield break;
        }
        /// <summary>
        /// On failure nothing changes: the cone stays full and the button stays enabled, so the
        /// player can try again.
        /// </summary>
        private void AddMaterialSuccess(bool isSuccess)
        {
            if (isSuccess)
            {
                this.isFull = false;
                this.fxObj.SetActive(false);
                this.coneObj1.SetActive(false);
                this.coneObj2.SetActive(false);
                EventMgr.Instance.DispatchEvent<global::UnityEngine.Vector3>(new CoreEvent<global::UnityEngine.Vector3>(EnumEventType.ET_PlayerClickEffect, base.gameObject.transform.position));
                FModBridge.GetFood();
            }
        }
    }
}
