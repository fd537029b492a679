/*
 * Handles one drink cup. InitData sets the empty cup sprite, a base price taken from the material
 * that matches this tool type and level, and the starting food and type ids from the tool's output
 * material. StartAdding shows the pour effects and runs StartAddDrink, which waits and then sets
 * the base drink id. AddDrink marks the cup full, and SetAddRawId stacks toppings that add to the
 * price and change the food id. A click serves the drink through the panel; after a failed serve,
 * a second click within delay throws it in the trash. ClearDrinkState then restores the starting
 * values and tells the machine to continue making.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UDCore.UD.Unity;

namespace Assets.Scripts.kitchensPanelNew
{
    public class KitchensDrinkItemNew_10 : MonoBehaviour
    {
        /// <summary>
        /// Both lists are indexed by machine level minus one, so level 1 uses element 0 and each
        /// list needs at least as many entries as the highest level.
        /// </summary>
        public List<GameObject> AddWaterObj = new List<GameObject>();
        public List<ParticleSystem> FxAddWaterSys = new List<ParticleSystem>();
        public string ToolsType;
        public Button BtnCup;
        public Image DrinkImage;
        public List<Image> imgList = new List<Image>();
        public bool isFull;
        public GameObject DrinkCountDown;
        public Image DrinkCountDownProc;
        public Animation AniClick;
        public KitchensPanelNew PanelNew;
        public KitchensDrinkMachine_10 DrinkMachine;
        public GameObject FullObj;
        public string ClickDrinkSound;
        public string ClickJuiceSound;
        public string MakingCompleteSound;
        private string mDrinkId;
        private int mDrinkMachineLv;
        private string mCupName;
        private int mFoodPrice;
        private int tempFoodPrice;
        private Vector3 throwRootV3;
        public Transform throwRoot;
        public string ToolsTypeId;
        private string ToolsTypeIdInit;
        public string NowToolsTypeId;
        public string nowFoodId;
        /// <summary>
        /// The number of seconds after a failed serve during which another click discards the
        /// drink.
        /// </summary>
        private float delay = 0.5f;
        private bool isDown;
        private float lastIsDownTime;
        private int indexPos;
        private string mLastDrinkId;
        public void InitData(int drinkMLv)
        {
            this.mDrinkMachineLv = drinkMLv;
            Class_tools toolsData = TSingleBehaviour<GameDataManager>.Instance.getToolsData(this.ToolsType, drinkMLv);
            this.mCupName = toolsData.ResourceName;
            this.DrinkImage.sprite = this.PanelNew.LoadSprIcon(this.mCupName + "_e");
            this.DrinkImage.SetNativeSize();
            // If several materials match, the last one enumerated sets the price. If none match,
            // mFoodPrice keeps its earlier value.
            using (var enumerator = Class_material.Data.GetEnumerator())
            {

                while (enumerator.MoveNext())
                {
                    KeyValuePair<string, Class_material> keyValue = enumerator.Current;
                    if (keyValue.Value.ToolsType == this.ToolsType && keyValue.Value.MaterialLv == this.mDrinkMachineLv)
                    {
                        this.mFoodPrice = keyValue.Value.Price;
                    }
                }
            }
            string outputMaterialID = toolsData.OutputMaterialID;
            this.throwRootV3 = this.throwRoot.localPosition;
            Class_material class_material = Class_material.Data[outputMaterialID];
            this.NowToolsTypeId = class_material.MaterialTypeLv;
            // These snapshots let ClearDrinkState undo the type id and price changes that toppings
            // make.
            this.ToolsTypeIdInit = this.NowToolsTypeId;
            this.tempFoodPrice = this.mFoodPrice;
            this.nowFoodId = class_material.Food;
            this.mLastDrinkId = class_material.Food;
        }
        public void StartAdding(float addTime, float specialtime)
        {
            if (!string.IsNullOrEmpty(this.ClickDrinkSound))
            {
                TSingleBehaviour<FmodManager>.Instance.PlayAudioLoop(this.ClickDrinkSound);
            }
            if (!string.IsNullOrEmpty(this.ClickJuiceSound))
            {
                TSingleBehaviour<FmodManager>.Instance.PlayAudio(this.ClickJuiceSound);
            }
            this.AddWaterObj[this.mDrinkMachineLv - 1].SetActive(true);
            ParticleSystem.MainModule main = this.FxAddWaterSys[this.mDrinkMachineLv - 1].main;
            // The particle lifetime outlasts the fill by half a second; for example, a 3 second
            // fill gives a 3.5 second lifetime.
            main.startLifetimeMultiplier = addTime + 0.5f;
            this.FullObj.SetActive(false);
            base.StartCoroutine(this.StartAddDrink(addTime, specialtime));
        }
        private IEnumerator StartAddDrink(float addT, float specialtime)
        {
            // With no special time, a countdown bar fills over addT. Otherwise the wait lasts
            // specialtime with no bar, and addT only sets the particle lifetime.
            if (specialtime == 0f)
            {
                this.DrinkCountDownProc.fillAmount = 0f;
                this.DrinkCountDown.SetActive(true);
                this.DrinkCountDownProc.DOFillAmount(1f, addT).SetEase(DG.Tweening.Ease.Linear);
                yield return new WaitForSeconds(addT);
                this.DrinkCountDown.SetActive(false);
                this.DrinkImage.SetNativeSize();
            }
            else
            {
                yield return new WaitForSeconds(specialtime);
            }
            if (!string.IsNullOrEmpty(this.MakingCompleteSound))
            {
                TSingleBehaviour<FmodManager>.Instance.PlayAudio(this.MakingCompleteSound);
            }
            // Any food id that SetAddRawId set while this wait ran is replaced here by the base
            // drink's id.
            this.nowFoodId = this.mLastDrinkId;
            if (!string.IsNullOrEmpty(this.ClickDrinkSound))
            {
                TSingleBehaviour<FmodManager>.Instance.StopAudioLoop(this.ClickDrinkSound);
            }
            yield break;
        }
        /// <summary>
        /// The full cup sprite is used only for ids found in Class_food.Data. The cup is marked
        /// full and clickable either way.
        /// </summary>
        public void AddDrink(string _drinkId)
        {
            this.mDrinkId = _drinkId;
            this.isFull = true;
            if (Class_food.Data.ContainsKey(_drinkId))
            {
                this.DrinkImage.sprite = this.PanelNew.LoadSprIcon(this.mCupName);
                this.DrinkImage.SetNativeSize();
            }
            this.BtnCup.enabled = true;
            this.FullObj.SetActive(true);
            this.AddWaterObj[this.mDrinkMachineLv - 1].SetActive(false);
        }
        /// <summary>
        /// Each call fills the next topping image and adds its price; for example, a base of 10
        /// plus a topping priced 5 gives 15. indexPos advances even when that image slot is null,
        /// and only ClearDrinkState resets it.
        /// </summary>
        public void SetAddRawId(string _makeId, string toolsId, string foodId)
        {
            Class_material class_material = Class_material.Data[_makeId];
            if (this.imgList[this.indexPos] != null)
            {
                this.imgList[this.indexPos].sprite = this.PanelNew.LoadSprIcon(class_material.ResourceName);
                this.mFoodPrice += class_material.Price;
                this.imgList[this.indexPos].gameObject.SetActive(true);
                this.imgList[this.indexPos].SetNativeSize();
            }
            this.indexPos++;
            this.NowToolsTypeId = toolsId;
            this.nowFoodId = foodId;
        }
        public void ClickDrinkCup()
        {
            if (string.IsNullOrEmpty(this.nowFoodId))
            {
                return;
            }
            // int.Parse throws a FormatException on an id that is not numeric.
            int num = int.Parse(this.nowFoodId);
            // The condition reduces to num == 0, so only an id of zero stops here.
            if (num == 0 && (num <= 0 || num > 1000))
            {
                return;
            }
            // A click inside the window opened by a failed serve discards the drink instead of
            // serving it again.
            if (this.isDown)
            {
                this.gotoTrashCan();
                return;
            }
            // A drink is served only when the cup is full and the panel accepts the id and price.
            // An empty cup or a refused serve opens the discard window instead.
            if (this.isFull && this.PanelNew.giveClientFoodSuccess(num.ToString(), this.mFoodPrice))
            {
                EventMgr.Instance.DispatchEvent<Vector3>(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, base.gameObject.transform.position));
                this.AniClick.Play();
                this.GiveFlyComplete();
                return;
            }
            this.isDown = true;
            this.lastIsDownTime = Time.time;
        }
        private void gotoTrashCan()
        {
            // The id is cleared at once, so clicks during the 0.3 second flight stop at the
            // empty-id check.
            this.nowFoodId = string.Empty;
            if (this.PanelNew.aniTrashCan != null)
            {
                FModBridge.PlayFood2Trach();
                this.throwRoot.DOMove(this.PanelNew.aniTrashCan.transform.position, 0.3f, false).OnComplete(new DG.Tweening.TweenCallback(this.flyTrashCanComplete));
            }
            else
            {
                // With no trash can, the state is cleared at once, without the flight animation or
                // the discard event.
                this.ClearDrinkState();
            }
        }
        private void flyTrashCanComplete()
        {
            this.ClearDrinkState();
            this.PanelNew.aniTrashCan.Play();
            EventMgr.Instance.DispatchEvent<Transform>(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Discarded, this.PanelNew.aniTrashCan.transform));
        }
        private void GiveFlyComplete()
        {
            this.ClearDrinkState();
        }

        private void ClearDrinkState()
        {
            this.isFull = false;
            // Stopping coroutines cancels a StartAddDrink still waiting, so a cup discarded
            // mid-fill is not later given a food id. The fill tween is not a coroutine and is not
            // stopped here.
            base.StopAllCoroutines();
            this.DrinkImage.sprite = this.PanelNew.LoadSprIcon(this.mCupName + "_e");
            this.DrinkImage.SetNativeSize();
            this.BtnCup.enabled = false;
            this.DrinkImage.SetNativeSize();
            this.DrinkMachine.ContinueMaking();
            // Returns the thrown visual to the position saved in InitData after its flight to the
            // trash can.
            this.throwRoot.localPosition = this.throwRootV3;
            this.nowFoodId = string.Empty;
            this.indexPos = 0;
            this.isDown = false;
            this.lastIsDownTime = Time.time;
            this.mFoodPrice = this.tempFoodPrice;
            this.NowToolsTypeId = this.ToolsTypeIdInit;
            this.DrinkCountDown.SetActive(false);
            for (int i = 0; i < this.imgList.Count; i++)
            {
                this.imgList[i].gameObject.SetActive(false);
            }
            this.FullObj.SetActive(false);
        }
        private void Update()
        {
            // The discard window expires here; for example, after a failed serve at 10 s, a click
            // at 10.4 s discards and a click at 10.6 s tries to serve again.
            if (this.isDown && Time.time - this.lastIsDownTime > this.delay)
            {
                this.isDown = false;
            }
        }
    }
}
