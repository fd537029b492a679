/*
 * Runs the main shop screen: it handles its buttons, fades itself in and out, turns a long press
 * on a scene object into the skin-change panel, and asks the server for the current shop's output.
 * Two flags control input. Any button calls ClickInteractionObj, which sets canClickBtn to false,
 * and only FadeInEnd or one of the reset methods sets it back to true; isFade drops fade requests
 * while a fade is already running. A long press starts in PointDown, Update fires it after one
 * second, and DragCallBack or PointerUp cancels it once the pointer moves more than 50 pixels.
 * After a scene switch, call OnChangeSceneReSet or OnBackSceneReSet to re-enable input and fetch
 * the output again.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.SpecialLevelUpdate;
using Assets.Scripts.GameServer.Content.UpdateOutPut;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Network.UserData;
using Assets.Scripts.Component;
using Assets.Scripts.Scene2D;
using Assets.Scripts.UI.Data;
using Assets.Scripts.UI.Viewer.DungeonMap;
using Assets.Scripts.UI.Viewer.Scene2DBuilding;
using Assets.Scripts.Utils;
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.MainInter
{
	/// <summary>
	/// Awake uses the Inspector-assigned buttons and texts without null checks, so each one must be
	/// wired on the prefab.
	/// </summary>
	public class ShopInterFace : UIBase
	{
        //收益位置
        public Transform goldPositin;

		public Button fightBtn;

		public Animation anim;

		public ShopBuildInfoBox SBInfoBox;

		//装饰按钮
		public Button decorationBtn;

		//预览动画
		public Button showAllBtn;

		//收益按钮
		public Button IncomeBtn;
		//关卡名称
		public Text chapterNameText;

		public Button changeSceneBtn;

		private string admissionInName = "ui_AdmissonPanelIn";

		private string admissionOutName = "ui_AdmissonPanelOut";

		/// <summary>
		/// DoFadeIn reads anim[fadeInName].length, so this must name a clip on anim; the same holds
		/// for fadeOutName in DoFadeOut.
		/// </summary>
		public string fadeInName = "";

		public string fadeOutName = "";

		[HideInInspector]
		public OrderGuest orderGuest;

		[HideInInspector]
		public bool canClickBtn;

		/// <summary>
		/// True while a fade coroutine runs, so a second FadeIn or FadeOut requested mid-fade is
		/// dropped along with its callback.
		/// </summary>
		private bool isFade;

		public Text shopText;

		public Text admissionText;

		public Text signinText;

		public Text settingText;

		public Text noticText;

		/// <summary>
		/// Event data saved by PointDown and passed to ClickCallBack when Update completes the long
		/// press.
		/// </summary>
		private BaseEventData pressBED;

		private bool isPress;

		private float pressTime;

		/// <summary>
		/// Screen point where the press began; both the tap check and the long-press cancel measure
		/// from it.
		/// </summary>
		private Vector2 pressPosition = Vector2.zero;

		public GameObject PressTip;

		public GameObject HandTip;

		/// <summary>
		/// Id of the ObjGroup last hit by PointDown or PointerUp; ClickCallBack reads whatever
		/// value is current.
		/// </summary>
		private int ObjID;

		private ShopBuildInfoBox infoBox;

		/// <summary>
		/// Spawned on the first effect event and reused afterwards.
		/// </summary>
		private GameObject outputEfct;

		
		public void Awake()
		{
			// Found by path under Top; it is separate from the Inspector-assigned SBInfoBox that
			// ReShowShopInfor uses.
			infoBox = transform.Find("Top/ShopBuildInfoBox").GetComponent<ShopBuildInfoBox>();
			orderGuest = GetComponentInChildren<OrderGuest>();
			fightBtn.onClick.AddListener(delegate
			{
				// currentShop is read when the button is clicked, not when the listener is added.
				ClickFightBtn(TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShop);
			});
			IncomeBtn.onClick.AddListener(ClickIncomeBtn);
			showAllBtn.onClick.AddListener(ClickShowAllBtn);
			changeSceneBtn.onClick.AddListener(ClickChangeSceneBtn);
			decorationBtn.onClick.AddListener(ClickDecorationBtn);
			isFade = false;
			canClickBtn = true;
			SetTextLanguage();
			// Only one pointer drives the press logic while this screen exists; OnDestroy turns
			// multi-touch back on.
			Input.multiTouchEnabled = false;
		}

		
		public void SetTextLanguage()
		{
			shopText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("shop_title");
			showAllBtn.transform.Find("Text").GetComponent<Text>().text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("scene_preview");
			IncomeBtn.transform.Find("Text").GetComponent<Text>().text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("income");
			// Chapter data is keyed by the shop id as a string, for example shop 3 looks up "3".
			Class_chapter obj = Class_chapter.Data[TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShop.ToString()];
			chapterNameText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(obj.Name);
		}

		
		/// <summary>
		/// Used after moving to another shop: guests restart hidden, the upgrade tip is refreshed,
		/// and the chapter name is reloaded because the shop changed.
		/// </summary>
		public void OnChangeSceneReSet()
		{
			canClickBtn = true;
			infoBox.InitData();
			orderGuest.ReStart(_isShow: false);
			GetCurrentShopOutPut();
			EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointUpBuild, data: true));
			Class_chapter obj = Class_chapter.Data[TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShop.ToString()];
			chapterNameText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(obj.Name);
		}

		
		public void OnBackSceneReSet()
		{
			canClickBtn = true;
			infoBox.InitData();
			orderGuest.ReStart(_isShow: true);
			GetCurrentShopOutPut();
		}

		
		private void GetCurrentShopOutPut()
		{
			// The callback is registered before the send so the reply is not missed; it
			// unregisters itself, so each call handles exactly one reply.
			TSingle<ServerManager>.Instance.RegisterCallBack(EnumMessageID.S2C_UpdateOutPut, OnS2CUpdateOutPutCallBack);
			Data_C2S_UpdateOutPut data_C2S_UpdateOutPut = new Data_C2S_UpdateOutPut();
			// The shop id is parsed from the scene name, so int.Parse throws unless that name is
			// an integer string.
			data_C2S_UpdateOutPut.shopID = int.Parse(TSingleBehaviour<GameDataManager>.Instance.currentSceneName);
			TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_UpdateOutPut(data_C2S_UpdateOutPut));
		}

		
		public void OnS2CUpdateOutPutCallBack(IData tmpData)
		{
			TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_UpdateOutPut, OnS2CUpdateOutPutCallBack);
			Data_S2C_UpdateOutPut outPutData = tmpData as Data_S2C_UpdateOutPut;
			if (outPutData.isSuccess)
			{
				TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShopOutPut = outPutData.profit;
				ClientShopInfo shopInfoByID = TSingleBehaviour<GameDataManager>.Instance.GetDataShop.GetShopInfoByID(int.Parse(TSingleBehaviour<GameDataManager>.Instance.currentSceneName));
				if (shopInfoByID != null)
				{
					// The income button shows as collectable only when more than OutputPreTime has
					// passed since the last collection. For example, with takeProfitTime 1000 and
					// OutputPreTime 600, server time 1700 gives 700, which is collectable; server
					// time 1600 gives exactly 600, which is not.
					if (Util.GetCurServerTime - shopInfoByID.ProfitInfo.takeProfitTime > GameDataManager.OutputPreTime)
					{
						IncomeBtn.GetComponent<IncomeBtn>().SetShowType(canGet: true);
					}
					else
					{
						IncomeBtn.GetComponent<IncomeBtn>().SetShowType(canGet: false);
					}
				}
			}
			else
			{
				// On failure the output is reset to 0 and the income button keeps its previous
				// state.
				TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShopOutPut = 0;
			}
		}

		
		private void Start()
        {
    
        }
		
		/// <summary>
		/// Plays the fade-in; input is re-enabled only when it ends.
		/// </summary>
		public void Init()
		{
			FadeIn();
		}

		
		private void OnDestroy()
		{
			Input.multiTouchEnabled = true;
		}

		
		public void ReShowShopInfor()
		{
			SBInfoBox.ReShowAlpha();
		}

		
		private void OnEnable()
		{
			// The listener is paired with the removal in OnDisable so a hidden screen does not
			// spawn effects; the special-level check runs on every enable.
			EventMgr.Instance.AddEventListener<bool>(EnumEventType.OutoutShowEffect, OnShowOutputEffect);
			CheckSpecialLevelUpdateTime();
		}

		
		private void OnShowOutputEffect(CoreEvent<bool> e)
		{
			// Turning the existing effect off and on again restarts it instead of spawning another
			// one.
			if (outputEfct != null)
			{
				outputEfct.SetActive(false);
				outputEfct.SetActive(true);
				return;
			}
			// Spawned from the pool, parented to this panel at unit scale and placed at
			// goldPositin.
			outputEfct = TSingleBehaviour<PoolManager>.Instance.Spawn("fx_ui_gold_01", PanelViewName.ShopInterFace, null, true) as GameObject;
			outputEfct.transform.SetParent(base.transform);
			outputEfct.transform.localScale = Vector3.one;
			outputEfct.transform.position = goldPositin.position;
		}

		
		public void ShowHandTip(Transform trans)
		{
			// A null target does nothing. Otherwise the camera moves to the target's x and y over
			// 0.5, the hand tip attaches to it, the build panel closes, and this screen fades back
			// in.
			if (!(trans == null))
			{
				HandTip.SetActive(value: true);
				if (trans != null)
				{
					CameraController.instance.MoveYTo(trans.position.y, 0.5f);
					CameraController.instance.MoveXTo(trans.position.x, 0.5f);
				}
				HandTip.GetComponent<HandTip>().Init(trans);
				UIManager.Instance.DelUI(PanelViewName.Scene2DBuildPanel);
				FadeIn();
				ReShowShopInfor();
			}
		}

		
		private void OnDisable()
		{
			EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.OutoutShowEffect, OnShowOutputEffect);
		}

		
		private void CheckSpecialLevelUpdateTime()
		{
			// The update request is sent only after the stored next update time has passed; no
			// reply is handled here.
			if (Util.GetCurServerTime > TSingleBehaviour<GameDataManager>.Instance.GetDataSpecialLevel.NextUpdateTime)
			{
				Data_C2S_SpecialLevelUpdate data_C2S_SpecialLevelUpdate = new Data_C2S_SpecialLevelUpdate();
				TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_SpecialLevelUpdate(data_C2S_SpecialLevelUpdate));
			}
		}

		
		public void PointerUp(BaseEventData eventData)
		{
			if (!canClickBtn)
			{
				return;
			}
			// Release always ends any long press and gives camera control back, even when the
			// release does not count as a tap.
			PointerEventData pointerEventData = (PointerEventData)eventData;
			PressTip.SetActive(value: false);
			isPress = false;
			CameraController.isCanBeCtr = true;
			// The tap still counts at exactly 50: a press at (100,100) released at (130,140) is 50
			// pixels away and is processed.
			if ((pointerEventData.position - pressPosition).magnitude > 50f)
			{
				return;
			}
			RaycastHit hitInfo = default(RaycastHit);
			Ray ray = Scenen2DCamera.Instance.camera.ScreenPointToRay(pointerEventData.position);
			if (Physics.Raycast(ray, out hitInfo))
			{
				Debug.DrawLine(ray.origin, ray.direction, Color.red, 10f);
				Transform target = hitInfo.transform;
				// Climbs to the direct child of objectRoot, which carries the ObjGroup component.
				while (target.parent != SceneRoot.instance.objectRoot.transform)
				{
					target = target.parent;
				}
				Class_scene_objs_1 objData = null;
				ObjID = target.GetComponent<ObjGroup>().id;
				if (Class_scene_objs_1.Data.ContainsKey(ObjID))
				{
					objData = Class_scene_objs_1.Data[ObjID];
				}
				if (objData != null)
				{
					EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, data: true));
					// InteractionType 12 and 13 both lock input and open the unlock-space panel;
					// other types do nothing on a tap.
					if (objData.InteractionType == 12)
					{
						Debug.Log("2jishengjiquyu ");
						ClickInteractionObj();
						UIManager.Instance.ShowUI(PanelViewName.ShopUnLockSpacePanel, null, true, -1);
					}
					else if (objData.InteractionType == 13)
					{
						Debug.Log("3jishengjiquyu ");
						ClickInteractionObj();
						UIManager.Instance.ShowUI(PanelViewName.ShopUnLockSpacePanel, null, true, -1);
					}
				}
			}
		}

		
		public void PointDown(BaseEventData eventData)
		{
			if (!canClickBtn)
			{
				return;
			}
			pressBED = eventData;
			PointerEventData pointerEventData = (PointerEventData)eventData;
			pressPosition = pointerEventData.position;
			RaycastHit hitInfo = default(RaycastHit);
			Ray ray = Scenen2DCamera.Instance.camera.ScreenPointToRay(pointerEventData.position);
			if (Physics.Raycast(ray, out hitInfo))
			{
				Debug.DrawLine(ray.origin, ray.direction, Color.red, 10f);
				Transform target = hitInfo.transform;
				while (target.parent != SceneRoot.instance.objectRoot.transform)
				{
					target = target.parent;
				}
				Class_scene_objs_1 objData = null;
				ObjID = target.GetComponent<ObjGroup>().id;
				Debug.Log("ObjID:" + ObjID);
				if (Class_scene_objs_1.Data.ContainsKey(ObjID))
				{
					objData = Class_scene_objs_1.Data[ObjID];
				}
				// Only objects with InteractionType 1 start a long press.
				if (objData != null && objData.InteractionType == 1)
				{
					isPress = true;
					// Camera control is turned off so the held finger does not pan the scene
					// during the press.
					CameraController.isCanBeCtr = false;
					pressTime = Time.time;
					// Converts the screen point into this panel's local space through the UI
					// camera so PressTip appears under the finger.
					RectTransformUtility.ScreenPointToLocalPointInRectangle(GetComponent<RectTransform>(), pointerEventData.position, UIManager.Instance.GetUICamera(), out Vector2 localPoint);
					PressTip.SetActive(value: true);
					PressTip.GetComponent<RectTransform>().localPosition = new Vector3(localPoint.x, localPoint.y, 0f);
					PressTip.GetComponent<Animation>().Play();
				}
			}
		}

		
		public void DragCallBack(BaseEventData eventData)
		{
			// Moving more than 50 pixels from the press point cancels the long press;
			// pressPosition stays the same, so PointerUp measures from the same origin.
			if ((((PointerEventData)eventData).position - pressPosition).magnitude > 50f)
			{
				PressTip.SetActive(value: false);
				isPress = false;
				CameraController.isCanBeCtr = true;
			}
		}

		
		private void ClickCallBack(BaseEventData eventData)
		{
			// Marks ObjID as the object being reskinned, outlines it and moves the camera to it,
			// then swaps this screen for the skin-change panel.
			TSingleBehaviour<GameDataManager>.Instance.GetDataShop.choisedChangeSkinObjID = ObjID;
			SceneRoot.instance.objectRoot.TryComptOutLineByID(ObjID);
			SceneRoot.instance.objectRoot.TryMoveCameraToObjByID(ObjID);
			Scenen2DCamera.Instance.isOutLineEffect = true;
			UIManager.Instance.ShowUI(PanelViewName.ShopChangeSkin, null, true, -1);
			UIManager.Instance.DelUI(PanelViewName.ShopInterFace);
			base.DelUI();
		}

		
		private void Update()
		{
			// With pressTime 10.0, the callback fires on the first frame where Time.time is at
			// least 11.0; clearing isPress keeps it from firing twice.
			if (isPress && Time.time - pressTime >= 1f)
			{
				ClickCallBack(pressBED);
				isPress = false;
			}
		}

		
		public void FadeIn()
		{
			if (!isFade)
			{
				isFade = true;
				StartCoroutine(DoFadeIn());
			}
		}

		
		/// <summary>
		/// endCallBack runs only if this call actually starts the fade.
		/// </summary>
		public void FadeOut(Action endCallBack)
		{
			if (!isFade)
			{
				isFade = true;
				StartCoroutine(DoFadeOut(endCallBack));
			}
		}

		
		private void FadeInEnd()
		{
			isFade = false;
			canClickBtn = true;
			CameraController.isCanBeCtr = true;
		}

		
		/// <summary>
		/// canClickBtn stays false here and camera control is off; whatever opens next, or a later
		/// FadeIn, restores them.
		/// </summary>
		private void FadeOutEnd(Action endCallBack)
		{
			if (endCallBack != null)
			{
				endCallBack();
			}
			isFade = false;
			CameraController.isCanBeCtr = false;
		}

		
		public IEnumerator DoFadeIn()
		{
			anim.Play(fadeInName);
			// Waits the length of the clip plus one more frame before the end handler runs.
			yield return new WaitForSeconds(anim[fadeInName].length);
			yield return 0;
			FadeInEnd();
		}

		
		public IEnumerator DoFadeOut(Action endCallBack)
		{
			anim.Play(fadeOutName);
			yield return new WaitForSeconds(anim[fadeOutName].length);
			yield return 0;
			FadeOutEnd(endCallBack);
		}

		
		public void ClickFightBtn(int chapterId)
		{
			if (!isFade && canClickBtn)
			{
				ClickInteractionObj();
				EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, data: true));
				// After the fade-out, the EnterDungeonMap listener is added, the transition
				// closes, and once the close animation has had time to finish the dungeon map
				// opens; the listener then reopens the transition.
				FadeOut(delegate
				{
					EventMgr.Instance.AddEventListener<bool>(EnumEventType.EnterDungeonMap, OnEnterDungeonMap);
					TSingleBehaviour<ManagerChangeAnimation>.Instance.Close();
					StartCoroutine(DoCloseScreen(chapterId));
				});
			}
		}

		
		private IEnumerator DoCloseScreen(int chapterId)
		{
			yield return new WaitForSeconds(TSingleBehaviour<ManagerChangeAnimation>.Instance.AnimLength(isClose: true));
			OpenDungeonMap(chapterId);
			yield return 0;
		}

		
		public void OpenDungeonMap(int chapterId)
		{
			// Unloads the 2D scene and every UI except RookiePanel, then dispatches
			// EnterDungeonMap only after the map panel has been initialized with the chapter.
			TSingleBehaviour<SceneLoadManager>.Instance.UnLoadScene(TSingleBehaviour<SceneLoadManager>.Instance.Scene2D);
			UIManager.Instance.DelAllUIExcept(new string[] { PanelViewName.RookiePanel });
			UIManager.Instance.ShowUI(PanelViewName.DungeonMapPanel, delegate(UIOpenResult result)
			{
				((DungeonMapPanel)result.BaseView).Init(chapterId);
				EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.EnterDungeonMap, data: true));
			}, false, -1);
		}

		
		private void OnEnterDungeonMap(CoreEvent<bool> e)
		{
			// Removes itself so the transition reopens only once per trip to the map.
			EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.EnterDungeonMap, OnEnterDungeonMap);
			TSingleBehaviour<ManagerChangeAnimation>.Instance.Open();
		}

		
		public void ClickInteractionObj()
		{
			canClickBtn = false;
		}

		
		private IEnumerable WaitToCanClick()
		{
			yield return new WaitForSeconds(0.5f);
			canClickBtn = true;
		}

		
		public void ClickIncomeBtn()
		{
			if (!isFade && canClickBtn)
			{
				ClickInteractionObj();
				EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, data: true));
				FadeOut(delegate
				{
					UIManager.Instance.ShowUI(PanelViewName.ShopIncome, delegate(UIOpenResult result)
					{
						((ShopIncomePanel)result.BaseView).InitData();
					}, true, -1);
				});
			}
		}

		
		public void ClickShowAllBtn()
		{
			if (!isFade && canClickBtn)
			{
				ClickInteractionObj();
				EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, data: true));
				StartCoroutine(WaitToShowAll());
			}
		}

		
		private IEnumerator WaitToShowAll()
		{
			// Waits until the end of the frame, then hides output objects, starts the show-all
			// sequence, hides the player and closes this screen.
			yield return new WaitForEndOfFrame();
			SceneRoot.instance.objectRoot.HideOutPutObj(isHide: true);
			SceneRoot.instance.StartShowAllOBj();
			Scenen2DCamera.Instance.SetShowPlayer(isShow: false);
			UIManager.Instance.DelUI(PanelViewName.ShopInterFace);
		}

		
		public void ClickChangeSceneBtn()
		{
			if (!isFade && canClickBtn)
			{
				ClickInteractionObj();
				EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, data: true));
				UIManager.Instance.ShowUI(PanelViewName.ChangeSceneBox, delegate(UIOpenResult result)
				{
					((ChangeSceneBox)result.BaseView).Reset(TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShop, false);
					// Camera control is turned off once the scene-change box has opened.
					CameraController.isCanBeCtr = false;
				}, true, -1);
			}
		}

		
		public void ClickDecorationBtn()
		{
			if (!isFade && canClickBtn)
			{
				ClickInteractionObj();
				EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, data: true));
				FadeOut(delegate
				{
					UIManager.Instance.ShowUI(PanelViewName.Scene2DBuildPanel, delegate(UIOpenResult result)
					{
						((Scene2DBuildingPanel)result.BaseView).FadeOutCallBack = FadeIn;
					}, true, -1);
				});
			}
		}
	}
}
