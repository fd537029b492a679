/*
 * Runs the HUD of a kitchen level: it shows the timer or customer count, the special-condition
 * counter, the prop buttons, the level target, the combo bar and the intro animation for a
 * challenge mode. Init reads the task row through initUIMsg, which picks the modules to show, adds
 * up their widths in midBGWidth and applies that width to the middle background. SetCommob fills
 * the combo bar and starts an iTween that drains it; OnProgressChange pauses the drain and then
 * restarts it with the time that was left. The pause, candy, clear-screen and freeze buttons share
 * one canClickBtn lock, which ResetClickState releases after a delay.
 */
using Assets.Plugins.Common;
using Assets.Scripts.Component;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameStart;
using Assets.Scripts.KitchensLevelWindow;
using Assets.Scripts.kitchensPanelNew;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Data;
using Assets.Scripts.UI.KitchensPausePanel;
using DG.Tweening;
using Spine;
using Spine.Unity;
using System;
using System.Collections.Generic;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.kitchensPanel
{
	public class KitchensMainUI : UIBase
	{
		public GameObject targetItem;
		public GameObject objGuide;
		public GameObject objTime;
		public GameObject objSpecial;
		public GameObject objTargetContent;
		public Text texTime;
		public Image imgInfoType;
		public Image imgSpecial;
		public Text textSpecial;
		public Image imgAddTime;
		public Image imgClearAll;
		public Text texAddTimeProp;
		public Text texClearAllProp;
		public Sprite sprStarLight;
		public GameObject objFxScreen;

		public Transform ModeSpineRoot;
		public RectTransform MidRect;

		public Animation GameOverAnim;
		public Animation FadeInAnim;

		public KitchensMainUICombo comboUI;
		private SkeletonGraphic graphic;

		/// <summary>
		/// Last total passed to SetStarMsg, which is best plus common serves.
		/// </summary>
		private int mGainCount;

		/// <summary>
		/// Goal count from the task row's Level_goal.
		/// </summary>
		private int mTargetCount;

		private int mHardGainCount;

		/// <summary>
		/// One click lock shared by all four action buttons, so a press on any of them blocks the
		/// others until ResetClickState runs.
		/// </summary>
		private bool canClickBtn;

		private int mChallengeCount;

		public int GainCount
		{
			get
			{
				return mGainCount;
			}
		}

		public int TargetCount
		{
			get
			{
				return mTargetCount;
			}
		}

		public int HardGainCount
		{
			get
			{
				return mHardGainCount;
			}
		}

		public int ChallangeCount
		{
			get
			{
				return mChallengeCount;
			}
		}

		public GameObject ComboProgress;
		public KitchensCombo comboPanel;
		public GameObject ComboImage;
		public Image ComboSlider;
		private GameObject mSpineObj;
		private float ManYiDuJinDuTiao;
		public GameObject UIComboEffect;
		public Transform UIComboEffectTran;
		public List<GameObject> ComboEffectsList = new List<GameObject>();
		/// <summary>
		/// True while the game is running and false while it is paused; TweenAlpha reads it to
		/// decide whether a new combo drain starts paused.
		/// </summary>
		private bool comboTimeLoss = true;
		private float comboTime = 1f;//from to 速度不变，到达combo 清空时间（暂停）
		public GameObject ItemGroup;
		/// <summary>
		/// Prop counts come from the inventory in initUIMsg and then only count down locally;
		/// OnDestroy resets them to zero.
		/// </summary>
		private int mAddTimePropNum;
		private int mClearPropNum;
		public ItemIconImage ClearScreenImage;
		public ItemIconImage CandyImage;
		public Button ClearScreenButton;
		public Button CandyButton;
		// Gray look of a prop button the level locks.
		public Material GrayMaterial;
		public Class_task mTaskData;
		public Image midBg;
		private bool isShowSpecialModule = false;
		private bool isShowTimeModule = false;
		/// <summary>
		/// Combo value now shown; SetCommob redraws only when the value changes or a refresh is
		/// forced.
		/// </summary>
		private int mCurCombo = 0;

		private GameObject maskAll;

		/// <summary>
		/// Starts as the width of objTargetContent in Init; each SetObj* call adds its module's
		/// width, and InitMidMoudle applies the total.
		/// </summary>
		private float midBGWidth;

		private TimeSpan ts;

		private void OnEnable()
		{
			// Clears any paused state left over from before the panel was disabled, so the next
			// combo drain runs.
			comboTimeLoss = true;
			EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_KitchensMainUIMaskAll, OnSetMaskAll);
			EventMgr.Instance.AddEventListener<bool>(EnumEventType.GameProgressStatusChange, OnProgressChange);

			InitMidMoudle();
		}

		private void OnSetMaskAll(CoreEvent<bool> e)
		{
			SetMaskAll(e.Data);
		}

		private void OnDisable()
		{
			// ET_SpecialDataUpdate is removed in OnDestroy instead, because initUIMsg adds it only
			// once for the panel's lifetime.
			EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_KitchensMainUIMaskAll, OnSetMaskAll);
			EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.GameProgressStatusChange, OnProgressChange);
		}

		private void OnDestroy()
		{
			EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_SpecialDataUpdate, OnSpecialUpdate);
			if (!mApplicationQuit)
			{
				// Switches back to hall audio unless a story is playing that brings its own
				// background music.
				if (!StoryManager.Instance.IsStoryPlaying || string.IsNullOrEmpty(StoryManager.Instance.CurStoryData().StoryBGM))
				{
					EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_Enter_Hall, true));
				}
				// Stops any combo drain tween that is still running on this object.
				iTween.Stop(base.gameObject);
			}

			mAddTimePropNum = 0;
			mClearPropNum = 0;
			mCurCombo = 0;

			// Releases the pool that holds assets spawned for this panel, such as the
			// special-condition sprite.
			if (PoolManager.Instance != null)
			{
				PoolManager.Instance.DestroyPool(PanelViewName.KitchensMainUI);
			}
		}

		private void Awake()
		{
			// Expects a child named MaskAll; if it is missing, Find returns null and this line
			// throws.
			maskAll = transform.Find("MaskAll").gameObject;
			canClickBtn = true;
		}

		private void Start()
		{
			ClearScreenImage.SetView("2002");
			CandyImage.SetView("2001");
			SetMaskAll(false);
		}

		public void SetMaskAll(bool isMask)
		{
			maskAll.SetActive(isMask);
		}

		//暂停按钮
		public void ClickBtnPause()
		{
			if (canClickBtn)
			{
				canClickBtn = false;
				EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
				// The pause panel cannot open once settlement has begun, but the click still locks
				// the buttons.
				if (GameLevelManagerNew.Instance.SettleStatus || KitchensSpecialLevel.Instance.SpecialEnd)
				{
					Debug.Log("已经开始进入结算步骤，不能打开暂停界面！");
				}
				else
				{
					UIManager.Instance.ShowUI(PanelViewName.KitchensPause, delegate (UIOpenResult result)
					{
						KitchensPausePanel kitchensPausePanel = UIManager.Instance.GetUI(PanelViewName.KitchensPause) as KitchensPausePanel;
						
						if (kitchensPausePanel != null)
						{
							kitchensPausePanel.Init(GameLevelManagerNew.Instance.LevelId, mTaskData);
						}
					}, true, -1);
				}

				// The lock lifts after 0.5 seconds whether or not the panel opened.
				Invoke("ResetClickState",0.5f);
			}
		}

		private void UseGoods(int id)
		{
			EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
			EventMgr.Instance.DispatchEvent(new CoreEvent<int>(EnumEventType.Kitchens_UseGoods, id));
		}

		//Candy
		public void UseCandy()
		{
			if (canClickBtn)
			{
				canClickBtn = false;
				if (!GameLevelManagerNew.Instance.SettleStatus && !(KitchensSpecialLevel.Instance.SpecialEnd))
				{
					UseGoods(2001);
				}
				// The lock time is the item's Effect_Value from the item table, read as seconds,
				// so the button stays locked while the prop takes effect; the lock applies even
				// when settlement blocked the use.
				Invoke("ResetClickState", Class_item.Data["2001"].Effect_Value);
			}
		}

		//清屏
		public void UseClearScreen()
		{
			if (canClickBtn)
			{
				canClickBtn = false;
				if (!GameLevelManagerNew.Instance.SettleStatus && !(KitchensSpecialLevel.Instance.SpecialEnd))
				{
					UseGoods(2002);
				}
				Invoke("ResetClickState", Class_item.Data["2002"].Effect_Value);
			}
		}

		//暂停
		public void UseFreeze()
		{
			if (canClickBtn)
			{
				canClickBtn = false;
				// Unlike candy and clear-screen, the freeze prop is sent without checking the
				// settlement state.
				UseGoods(2003);
				Invoke("ResetClickState", 0.5f);
			}
		}

		private void ResetClickState()
		{
			// Cancels any other pending reset so the lock lifts once.
			CancelInvoke("ResetClickState");
			canClickBtn = true;
		}

		public Vector3 GetInfoTypeImagePosition
		{
			get
			{
				return imgInfoType.transform.position;
			}
		}

		public Vector3 UIComboEffectPosition
		{
			get
			{
				return UIComboEffectTran.position;
			}
		}

		public void ShowComboEffectById(int id)
		{
			// Ids start at 1: id 3 shows ComboEffectsList[2], and 0 or any out-of-range id leaves
			// every effect hidden.
			for (int i = 0; i < ComboEffectsList.Count; i++)
			{
				ComboEffectsList[i].SetActive(false);
			}

			if (id > 0 && id <= ComboEffectsList.Count)
			{
				ComboEffectsList[id - 1].SetActive(true);
			}
		}

		public void ShowUIComboEffect()
		{
		}

		public void Init(Class_task taskData, int totalTime)
		{
			midBGWidth = this.objTargetContent.GetComponent<RectTransform>().rect.width;
			mTaskData = taskData;

			ComboProgress.SetActive(true);

			// int.Parse throws if the task ID is not numeric, and Init then stops before the HUD
			// is built.
			int num = int.Parse(mTaskData.ID);

			this.initUIMsg(taskData, totalTime);

			RangersAppLogSDK.statStartPlay(GameLevelManagerNew.Instance.LevelId.ToString());
		}

		/// <summary>
		/// Returns true only when the display was redrawn and the combo is above zero. The bar is
		/// 40 units wide per combo, so combo 3 gives a width of 120. The fill is set to full and
		/// then drains to 0 over time seconds; when the drain finishes, onMoveCompleteCallBack
		/// shrinks the bar to zero width.
		/// </summary>
		public bool SetCommob(int comboCount, bool challenge, float time, bool mustRefresh)
		{
			bool ret = false;
			if (comboCount != mCurCombo || mustRefresh)
			{
				if (comboCount > 0)
				{
					ret = true;
				}
				mCurCombo = comboCount;
				if (challenge)
				{
					SetComboEffect(comboCount);
				}
				ShowComboEffectById(comboCount);
				ComboImage.GetComponent<RectTransform>().sizeDelta = new Vector2(40.0f * comboCount, ComboImage.GetComponent<RectTransform>().rect.height);
				if (comboCount == 0)
				{
					ComboSlider.fillAmount = 0f;
				}
				else
				{
					ComboSlider.fillAmount = 1f;
					// Stops the previous drain so that two tweens don't write fillAmount at once.
					iTween.Stop(base.gameObject);
					TweenAlpha(1f, 0f, time);
				}
			}
			return ret;
		}

		public void ShowCommbPriceFx(int price)
		{
			if (price > 0)
			{
				comboUI.ShowTip(price);
			}

		}

		//add combo allica flag
		private void SetComboEffect(int count)
		{
			if (comboPanel != null && count >= 0)
			{
				comboPanel.SetComboCount(count);
			}
		}

		//1 - 0
		private void TweenAlpha(float from, float to, float time)
		{
			// Keeps the full drain time so that a resume can scale it by the fill that is left.
			comboTime = time;

			// iTween reports each value through the onMoveUpdate message and the end of the tween
			// through onMoveCompleteCallBack, both sent to this game object.
			iTween.ValueTo(base.gameObject, iTween.Hash(
				"from", from, "to", to, "time", time,
				"onupdate", "onMoveUpdate",
				"onupdatetarget", base.gameObject,
				"oncomplete", "onMoveCompleteCallBack",
				"oncompletetarget", base.gameObject)
				);

			// A drain that starts while the game is paused is paused at once, so it waits for the
			// resume.
			if (comboTimeLoss)
			{
				iTween.Resume(base.gameObject);
			}
			else
			{
				iTween.Pause(base.gameObject);
			}
		}

		private void OnProgressChange(CoreEvent<bool> e)
		{
			// True means the game is paused.
			if (e.Data)
			{
				PauseComboTime();
				comboTimeLoss = false;
			}
			else
			{
				ResumeComboTime();
				comboTimeLoss = true;
				// TweenAlpha overwrites comboTime with the shortened time, so the full value is
				// saved and put back. With comboTime 4 and fill 0.25 the restart runs for 1
				// second, and a later pause and resume still scales from 4.
				float fullComboTime = comboTime;
				TweenAlpha(ComboSlider.fillAmount, 0f, comboTime * ComboSlider.fillAmount);
				comboTime = fullComboTime;
			}
		}

		public void PauseComboTime()
		{
			iTween.Pause(base.gameObject);
		}

		public void ResumeComboTime()
		{
			iTween.Resume(base.gameObject);
		}

		private void onMoveUpdate(float val)
		{
			ComboSlider.fillAmount = val;
		}

		private void onMoveCompleteCallBack()
		{
			this.ComboImage.GetComponent<RectTransform>().sizeDelta = new Vector2(0.0f, this.ComboImage.GetComponent<RectTransform>().rect.height);
		}

		/// <summary>
		/// Bad serves are passed along but not counted; only best plus common go toward the goal.
		/// </summary>
		public void SetProgress(int best, int common, int bad, Class_task taskData)
		{
			this.UpdateSatisfaction(best, common, bad, taskData.Level_goal);
		}

		public void SetProgress(int total, Class_task taskData)
		{
			this.UpdateSatisfaction(total, taskData.Level_goal);
		}

		public void UpdateAddTimeNum()
		{
			// Counts down from the inventory value without a lower bound, so it can pass below
			// zero.
			mAddTimePropNum -= 1;
			texAddTimeProp.text = mAddTimePropNum.ToString();
		}

		public void UpdateClearAllNum()
		{
			mClearPropNum -= 1;
			texClearAllProp.text = mClearPropNum.ToString();
		}

		public int AddTimePropNum
		{
			get
			{
				return mAddTimePropNum;
			}
		}

		public int ClearPropNum
		{
			get
			{
				return mClearPropNum;
			}
		}

		//special
		private void SetObjSpecial(bool isActive)
		{
			// The width is added before SetActive and whatever isActive is, so a hidden module
			// still widens the background.
			midBGWidth += objSpecial.GetComponent<RectTransform>().rect.width;
			objSpecial.SetActive(isActive);
		}

		//workindex
		private void SetObjGuide(bool isActive)
		{
			midBGWidth += objGuide.GetComponent<RectTransform>().rect.width;
			objGuide.SetActive(isActive);
		}

		//time
		private void SetObjTime(bool isActive)
		{
			midBGWidth += objTime.GetComponent<RectTransform>().rect.width;
			objTime.SetActive(isActive);
		}

		private void initUIMsg(Class_task taskData, int totalTime)
		{
			// End_Type 1 is a timed level. That branch activates objTime directly, so the time
			// module's width is not added, while the hidden guide module's width is.
			if (taskData.End_Type == 1)
			{
				this.SetGameTime(totalTime);
				this.objTime.SetActive(true);
				isShowTimeModule = true;
				SetObjGuide(false);
			}
			else
			{
				SetGuideCount(GameLevelManagerNew.Instance.totalGameCount, GameLevelManagerNew.Instance.totalGameCount);
				SetObjGuide(true);
				objTime.SetActive(false);
				isShowTimeModule = false;
			}

			if (taskData.SpecialConditions == 0)
			{
				SetObjSpecial(false);
				isShowSpecialModule = false;
			}
			else
			{
				isShowSpecialModule = true;
				SetObjSpecial(true);
				imgSpecial.transform.gameObject.SetActive(true);
				// The sprite comes from this panel's pool, which OnDestroy releases.
				imgSpecial.sprite = PoolManager.Instance.Spawn(Class_limitedtype.Data[taskData.SpecialConditions].Icon, PanelViewName.KitchensMainUI, typeof(Sprite), false) as Sprite;
				if (taskData.Special_param > 0)
				{
					textSpecial.gameObject.SetActive(true);
					// The live counter listens for updates only when the level has a positive
					// special parameter.
					EventMgr.Instance.AddEventListener<int>(EnumEventType.ET_SpecialDataUpdate, OnSpecialUpdate);
					this.textSpecial.text = taskData.Special_param.ToString();
				}
				else
				{
					textSpecial.gameObject.SetActive(false);
				}
			}

			// A locked prop gets a non-interactable button and the gray material on both its
			// button and its icon.
			if (!GameLevelManagerNew.Instance.CheckItemUnlock(2001))
			{
				CandyButton.interactable = false;
				CandyButton.GetComponent<Image>().material = GrayMaterial;
				imgAddTime.material = GrayMaterial;
			}
			if (!GameLevelManagerNew.Instance.CheckItemUnlock(2002))
			{
				ClearScreenButton.interactable = false;
				ClearScreenButton.GetComponent<Image>().material = GrayMaterial;
				imgClearAll.material = GrayMaterial;
			}

			if (mTaskData.Level_type != 0)
			{
				// A Level_type of 0 leaves the target item uninitialised.
				InitTargetItem(0, mTaskData.Level_type, mTaskData.Level_goal, mTaskData.Level_param1);
			}

			mAddTimePropNum = GameDataManager.Instance.GetDataItem.GetItemCount(2001);
			mClearPropNum = GameDataManager.Instance.GetDataItem.GetItemCount(2002);
			texAddTimeProp.text = mAddTimePropNum.ToString();
			texClearAllProp.text = mClearPropNum.ToString();

			// Applies the width after every module has added its share.
			InitMidMoudle();
		}

		private void InitMidMoudle()
		{
			// The height is fixed at 101; only the width follows the visible modules.
			midBg.rectTransform.sizeDelta = new Vector2(midBGWidth, 101f);
		}

		private void InitTargetItem(int index, int type, int num, int parameter)
		{
			targetItem.GetComponent<KitchensMainUITargetItem>().InitData(index, type, num, parameter);
		}

		private void OnSpecialUpdate(CoreEvent<int> e)
		{

			// A negative value hides the counter.
			if (e.Data < 0)
			{
				textSpecial.gameObject.SetActive(false);
			}
			else
			{
				textSpecial.gameObject.SetActive(true);
				this.textSpecial.text = e.Data.ToString();
			}
		}

		/// <summary>
		/// Negative values are clamped to zero. A count of zero shows the game-end tag, and any
		/// higher count hides it.
		/// </summary>
		public void SetGuideCount(int curCount, int totalCount)
		{
			if (curCount < 0)
			{
				curCount = 0;
			}
			if (totalCount < 0)
			{
				totalCount = 0;
			}
			objGuide.GetComponent<KitchensMainUICustomer>().SetProc(curCount, totalCount);

			if (curCount <= 0)
			{
				this.ShowGameEndTag(true);
			}
			else
			{
				ShowGameEndTag(false);
			}
		}

		/// <summary>
		/// Formats seconds as mm:ss, so 75 gives "01:15". TimeSpan.Minutes leaves out whole hours,
		/// so 3700 gives "01:40".
		/// </summary>
		private string GetTimeFormat(int second)
		{
			ts = new TimeSpan(0, 0, second);
			return string.Format("{0:D2}:{1:D2}", ts.Minutes, ts.Seconds);
		}

		public void SetGameTime(int totalGameTime)
		{
			if (totalGameTime <= 0)
			{
				totalGameTime = 0;
			}

			// The timer shows raw seconds, not mm:ss.
			texTime.text = totalGameTime.ToString();

			if (totalGameTime <= 0)
			{
				ShowGameEndTag(true);
				texTime.text = "0";
			}
			else
			{
				ShowGameEndTag(false);
			}


			// At 10 seconds or less the screen effect starts once. Switching it off and on
			// restarts its animation, and time added back above 10 hides it again.
			if (totalGameTime <= 10)
			{
				if (!mShowTimeOverEffect)
				{
					mShowTimeOverEffect = true;
					objFxScreen.SetActive(false);
					objFxScreen.SetActive(true);
				}
			}
			else
			{
				if (mShowTimeOverEffect)
				{
					mShowTimeOverEffect = false;
					objFxScreen.SetActive(false);
				}
			}
		}

		bool mShowTimeOverEffect = false;

		/// <summary>
		/// Each challenge mode maps to an intro spine and an FMOD sound. Clear mode also hides the
		/// prop group and reuses the party assets. Any other mode plays nothing, and no
		/// Kitchens_ModeSpine event is sent.
		/// </summary>
		public void ShowModeSpine()
		{
			string spineName = "";
			string fmodAudio = "";
			EnumKitChensChallengeType challengeType = GameLevelManagerNew.Instance.ChallengeType;
			if (challengeType == EnumKitChensChallengeType.Combo)
			{
				spineName = "fx_spine_combo_mode";
				fmodAudio = "event:/ui/sfx/clip_05_2";
			}
			else if (challengeType == EnumKitChensChallengeType.Corpse)
			{
				spineName = "fx_spine_turbo_mode";
				fmodAudio = "event:/ui/sfx/clip_05_1";
			}
			else if (challengeType == EnumKitChensChallengeType.Party)
			{
				spineName = "fx_spine_party_mode";
				fmodAudio = "event:/ui/sfx/clip_05_3";
			}
			else if (challengeType == EnumKitChensChallengeType.Limitless)
			{
				spineName = "fx_spine_infinty_mode";
				fmodAudio = "event:/ui/sfx/clip_05_4";
			}
			else if (challengeType == EnumKitChensChallengeType.Clear)
			{
				ShowItem(false);
				spineName = "fx_spine_party_mode";
				fmodAudio = "event:/ui/sfx/clip_05_3";
			}
			
			if (!string.IsNullOrEmpty(spineName))
			{
				// The global mask blocks input until the intro animation finishes.
				OverAllMaskMgr.Instance.ShowMask(true);
				mSpineObj = PoolManager.Instance.Spawn(spineName, GameLevelManagerNew.Instance.taskData.ThemeName, null, true) as GameObject;
				mSpineObj.transform.SetParent(ModeSpineRoot, false);
				graphic = mSpineObj.GetComponent<SkeletonGraphic>();
				graphic.AnimationState.ClearTracks();
				graphic.AnimationState.SetAnimation(0, "animation", false);
				graphic.AnimationState.Complete += AnimationComplate;

				FmodManager.Instance.PlayAudio(FrameWork.Managers.Audio.AudioEventType.bankname_sfx, fmodAudio);

			}
		}

		private void AnimationComplate(TrackEntry trackEntry)
		{
			// The handler unsubscribes itself, so a later Complete event does not run it twice.
			graphic.AnimationState.Complete -= AnimationComplate;
			OverAllMaskMgr.Instance.ShowMask(false);

			// Tells listeners that the mode intro has finished.
			EventMgr.Instance.DispatchEvent(new CoreEvent<int>(EnumEventType.Kitchens_ModeSpine, 1));

			if (mSpineObj != null)
			{
				Destroy(mSpineObj);
			}
		}

		private void UpdateSatisfaction(int best, int common, int bad, int targetnum)
		{
			int totalbest = best + common;

			UpdateSatisfaction(totalbest, targetnum);
		}

		private void UpdateSatisfaction(int totalbest, int targetnum)
		{
			SetStarMsg(totalbest, targetnum);
		}

		private void SetStarMsg(int _count, int targetnum)
		{
			mGainCount = _count;
			mTargetCount = targetnum;
			int num = _count;
			TargetEventData data = new TargetEventData();
			// Index 0 matches the single target item that initUIMsg sets up.
			data.index = 0;
			data.cur = num;
			data.toal = targetnum;
			EventMgr.Instance.DispatchEvent(new CoreEvent<TargetEventData>(EnumEventType.ET_KitchensTargetItemUpdate, data));
		}

		private void ShowGameEndTag(bool show)
		{
			if (show)
			{
				// Plays only if the tag is not already active, so repeated calls don't restart the
				// animation.
				if (!GameOverAnim.gameObject.activeInHierarchy)
				{
					GameOverAnim.gameObject.SetActive(true);
					GameOverAnim.Play();
				}
			}
			else
			{
				GameOverAnim.Stop();
				GameOverAnim.gameObject.SetActive(false);
			}
		}

		private void OnMoveComplete()
		{
		}

		void Update()
		{
		}

		private void onStarUpdate()
		{

		}

		public void ShowAddTimeFx(Transform cur)
		{
			// Shown only in timed levels: a 1.5-second effect flies from cur to the clock icon.
			if (objTime.activeSelf)
			{
				Transform tmpTra = objTime.transform.Find("icon");
				if (tmpTra != null)
				{
					UIManager.Instance.ShowUI(PanelViewName.FlyFx, delegate (UIOpenResult result)
					{
						(result.BaseView as FlyFx).Init("fx_ui_skill_naozhong_17", cur, tmpTra, 1.5f);
					}
						, true, -1);

				}
			}
		}

		public void ShowItem(bool show)
		{
			// Changes the active state only when it differs from the requested one.
			if (ItemGroup.gameObject.activeSelf != show)
			{
				ItemGroup.gameObject.SetActive(show);
			}
		}
	}
}
