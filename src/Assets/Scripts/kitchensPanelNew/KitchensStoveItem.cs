/*
 * Runs one stove slot: an accepted ingredient starts a timed cooking animation and progress bar,
 * and once it is done a burn countdown may follow that leaves the food bad. Clicking the slot
 * either passes finished food to macaroonNew through a callback, or sends burnt food to the trash
 * can and resets the slot. The isWork, isOK and isBad flags are set by the coroutines and cleared
 * by the reset methods. InitMsg has to run before AddSauceCube so that the input and output id
 * lists are filled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using Assets.Scripts.kitchensPanel;
using UnityEngine.UI;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Event;

namespace Assets.Scripts.kitchensPanelNew {
public class KitchensStoveItem : MonoBehaviour {
    private List<string> PlaceMaterialID = new List<string>();//放入材料
    /// <summary>
    /// Read by the position of the placed ingredient in PlaceMaterialID, so both lists must line up
    /// entry for entry.
    /// </summary>
    private string[] OutputMaterialIDArr;//细分多个id
    private string OutputMaterialID;//产出材料
    private int grade;
    public bool isWork;
    private bool isOK;
    private bool isBad;
    public KitchensPanelNew panel;
    public KitchensMacaroonNew macaroonNew;
    public GameObject objCountDown_1;
    public Image imgProc_1;
    public GameObject objCountDown_2;
    public Image imgProc_2;
    public List<string> createAniNames = new List<string>();
    public List<string> badAniNames = new List<string>();
    public List<Animation> aniList = new List<Animation>();
    /// <summary>
    /// Stays -1 until an ingredient is accepted, and ClickStoveItem ignores clicks while it is -1.
    /// </summary>
    private int _indexId = -1;
    private float mCreateTime;//耗时
    //烧糊耗时
    private int meltTime;
    private float tempMeltTime;
    public string soundCreateName;//制作声效
    public string soundCompleteName;//完成声效
    public string soundClickName;//删除声效
    //制作派对 速度
    private float PartyMakingTime { get { return panel.KitchensMakingTime; } }




    //扔垃圾
    private Vector3 throwRootV3;
    /// <summary>
    /// Its local position is saved in AddSauceCube and put back in ClearStoveState after a throw.
    /// </summary>
    public Transform throwRoot;


    //禁止烧糊
    private bool ForbidGoBad { get { return panel.ForbidGoBad; } }
	
	//冒泡翻炒声
	public string PopsWellSound;
	
    public void InitMsg(Class_tools tool)
    {
        // Both strings are split on ';', and an empty string yields a single empty entry.
        PlaceMaterialID = new List<string>(tool.PlaceMaterialID.Split(';'));
        OutputMaterialIDArr = tool.OutputMaterialID.Split(new[] { ';' });
        mCreateTime = tool.MakingTime;
        grade = tool.ToolsLv;
    }

    public bool AddSauceCube(string placematerialID)
    {
        if (throwRoot != null)
        {
            // Saves the food's resting position before each cook so that a later throw can restore
            // it.
            throwRootV3 = throwRoot.localPosition;
        }
        if (PlaceMaterialID.Contains(placematerialID))
        {
            var tmpIndex = PlaceMaterialID.IndexOf(placematerialID);
            OutputMaterialID = OutputMaterialIDArr[tmpIndex];

            // Integer division groups every three input ids onto one animation slot, so indices 0
            // to 2 use aniList[0] and index 4 uses aniList[1].
            _indexId = tmpIndex / 3;
            isWork = false;
            isOK = false;
            isBad = false;
            StartCoroutine("StartStove");
            return true;
        }
        return false;
    }

    //开始烤制制作
    IEnumerator StartStove()
    {
        isWork = true;
        if (PartyMakingTime ==0 && !string.IsNullOrEmpty(soundCreateName))
        {
            UDCore.UD.Unity.TSingleBehaviour<FmodManager>.Instance.PlayAudioLoop(soundCreateName);
        }
        if (aniList.Count > 0)
        {
            var tmpAniName = createAniNames[_indexId];
            aniList[_indexId].gameObject.SetActive(true);
            aniList[_indexId].Stop();
            aniList[_indexId].Play(tmpAniName);
            if (PartyMakingTime > 0)
            {
                // Speed is the clip length divided by the wanted duration, so the clip ends when
                // cooking ends; a 2 s clip over 4 s plays at 0.5.
                aniList[_indexId][tmpAniName].speed = (float)(aniList[_indexId][tmpAniName].clip.length / PartyMakingTime);
            }
            else
            {
                aniList[_indexId][tmpAniName].speed = (float)(aniList[_indexId][tmpAniName].clip.length / mCreateTime);
            }

        }
        if (PartyMakingTime == 0)
        {
            imgProc_1.fillAmount = 0;
            objCountDown_1.SetActive(true);
            // The bar fills linearly from 0 to 1 over the same time the coroutine waits.
            imgProc_1.DOFillAmount(1, mCreateTime).SetEase(Ease.Linear);
            yield return new WaitForSeconds(mCreateTime);
            if (!string.IsNullOrEmpty(soundCreateName))
			{
                UDCore.UD.Unity.TSingleBehaviour<FmodManager>.Instance.StopAudioLoop(soundCreateName);
			}
            objCountDown_1.SetActive(false);
        }
        else
        {
            yield return new WaitForSeconds(PartyMakingTime);
        }
        isOK = true;
        //新手阶段不进入备烧区
        if (!UDCore.UD.Unity.TSingleBehaviour<RookieManager>.Instance.isRookie)
        {
            if (soundCompleteName != "")
			{
                UDCore.UD.Unity.TSingleBehaviour<FmodManager>.Instance.PlayAudio(soundCompleteName);
			}
            // The burn timer starts only when the panel does not forbid burning; otherwise the
            // food stays ready until clicked.
            if (!ForbidGoBad)
            {
                StartCoroutine("GoBadStove");
            }
        }
    }


	
    //进入烤糊区
    IEnumerator GoBadStove()
    {
        // The burn time comes from the material table, keyed by the output id chosen in
        // AddSauceCube.
        meltTime = Class_material.Data[OutputMaterialID].MeltTime;
        // Waits one frame before the burn bar is shown.
        yield return 1;
        imgProc_2.fillAmount = 1;
        objCountDown_2.SetActive(true);

        tempMeltTime = meltTime;
        // Counts down in quarter seconds and stops only at exactly zero; meltTime is whole
        // seconds, so 3 goes 2.75, 2.5 and so on to 0, with the bar filling 3/3, 2.75/3 and down
        // to 0.
        while (tempMeltTime != 0)
        {
            yield return new WaitForSeconds(0.25f);
            tempMeltTime = tempMeltTime - 0.25f;
            imgProc_2.fillAmount = tempMeltTime / meltTime;
        }
        objCountDown_2.SetActive(false);
        if (aniList.Count > 0)
        {
            var tmpAniName = badAniNames[_indexId];
            aniList[_indexId].Stop();
            aniList[_indexId].Play(tmpAniName);
        }
        isOK = false;
        isBad = true;
    }

    //----------------------- 点击状态下 ---------------------------
    public void ClickStoveItem()
    {
        // Without an accepted ingredient there is no animation slot to play on.
        if (_indexId == -1) return;
        if (aniList.Count > 0)
        {
            aniList[_indexId].Stop();
            aniList[_indexId].Play("Ani_public_fangda");
        }
        if (isOK)
        {
            if (!string.IsNullOrEmpty(PopsWellSound))
			{
                UDCore.UD.Unity.TSingleBehaviour<FmodManager>.Instance.PlayAudio(PopsWellSound);
			}
            // The reset waits for AddMaterialSuccess, which receives the outcome from macaroonNew.
            macaroonNew.AddMaterial(OutputMaterialID, AddMaterialSuccess);
        }
        else if (isBad)
        {
            // With no throw target, the burnt food is cleared in place.
            if (throwRoot != null)
            {
                gotoTrashCan();

            }
            else
            {
                ClearStoveState();
            }
        }
    }
    //删除该食物 人物去垃圾桶 扔掉食物
    void gotoTrashCan()
    {
        if (panel.aniTrashCan != null)
        {
            FModBridge.PlayFood2Trach();
            // Moves to the bin's world position in 0.3 s; the reset happens in the completion
            // callback.
            throwRoot.DOMove(panel.aniTrashCan.transform.position, 0.3f).OnComplete(flyTrashCanComplete);
        }
        else
        {
            ClearStoveState();
        }
    }

    void flyTrashCanComplete()
    {
        // Clearing first puts throwRoot back at its saved position before the bin plays and the
        // discard event is sent.
        ClearStoveState();
        panel.aniTrashCan.Play();
        EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Discarded, panel.aniTrashCan.transform));
    }

    void ClearStoveState()
    {
        // isOK is not touched here because the burn path has already set it to false.
        isWork = false;
        isBad = false;
        objCountDown_2.SetActive(false);
        if (aniList.Count > 0)
        {
            aniList[_indexId].Stop();
            aniList[_indexId].gameObject.SetActive(false);
        }
        if (throwRoot != null)
        {
            throwRoot.localPosition = throwRootV3;
        }
    }

    /// <summary>
    /// On success every coroutine on this stove stops, which ends any burn countdown, and the flags
    /// and both bars are cleared; on failure the stove keeps its state and only the wrong-food
    /// sound plays.
    /// </summary>
    void AddMaterialSuccess(bool isSuccess)
    {
        if (isSuccess)
        {
            StopAllCoroutines();
            isWork = false;
            isOK = false;
            isBad = false;
            objCountDown_1.SetActive(false);
            objCountDown_2.SetActive(false);
            if (aniList.Count > 0)
            {
                aniList[_indexId].Stop();
                aniList[_indexId].gameObject.SetActive(false);
            }
            EventMgr.Instance.DispatchEvent(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, transform.gameObject.transform.position));
            // Plays the stove's own click sound when one is set, and otherwise the shared pick-up
            // sound.
            if (!string.IsNullOrEmpty(soundClickName))
			{
                UDCore.UD.Unity.TSingleBehaviour<FmodManager>.Instance.PlayAudio(soundClickName);
			}
            else
            {
                FModBridge.GetFood();
            }
        }

        else FModBridge.GiveWrongFood();
    }
}
}
