/*
 * Runs one kitchen level from the first customer to the result screen. Start opens the level after
 * an entry panel or a 1.5 s delay. Customers are spawned onto a fixed set of seats by Unity Invoke
 * timers, food is routed to them, and combo, income and satisfaction totals are counted. The level
 * ends by sending its statistics to the server and showing a win or lose panel. Customer objects
 * call back through CreateCelientSuccess, DeleteCelientItem and the Count methods. State such as
 * IsSettle, PreSettel and ChangeTypeStartStatus is shared with GameLevelManagerNew.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.CompletelPanel;
using Assets.Scripts.GameServer.Content.KitchenToolCutRibbon;
using Assets.Scripts.GameServer.Content.QuitLevel;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Network.UserData;
using Assets.Scripts.KitchensLevelWindow;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.kitchensPanelNew;
using Assets.Scripts.kitchensPanelNew.LorroVo;
using Assets.Scripts.kitchensPanelNew.Interface;
using Assets.Scripts.KitchensSkill.Client;
using Assets.Scripts.LuaFw;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Enum;
using Assets.Scripts.UI.KitchensSettle;
using Assets.Scripts.Utils;
using DG.Tweening;
using LuaFramework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.kitchensPanel
{

	/// <summary>
	/// A Unity component: Awake registers event listeners, Start reads the level data, and
	/// OnDestroy removes the listeners and releases the kitchen pools.
	/// </summary>
	public class KitchensPanelNew : UIBase {

		public int levelId;

		public Class_task taskData;

		/// <summary>
		/// Number of customers spawned so far. CreateClientAction increments it before placing a
		/// customer, so the first customer is index 1; it is also the index passed to
		/// GetClientByIndex and GetWaitTimeByIndex.
		/// </summary>
		private int currentClientCount;
		/// <summary>
		/// Incremented once for each customer removed in DeleteCelientItem. In count-limited levels
		/// (End_Type 2), the level ends when it reaches totalGameCount.
		/// </summary>
		private int completeClientCount;
		/// <summary>
		/// Customers registered through CreateCelientSuccess minus those removed. It is floored at
		/// 0, and MoveAllClientComplete also counts it down while the board empties at the end.
		/// </summary>
		private int nowHaveDinerCount = 0;
		/// <summary>
		/// Changed only through CountNowCanServerClientNum and CountNowMoveToServiceClientNum.
		/// Their sum is compared with the seat count to refuse a spawn when every seat is in use or
		/// reserved.
		/// </summary>
		private int nowCanServerClientNum = 0;
		private int nowMoveToServiceClientNum = 0;
		/// <summary>
		/// Set when a spawn was refused because all seats were busy. The next departure then spawns
		/// a customer at once instead of waiting for the timer.
		/// </summary>
		private bool isCanCreateCient = false;
		/// <summary>
		/// Seconds left in a timed level (End_Type 1). SetGameTime counts it down once per second.
		/// </summary>
		private int totalGameTime;
		/// <summary>
		/// True from the moment the freeze prop hits a customer until ShowFrozenEffcet finishes.
		/// While true, SetGameTime skips its ticks and the prop cannot be used again.
		/// </summary>
		private bool mPropFreezing = false;
		private float mFreezingStartTime = 0;

        #region 计时相关
        /// <summary>
        /// Server timestamps at the start and end of play, plus the focus time reported through
        /// LoadLevelFouceTime. TotalTime sent to the server is end − start − focus.
        /// </summary>
        private int startKitchenTime = 0;
        private int finishKitchenTime = 0;
        private int focusTime = 0;
        #endregion

        public float startTimePoint;

		/// <summary>
		/// Filled by initGameDate from the '|'-separated Melt_time field, one integer per entry.
		/// Values are appended to whatever the list already holds.
		/// </summary>
		public List<int> goBadCdTime=new List<int>();

		/// <summary>
		/// 未来计划需要播放技能特效的工具Id
		/// </summary>
		private List<string> needPlayToolsId = new List<string>();

		/// <summary>
		/// 初始食物列表
		/// </summary>
		public List<GameObject> initFood = new List<GameObject>();

		public Transform clientsRoots;
		/// <summary>
		/// 客户状态字典
		/// key为客户id
		/// value为客户真实对象
		/// </summary>
		private Dictionary<int, IClient> clientItemDic = new Dictionary<int, IClient>();
		/// <summary>
		/// 客户位置点集合
		/// </summary>
		public List<Transform> clientsGeneratePoint = new List<Transform>();
		/// <summary>
		/// 客户位置点占用字典
		/// </summary>
		private Dictionary<int, bool> pointDic = new Dictionary<int, bool>();

        public Transform fxAllScreenRoot;
		public Transform modeFxScreenRoot;

		/// <summary>
		/// Off-screen start positions for customers who walk in. Seats 0 and 2 enter from the
		/// right, all other seats from the left.
		/// </summary>
		private Vector3 v3Right = new Vector3(1100f, 255f, 0f);
		private Vector3 v3Left = new Vector3(-1150f, 255f, 0f);

		private System.Action quitCallBack;

		/// <summary>
		/// Pending spawn requests. CreateClient adds one, and CheckCreate removes one per
		/// CreateClientAction attempt, so several requests queued in one frame are handled one
		/// after another.
		/// </summary>
		private int CreateClientCount;

		/// <summary>
		/// totalGainCount is always recomputed as food + tips + combo bonus (totalAddGain) in
		/// SetGainCount.
		/// </summary>
		private int totalGainCount;
		private int totalFoodGain;
		private int totalTipsGain;
		private int totalAddGain;
		private int completeFoodCount;

		/// <summary>
		/// Counts of satisfaction levels 1, 2 and 3 reported through SetSatisfaction. Best plus
		/// medium is sent as the like count.
		/// </summary>
		private int satisfaction_Best;
		private int satisfaction_medium;
		private int satisfaction_disp;

		/// <summary>
		/// Combo state: comboCount is the current streak, and dataTimeCombo is the time of the last
		/// serve (0 means no streak yet). maxComboCount is only tracked for combo-goal levels, and
		/// ComboFullNum counts how many times a normal streak reached 6.
		/// </summary>
		private int comboCount;
		private float dataTimeCombo;
		private float timeSpanCombo;
		private int maxComboCount;
		private int ComboFullNum;
		/// <summary>
		/// Combo window in seconds, read from the ComboEffectiveTime game parameter on every
		/// access.
		/// </summary>
		public float ComboTime
		{
			get
			{
				return Class_gameparameter.Data["ComboEffectiveTime"].Value;
			}
		}
		/// <summary>
		/// True while the full-screen combo effect is not running. SetChallengeCombo uses it to
		/// start the effect once per streak and to play its exit clip once.
		/// </summary>
		private bool isDelFxAllScreen = true;

		private KitchensSettle settlePanel;

		private bool isWin = false;

		public Animation aniTrashCan;

        public Transform MoveOutTransform;
        public Transform MoveInTransform;

        private GameObject objfxAllScreen;
        private GameObject objfxAllClear;
        private GameObject objfxAllFrozen;

        /// <summary>
        /// Random index into the level's ComboScene list, reused to pick the matching ComboEnd clip
        /// when the streak breaks.
        /// </summary>
        private int fxAllScreenDel;

        private bool mIsPause;

        /// <summary>
        /// Absolute Time.time at which the next timed spawn is due. ClientGoAwayCreatNewClient uses
        /// it to decide how long to wait after a departure.
        /// </summary>
        private float nextClientCreateTime;

		/// <summary>
		/// curClint is the customer being placed now; NextClient is fetched one ahead so it can be
		/// announced through ET_KitchensCustomerCome before it arrives.
		/// </summary>
		private ClientInfoClass curClint;

		private ClientInfoClass NextClient;

		/// <summary>
		/// True while StartModel plays a mode intro. DeleteCelientItem does not spawn during that
		/// time because StartModel spawns when it ends.
		/// </summary>
		private bool IsModelChanging;

		/// <summary>
		/// Per guest-type tallies from SetGuestTypeDic, added to the illustration debris counts
		/// when the level is won.
		/// </summary>
		private Dictionary<string, int> guestTypeDic = new Dictionary<string, int>();

		private int mComboNum;

		private int mUsePropNum;

		private int mBrokenFoods;

		private int mTotalTime;

		private int mRemainTime;

		/// <summary>
		/// Returns the mode's ModeParm2 only while the Corpse mode is running, otherwise 0.
		/// </summary>
		public int GuestMoveSpeed
		{
			get
			{
				int lastTime = 0;
				if (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Corpse && GameLevelManagerNew.Instance.ChangeTypeStartStatus)
				{
					lastTime = taskData.ModeParm2;
				}
				return lastTime;
			}
		}

		/// <summary>
		/// The no-CD prop wins over the Party mode, giving 0.2. In a running Party mode ModeParm2
		/// is read in hundredths, so 150 gives 1.5; in every other case the result is 0.
		/// </summary>
		public float KitchensMakingTime
		{
			get
			{
				float lastTime = 0f;
				if (GameLevelManagerNew.Instance.UseNoCD)
				{
					Debug.Log("CD道具使用");
					lastTime = 0.2f;
				}
				else if (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Party && GameLevelManagerNew.Instance.ChangeTypeStartStatus)
				{
					lastTime = taskData.ModeParm2 * 0.01f;
				}

				return lastTime;
			}
		}

		public bool ForbidGoBad
		{
			get
			{
				return GameLevelManagerNew.Instance.UseNoBroken;
			}
		}
		/// <summary>
		/// 结算时清理关卡数据 - pre  换场景之前的设置
		/// </summary>
		public void ResetPreSettle()
		{
			// Only count-limited levels pre-settle here, and only once every customer has been
			// spawned and each customer on the board has cleared all its needs (GuestAllEnd is
			// also true for an empty board).
			if (taskData.End_Type == 2 && currentClientCount >= GameLevelManagerNew.Instance.totalGameCount && this.GuestAllEnd)
			{
				GameLevelManagerNew.Instance.PreSettel(true);
			}
		}

		/// <summary>
		/// Customers subscribe to this event. ExcuteMoveOutAll reports whether anyone was
		/// listening, so MoveAllClient knows whether to wait for completion calls.
		/// </summary>
		public event System.Action MoveOutAll;

        public bool ExcuteMoveOutAll()
        {
            if (MoveOutAll != null)
            {
                MoveOutAll();
                return true;
            }
            return false;
        }

        private KitchensMainUI mMainUIView;
		

		#region 视图层
		/// <summary>
		/// Looked up lazily on first use. That first access also resets the progress bar with
		/// taskData, so taskData must already be set, as Start does.
		/// </summary>
		public KitchensMainUI MainUI
		{
			get
			{
				if (mMainUIView == null)
				{
					mMainUIView = UIManager.Instance.GetUI(PanelViewName.KitchensMainUI) as KitchensMainUI;
					mMainUIView.SetProgress(0, taskData);
				}
				return mMainUIView;
			}
		}

		public Vector3 GetInfoTypeImagePosition
		{
			get
			{
				return MainUI.GetInfoTypeImagePosition;
			}
		}
		public Vector3 GetUIComboEffectPosition
		{
			get
			{
				return MainUI.UIComboEffectPosition;
			}
		}

		public void ShowMainUICombo()
		{
			MainUI.ShowUIComboEffect();
		}

		#endregion

		/// <summary>
		/// The listeners added here are removed in OnDestroy and ClearData.
		/// </summary>
		private void Awake()
		{
			needPlayToolsId.Clear();
			initFood.Clear();
			// Added in every level: a party mode or no-CD prop starts after Awake, and
			// OnPlayerEffectClick checks the flag before using it.
			mMultiplyEffectClick = gameObject.AddComponent<KitchensClickEffectMultiply>();
			mMultiplyEffectClick.effectName = "fx_ui_paidui_touch";
			EventMgr.Instance.AddEventListener<bool>(EnumEventType.Kitchens_OnkeySuccess, OnekeySuccess);
			EventMgr.Instance.AddEventListener<int>(EnumEventType.Kitchens_UseGoods, OnKitChensUseGoods);
			EventMgr.Instance.AddEventListener<int>(EnumEventType.Kitchens_ModeSpine, OnModeSpine);
			EventMgr.Instance.AddEventListener<Vector3>(EnumEventType.ET_PlayerClickEffect, OnPlayerEffectClick);
			EventMgr.Instance.AddEventListener<int>(EnumEventType.Kitchen_SpecialPropUse, CleanSpecialNum);
			EventMgr.Instance.AddEventListener<System.Action>(EnumEventType.QuitGameLevel, SendRequestLevelQuit);
			EventMgr.Instance.AddEventListener<Transform>(EnumEventType.Kitchen_FoodFly_UseCallBack, OnFoodFlyed);
			
        }


		#region 动画点击特效
		KitchensClickEffectMultiply mMultiplyEffectClick = null;
		/// <summary>
		/// Only shows a tap effect while GameLevelManagerNew says click effects are wanted.
		/// </summary>
		private void OnPlayerEffectClick(CoreEvent<Vector3> eEvent)
		{
			if (GameLevelManagerNew.Instance.NeedPlayClickEffect)
			{
				mMultiplyEffectClick.ShowEffect(eEvent.Data);
			}
		}
		#endregion

		#region 顾客移动动画
		/// <summary>
		/// Target position of the last food handed over by giveClientFoodSuccess. OnFoodFlyed flies
		/// the food image there.
		/// </summary>
		private Vector3 m_endPos;
		private void OnFoodFlyed(CoreEvent<Transform> e)
		{
			ProductFlyToClientFoodAnim(e.Data, m_endPos);
		}
		#endregion

		/// <summary>
		/// Reads the level id and task data first, because MainUI and everything later depend on
		/// taskData. With LevelGoalShow == 1 the entry panel calls StartThisSituation when it is
		/// done; otherwise StartThisSituation is invoked by name after 1.5 s.
		/// </summary>
		private void Start()
		{
			startTimePoint = Time.time;
			levelId = GameLevelManagerNew.Instance.LevelId;
			taskData = GameLevelManagerNew.Instance.taskData;

            #region 计时相关
            //计时
            EventMgr.Instance.AddEventListener<int>(EnumEventType.LoadLevelFouceTime, OnKitchenFouceTime);
            startKitchenTime = Assets.Scripts.Utils.Util.GetCurServerTime;
            #endregion

			UIBase mPanel = UIManager.Instance.GetUI(PanelViewName.DungeonMapPanel);
			if (mPanel != null && mPanel.gameObject.activeSelf)
			{
				mPanel.gameObject.SetActive(false);
			}

			if (taskData.LevelGoalShow == 1)
			{
				UIManager.Instance.ShowUI(PanelViewName.KitchensEnterPanel, (result) => { (result.BaseView as KitchensEnterPanel).InitPanel(StartThisSituation); }, true);
			}
			else
			{
				Invoke("StartThisSituation", 1.5f);
			}
		}

		/// <summary>
		/// Adds each reported focus interval, in the same server-time units, so it can be
		/// subtracted from the measured level time.
		/// </summary>
		private void OnKitchenFouceTime(CoreEvent<int> e)
		{
			focusTime += e.Data;
		}

		/// <summary>
		/// 开始游戏
		/// </summary>
		public void StartThisSituation()
		{
            // Clears the customer lookahead so the first spawn fetches its customer by index.
            curClint = null;
            NextClient = null;
			mIsPause = false;
			MainUI.FadeInAnim.Play();

			EventMgr.Instance.AddEventListener<bool>(EnumEventType.GameProgressStatusChange, OnGameProgressChange);

			if (UIManager.Instance.GetUI(PanelViewName.Chooselevel) != null)
			{
				UIManager.Instance.DelUI(PanelViewName.Chooselevel);
			}

			CreateClientCount = 0;
			currentClientCount = 0;

			// Hooks the continue prop and the external end-of-game signal. OnDestroy unhooks both.
			GameLevelManagerNew.Instance.UsePropCarryGame += UseEndProp;

      		GameLevelManagerNew.Instance.EndGame += settleResult;


			initGameDate();

			InitGameArimData();

			// Challenge levels start with their mode intro: OnModeSpine(0) shows it, and its end
			// (OnModeSpine with a non-zero value) calls InitKitchensShow.
			if (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Common)
			{
				InitKitchensShow();
			}
			else
			{
				EventMgr.Instance.DispatchEvent(new CoreEvent<int>(EnumEventType.Kitchens_ModeSpine, 0));
			}

			// Entries are matched to initFood by position, and empty entries are dropped before
			// matching. For example, "a|b" with three food objects sets the first two and leaves
			// the third unchanged. Each object takes the value through its C# item, or else
			// through its Lua SetInitFood function.
			string[] str = taskData.Initial_Food.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < initFood.Count; i++)
			{
				if (str.Length > i)
				{
					KitchensLorroVoItemNew iceItem = initFood[i].GetComponent<KitchensLorroVoItemNew>();
					if (iceItem != null)
					{
						iceItem.SetInitFood(str[i]);
					}
					else
					{
						LuaBehaviour luaBeh = initFood[i].GetComponent<LuaBehaviour>();
						if (luaBeh != null)
						{
							luaBeh.DoFuncString("SetInitFood", str[i]);
						}
					}

				}
			}


			EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.KitchensPanel_ReadyStart, true));

            // Sends any tool-unlock effects queued by CheckToolsPlayed during setup.
            DoToolsUnlockPlay();
        }

		/// <summary>
		/// Each opening guest goes through CreateClient, which queues a request and runs it at
		/// once. Opening guests are placed straight at their seats and do not schedule the next
		/// spawn. StartGame then starts the timers, unless the level progress is paused, in which
		/// case OnGameProgressChange starts them later.
		/// </summary>
		private void InitKitchensShow(bool isMode = false)
		{
			RookieManager.Instance.CheckRookieStep(levelId, 1);
			if (taskData.start_guest > 0)
			{
				for (int i = 0; i < taskData.start_guest; i++)
				{
					CreateClient();
				}
			}
			//判断游戏进度是否暂停（一般都没有暂停）
			if (!GameLevelManagerNew.Instance.GameProgressPause)
			{
				StartGame();
			}
			else
			{
				mIsPause = true;
			}
		}

		/// <summary>
		/// Acts only when the pause state really changes, so repeated events do not cancel or
		/// double-start the timers.
		/// </summary>
		private void OnGameProgressChange(CoreEvent<bool> e)
		{
			if (GameLevelManagerNew.Instance.GameProgressPause != mIsPause)
			{
				mIsPause = GameLevelManagerNew.Instance.GameProgressPause;
				if (mIsPause)
				{
					PauseGame();
				}
				else
				{
					StartGame();
				}
			}
		}

		/// <summary>
		/// A value of 0 shows the mode intro; any other value means the intro has ended and play
		/// starts.
		/// </summary>
		private void OnModeSpine(CoreEvent<int> e)
		{
			if (e.Data == 0)
			{
				MainUI.ShowModeSpine();
			}
			else
			{
				InitKitchensShow(true);
			}
		}

		/// <summary>
		/// The time limit is End_Parameter plus the shop's bonus seconds. Every '|' piece of
		/// Melt_time must parse as an integer, or int.Parse throws.
		/// </summary>
		private void initGameDate()
		{
			if (taskData.End_Type == 1)
			{
				totalGameTime = taskData.End_Parameter;
                totalGameTime += GetAddTime;
            }
			string[] str;
			// One free entry per spawn point; this also fixes how many customers can be on the
			// board.
			for (int i = 0; i < clientsGeneratePoint.Count; i++)
			{
				pointDic[i] = false;
			}

			str = taskData.Melt_time.Split('|');
			for (int i = 0; i < str.Length; i++)
			{
				goBadCdTime.Add(int.Parse(str[i]));
			}

			comboCount = 0;
			dataTimeCombo = 0;
			timeSpanCombo = 0;
			MainUI.Init(taskData, totalGameTime);

		}

		private void InitGameArimData()
		{
			totalGainCount = 0;
			totalFoodGain = 0;
			totalTipsGain = 0;
			totalAddGain = 0;
			completeFoodCount = 0;
			satisfaction_Best = 0;
			satisfaction_medium = 0;
			satisfaction_disp = 0;
		}

		/// <summary>
		/// 开始游戏
		/// </summary>
		private void StartGame()
		{
			if (!IsInvoking("CreateClient"))
			{
				Invoke("CreateClient", GameLevelManagerNew.Instance.GetWaitTimeByIndex(currentClientCount));
			}

			if (taskData.End_Type == 1 && !IsInvoking("SetGameTime"))
			{
				InvokeRepeating("SetGameTime", 1, 1);
			}
		}

		/// <summary>
		/// 暂停游戏
		/// </summary>
		private void PauseGame()
		{
			// Cancels only the scheduled calls. Pending requests already queued in
			// CreateClientCount are kept.
			CancelInvoke("CreateClient");
			if (taskData.End_Type == 1)
			{
				CancelInvoke("SetGameTime");
			}
		}

		/// <summary>
		/// 创建客户
		/// </summary>
		private void CreateClientAction()
		{
			// CreateClientContinue may itself start a mode intro, which spawns again when it ends.
			bool tempBool = CreateClientContinue;

			// A timed level stops spawning once fewer than 5 seconds remain.
			if (tempBool && taskData.End_Type == 1 && totalGameTime < 5)
			{
				tempBool = false;
			}

			// Once every customer has been spawned, a null ET_KitchensCustomerCome is broadcast to
			// say no one else is coming.
			if (tempBool && currentClientCount >= GameLevelManagerNew.Instance.totalGameCount)
			{
				EventMgr.Instance.DispatchEvent<ClientInfoClass>(new CoreEvent<ClientInfoClass>(EnumEventType.ET_KitchensCustomerCome, null));
				tempBool = false;
			}

			if (!tempBool)
			{
				//当前不能继续创客
				CancelInvoke("CreateClient");
				CheckCreate();
				return;
			}

			// Seats in use plus seats being walked to already fill the board. The flag lets the
			// next departure spawn at once.
			if (nowCanServerClientNum + nowMoveToServiceClientNum >= pointDic.Count)
			{
				isCanCreateCient = true;
				CheckCreate();
				return;
			}

			// 游戏处于结算状态中，不再刷客户
			if (GameLevelManagerNew.Instance.SettleStatus)
			{
				CheckCreate();
				return;
			}


			int PointIndex = -1;
			// Claims the first free seat the dictionary yields and marks it taken before the
			// customer exists, so a second attempt in the same frame picks a different seat.
			foreach (KeyValuePair<int, bool> kv in pointDic)
			{
				if (!kv.Value)
				{
					PointIndex = kv.Key;
					pointDic[kv.Key] = true;
					break;
				}
			}

			int judge = PointIndex;

			if (judge < 0)
			{
				CheckCreate();
				return;
			}

			currentClientCount++;
			// Reusing the customer announced last time keeps the preview and the arrival in step;
			// only the first spawn fetches by index.
			if (NextClient == null)
			{
				curClint = GameLevelManagerNew.Instance.GetClientByIndex(currentClientCount);
			}
			else
			{
				curClint = NextClient;
			}

			NextClient = GameLevelManagerNew.Instance.GetClientByIndex(currentClientCount + 1);

			EventMgr.Instance.DispatchEvent<ClientInfoClass>(new CoreEvent<ClientInfoClass>(EnumEventType.ET_KitchensCustomerCome, NextClient));

			GameObject newChildObj = null;
			IClient curIClient = null;

			// Guests of type 5 use a separate prefab spawned from the pool; all others take the
			// cached client item.
			if (curClint.guesttype == 5)
			{
				newChildObj = (UDCore.UD.Unity.TSingleBehaviour<PoolManager>.Instance.Spawn(PanelViewName.KitchensClientItemClear, EnumLoadGroup.KitchensTotalView) as GameObject);
				curIClient = newChildObj.GetComponent<IClient>();
			}
			else
			{
				newChildObj = UDCore.UD.Unity.TSingleBehaviour<PoolManager>.Instance.GetCache(PanelViewName.KitchensClientItem, EnumPoolGroupName.PoolGroup_KitchenPanel);
				curIClient = newChildObj.GetComponent<IClient>();
			}

			newChildObj.transform.SetParent(MoveInTransform, false);
			newChildObj.transform.localScale = Vector3.one * 0.95f;
			newChildObj.gameObject.name = "client_" + currentClientCount;
			// Opening guests appear directly on their seat. Later guests start off-screen at
			// v3Right or v3Left and walk in.
			if (taskData.start_guest > 0 && currentClientCount <= taskData.start_guest)
			{
				newChildObj.transform.localPosition = clientsGeneratePoint[PointIndex].localPosition;
			}
			else
			{
				if (PointIndex == 0 || PointIndex == 2)
				{
					newChildObj.transform.localPosition = v3Right;
				}
				else
				{
					newChildObj.transform.localPosition = v3Left;
				}
			}

			curIClient.InitClientInfo(curClint, currentClientCount, PointIndex, this, MoveOutTransform);

			// The next timed spawn is due at now plus the wait configured for this customer index.
			nextClientCreateTime = Time.time + GameLevelManagerNew.Instance.GetWaitTimeByIndex(currentClientCount);
			if (taskData.End_Type == 2)
			{
				MainUI.SetGuideCount(GameLevelManagerNew.Instance.totalGameCount - currentClientCount, GameLevelManagerNew.Instance.totalGameCount);
			}


			isCanCreateCient = false;

			// After the last customer in a count-limited level, or in the Limitless mode, no
			// further spawn is scheduled.
			if (currentClientCount >= GameLevelManagerNew.Instance.totalGameCount)
			{
				if (taskData.End_Type == 2 ||
					(taskData.End_Type == 1 && GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Limitless))
				{
					CheckCreate();
					return;
				}
			}

			// Opening guests leave scheduling to StartGame.
			if (taskData.start_guest > 0 && currentClientCount <= taskData.start_guest)
			{
				CheckCreate();
				return;
			}

			// In timed levels other than Clear, the customer list is extended by 5 whenever its
			// end is reached, so the clock rather than the list ends the level.
			if (taskData.End_Type == 1 && currentClientCount >= GameLevelManagerNew.Instance.GetClientInfoNum && GameLevelManagerNew.Instance.ChallengeType != EnumKitChensChallengeType.Clear)
			{
				GameLevelManagerNew.Instance.AddClientInfoToEnd(5);
			}

			// Uses the time still left until nextClientCreateTime, so an earlier schedule is not
			// pushed back.
			if (!IsInvoking("CreateClient"))
			{
				float waitt = nextClientCreateTime - Time.time;
				Invoke("CreateClient", waitt);
			}

			CheckCreate();
		}

		/// <summary>
		/// Queues a spawn request and tries to serve it right away. This is also the method that
		/// Invoke calls by name.
		/// </summary>
		private void CreateClient()
		{
			CreateClientCount++;
			CheckCreate();
		}

		/// <summary>
		/// Takes one pending request and runs CreateClientAction, which calls back here. With a
		/// counter of 2, two spawn attempts therefore run in a single chain.
		/// </summary>
		private void CheckCreate()
		{
			if (CreateClientCount > 0)
			{
				CreateClientCount--;
				CreateClientAction();
			}
		}
		/// <summary>
		/// Frees the seat and schedules a spawn no sooner than GuestFinishRefreshTime, which is
		/// read in milliseconds. With 2000 ms and a regular spawn due in 0.5 s, the wait becomes 2
		/// s; if the regular spawn is due in 5 s, the wait stays 5 s. Nothing is scheduled if a
		/// spawn is already pending.
		/// </summary>
		public void ClientGoAwayCreatNewClient(int pointID)
		{
			pointDic[pointID] = false;

			float GuestFinishRefreshTime = Class_gameparameter.Data["GuestFinishRefreshTime"].Value / 1000f;
			float checkC = nextClientCreateTime - Time.time;
			if (checkC < GuestFinishRefreshTime)
			{
				checkC = GuestFinishRefreshTime;
			}
			if (!IsInvoking("CreateClient"))
			{
				Invoke("CreateClient", checkC);
			}
		}

		/// <summary>
		/// 创建客户成功回调用于管理字典
		/// </summary>
		/// <param name="_id">_id</param>
		/// <param name="item"></param>
		public void CreateCelientSuccess(int _id, IClient item)
		{
			_id = GetGuestSaveID(_id, item.CurSkillType);

			clientItemDic[_id] = item;
			// Rebuilds the dictionary ordered by key, so the lookups below enumerate a freshly
			// built, key-sorted dictionary.
			Dictionary<int, IClient> result = clientItemDic.OrderBy(o => o.Key).ToDictionary(p => p.Key, p => p.Value);
			clientItemDic.Clear();
			clientItemDic = result;
			nowHaveDinerCount++;
		}

		/// <summary>
		/// In count-limited levels, special controls are turned off when no customer is left to
		/// spawn and none can be served.
		/// </summary>
		public void CheckLastOneReadyLeave()
		{
            if (taskData.End_Type == 2)
            {
                int num = GameLevelManagerNew.Instance.totalGameCount - currentClientCount;
                if (num == 0 && nowCanServerClientNum == 0)
                {
                    KitchensSpecialLevel.Instance.SetSpecialCanCtrl(false);
                }
            }
        }

		/// <summary>
		/// 顾客离开销毁调用
		/// </summary>
		/// <param name="_id"></param>
		public void DeleteCelientItem(int _id, int _point, int skillID)
		{
			_id = GetGuestSaveID(_id, skillID);
			completeClientCount++;
			nowHaveDinerCount--;
			if (nowHaveDinerCount < 0)
			{
				nowHaveDinerCount = 0;
			}
			clientItemDic.Remove(_id);

			// Count-limited levels end when the last of totalGameCount customers has left. Timed
			// levels end here only once the clock is 0 and the board is empty.
			if (taskData.End_Type == 2)
			{
				if (completeClientCount == GameLevelManagerNew.Instance.totalGameCount)
				{
					GameAims();
					return;
				}
			}
			else if (taskData.End_Type == 1 && totalGameTime <= 0 && nowHaveDinerCount <= 0)
			{
				GameAims();
				return;
			}

			// While the game is settling, nothing new spawns; the level ends when the last diner
			// leaves.
			if (GameLevelManagerNew.Instance.SettleStatus)
			{
				if (nowHaveDinerCount <= 0)
				{
					GameAims();
				}
				return;
			}

			if (IsModelChanging)
				return;

			// With an empty board, NobodyInCanContinue may end a Limitless level itself, and then
			// no spawn follows.
			if (clientItemDic.Count <= 0)
			{
				if (!NobodyInCanContinue)
				{
					return;
				}
			}

			if (isCanCreateCient)
			{
				CreateClient();
			}
			else
			{
				// If nobody is eating, the pending timer is dropped and a customer is spawned now,
				// so the player does not face an empty board.
				if (nowHaveDinerCount == 0)
				{
					CancelInvoke("CreateClient");
					CreateClient();
				}
			}
		}

		/// <summary>
		/// 计时器倒数
		/// </summary>
		private void SetGameTime()
		{
			// No tick is counted while settling or while the freeze prop is active, so freezing
			// also stops the clock.
			if (GameLevelManagerNew.Instance.IsSettle)
			{
				return;
			}

			if (PropFreezing)
			{
				return;
			}

			totalGameTime--;

			if (totalGameTime < 0)
			{
				totalGameTime = 0;
			}

			ChangeGameTime(0);

			// At zero, both timers stop and customers are sent away; the level settles through
			// MoveAllClient.
			if (totalGameTime <= 0)
			{
				CancelInvoke("SetGameTime");
				CancelInvoke("CreateClient");
				totalGameTime = 0;
				MoveAllClient();
			}
		}

		public void MoveAllClient()
		{
			GameLevelManagerNew.Instance.PreSettel(true);
			// With no move-out subscribers, or no diner left (a customer who left this frame is
			// still subscribed until its object is destroyed at the frame's end, and reports
			// nothing more), one completion call settles straight away.
			if (!ExcuteMoveOutAll() || nowHaveDinerCount <= 0)
			{
				MoveAllClientComplete();
			}
		}

		/// <summary>
		/// Each call counts one diner down. When none are left the count is clamped to 0 and the
		/// goal check runs.
		/// </summary>
		public void MoveAllClientComplete()
		{
			nowHaveDinerCount--;
			if (nowHaveDinerCount <= 0)
			{
				nowHaveDinerCount = 0;
				GameAims();
			}
		}

		/// <summary>
		/// Decides whether the level continues, is won, offers a continue prop, or settles as lost.
		/// It returns at once if settlement has already started.
		/// </summary>
		public void GameAims()
		{
			if (GameLevelManagerNew.Instance.IsSettle)
			{
				return;
			}

			// A timed level that still has time left is not over: pre-settle is undone, the
			// countdown restarts and a customer is spawned.
			if (taskData.End_Type == 1 && totalGameTime > 0)
			{
				GameLevelManagerNew.Instance.PreSettel(false);
				ContineTimeData();

				CreateClient();

				return;
			}

			KitchensSpecialLevel.Instance.SetSpecialCanCtrl(false);

			GameLevelManagerNew.Instance.PreSettel(true);

			CancelInvoke("SetGameTime");
			CancelInvoke("CreateClient");

			isWin = true;

			// Goal by Level_type: 1 income, 2 best plus medium satisfaction, 3 dishes served, 4
			// best combo; any other type always wins. For example, type 2 with goal 10 and 6 best
			// + 3 medium gives 9, which loses.
			switch (taskData.Level_type)
			{
				case 1:
					if (totalGainCount < taskData.Level_goal)
					{
						isWin = false;
					}
					break;
				case 2:
					if (satisfaction_Best + satisfaction_medium < taskData.Level_goal)
					{
						isWin = false;
					}
					break;
				case 3:
					if (completeFoodCount < taskData.Level_goal)
					{
						isWin = false;
					}
					break;
				case 4:
					if (maxComboCount < taskData.Level_goal)
					{
						isWin = false;
					}
					break;
				default:

					break;
			}
			if (isWin)
			{
				settleResult();
			}
			else
			{
				// When no continue prop can be offered (or a Limitless level has spawned
				// everyone), the level settles at once, unless the continue panel is already open.
				if (!CanUseProp || (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Limitless && currentClientCount >= GameLevelManagerNew.Instance.totalGameCount))
				{
					if (!UIManager.Instance.GetUI(PanelViewName.KitchensUseProp))
					{
						settleResult();
						return;
					}
				}

				// Shows the continue panel unless a result panel is already up. UseEndProp resumes
				// play if the player continues.
				if (!GameLevelManagerNew.Instance.IsSettle && UIManager.Instance.GetUI(PanelViewName.CompletePanel) == null)
				{
					if (taskData.End_Type == 2 || taskData.End_Type == 1)
					{
						//菜谱数量不足进入复活倒计时界面
						UIManager.Instance.ShowUI(PanelViewName.KitchensUseProp, (result) => { (result.BaseView as KitchensUseProp).Init(); }, false);
						return;
					}
				}

				settleResult();
			}
		}

		/// <summary>
		/// 检测道具是否足够
		/// </summary>
		/// <param name="itemid">道具id</param>
		/// <returns>true足够 false 不足够</returns>
		private bool ItemEnough(string itemid)
		{
			// True when the player holds more than one of the item, or has at least the item's
			// configured Value in diamonds.
			if (GameDataManager.Instance.GetDataItem.GetItemCount(int.Parse(itemid)) > 1 ||
				GameDataManager.Instance.GetDataItem.GetDiamondNum() >= Class_item.Data[itemid].Value)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// False during settlement, when the mode forbids continuing, or when the continue item for
		/// the level kind is locked (3001 for count-limited levels, 3002 for timed ones).
		/// </summary>
		private bool CanUseProp
		{
			get
			{
				bool ret = true;
				if (!GameLevelManagerNew.Instance.IsSettle)
				{
					if (!CheckEndUseProp() || (!GameLevelManagerNew.Instance.CheckItemUnlock(3001) && taskData.End_Type == 2) || (!GameLevelManagerNew.Instance.CheckItemUnlock(3002) && taskData.End_Type == 1))
					{
						ret = false;
					}
				}
				else
				{
					ret = false;
				}
				return ret;
			}
		}

		/// <summary>
		/// 假的牢门评分计算方法
		/// </summary>
		private void settleResult()
		{
            #region 计时相关
            // Final play time excludes the accumulated focus time. The timing fields are reset so
            // a later quit request does not reuse them.
            finishKitchenTime = Assets.Scripts.Utils.Util.GetCurServerTime;
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.LoadLevelFouceTime, OnKitchenFouceTime);
            mTotalTime = finishKitchenTime - startKitchenTime - focusTime;
            focusTime = 0;
            finishKitchenTime = 0;
            startKitchenTime = 0;
            #endregion
            // 重置今日生命回复时间
            GameDataManager.Instance.GetDataItem.ResetLastHPNum();
			SetSettleStatus(true);

            GameLevelManagerNew.Instance.ChangeTypeStartStatus = false;
            // Restores the standard time scale, since mode effects may have changed it.
            Time.timeScale = GameLevelManagerNew.Instance.StandardTimeScale;
            // The reply handler is registered before the request is sent so the response cannot be
            // missed.
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_CompletelPanel, OnCompletePanel);

			SendRequestLevelEnd();
		}

		/// <summary>
		/// The server's win flag overrides the local result. On a win, each currency shown as a
		/// rolling counter runs from its value before the reward to its value now.
		/// </summary>
		private void OnCompletePanel(IData data)
		{
			ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_CompletelPanel, OnCompletePanel);

			Data_S2C_CompletelPanel _data = data as Data_S2C_CompletelPanel;
			if (data != null)
			{
				isWin = _data.LevelResultInfo.isWin;
			}


			if (isWin)
			{
				settleWin(_data);
				RollResInfo rollInfo = new RollResInfo();
				rollInfo.id = 1;
				rollInfo.startNum = GameDataManager.Instance.GetDataItem.GetGoldNum() - _data.LevelStatInfo.totalIncome;
				rollInfo.endNum = GameDataManager.Instance.GetDataItem.GetGoldNum();
				GameDataManager.Instance.ExUserData.mainInterface.AddRollRes(rollInfo);
				foreach (LorroVo.Network.Proto.ItemInfo tempInfo in _data.LevelResultInfo.rewards)
				{
					int itemID = tempInfo.tid;

					switch (itemID)
					{
						case 2:
							RollResInfo rollInfoDiamond = new RollResInfo();
							rollInfoDiamond.id = 2;
							rollInfoDiamond.startNum = GameDataManager.Instance.GetDataItem.GetDiamondNum() - tempInfo.count;
							rollInfoDiamond.endNum = GameDataManager.Instance.GetDataItem.GetDiamondNum();
							GameDataManager.Instance.ExUserData.mainInterface.AddRollRes(rollInfoDiamond);
							break;
						case 3:
							RollResInfo rollInfo_Star = new RollResInfo();
							rollInfo_Star.id = 3;
							rollInfo_Star.startNum = GameDataManager.Instance.GetDataItem.GetYellowStarNum() - tempInfo.count;
							rollInfo_Star.endNum = GameDataManager.Instance.GetDataItem.GetYellowStarNum();
							GameDataManager.Instance.ExUserData.mainInterface.AddRollRes(rollInfo_Star);
							break;
						case 4:
							RollResInfo rollInfo_HP = new RollResInfo();
							rollInfo_HP.id = 4;
							int startHP = GameDataManager.Instance.GetDataItem.GetHPNum() - tempInfo.count;
							// Health does not roll from below the recovery cap. For example, with
							// last HP 95, count 10 and a cap of 100, the roll starts at 95 instead
							// of current minus 10.
							if (GameDataManager.Instance.GetDataItem.GetLastHPNum() + tempInfo.count > Class_gameparameter.Data["actionrecovermax"].Value)
							{
								startHP = GameDataManager.Instance.GetDataItem.GetLastHPNum();
							}
							rollInfo_HP.startNum = startHP;
							rollInfo_HP.endNum = GameDataManager.Instance.GetDataItem.GetHPNum();
							GameDataManager.Instance.ExUserData.mainInterface.AddRollRes(rollInfo_HP);
							break;
						case 9:
							RollResInfo rollInfo_Tick = new RollResInfo();
							rollInfo_Tick.id = 9;
							rollInfo_Tick.startNum = GameDataManager.Instance.GetDataItem.GetVoucherNum() - tempInfo.count;
							rollInfo_Tick.endNum = GameDataManager.Instance.GetDataItem.GetVoucherNum();
							GameDataManager.Instance.ExUserData.mainInterface.AddRollRes(rollInfo_Tick);
							break;
						default:
							break;
					}

				}
			}
			else
			{
				settleLose(_data);
			}

		}
		/// <summary>
		/// 关卡过程中退出事件
		/// </summary>
		private void SendRequestLevelQuit(CoreEvent<System.Action> e)
		{
            #region 计时相关
            finishKitchenTime = Assets.Scripts.Utils.Util.GetCurServerTime;
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.LoadLevelFouceTime, OnKitchenFouceTime);
            mTotalTime = finishKitchenTime - startKitchenTime - focusTime;
            focusTime = 0;
            finishKitchenTime = 0;
            startKitchenTime = 0;
            #endregion
            quitCallBack = e.Data;
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_QuitLevel, OnQuitLevel);
			Data_C2S_QuitLevel _data = new Data_C2S_QuitLevel();
			_data.LevelString = GameLevelManagerNew.Instance.TaskLevelStr;
			_data.LevelId = GameLevelManagerNew.Instance.LevelId;
			_data.UseItems = GameLevelManagerNew.Instance.UsePropList;
			_data.TotalIncome = totalGainCount;
			_data.TotalLikeCount = satisfaction_Best + satisfaction_medium;
			_data.TotalFoodServed = completeFoodCount;
			_data.MaxComboCount = maxComboCount;
			_data.FiveComboCount = ComboFullNum;
			_data.TotalFoodMelted = KitchensSpecialLevel.Instance.FoodMeltCount;
			_data.TotalFoodBurnt = KitchensSpecialLevel.Instance.FoodBurnedCount;
			_data.TotalFoodWaste = KitchensSpecialLevel.Instance.FoodDiscardedCount;
			_data.TotalCustomerUnserved = KitchensSpecialLevel.Instance.ClientUncompletedCount;
			_data.TotalCustomerServed = completeClientCount;
			_data.RemainTime = mRemainTime;
			_data.TotalTime = mTotalTime;
			_data.UseSpeItems = GameLevelManagerNew.Instance.UseSpePropList;
			_data.UseFoods = GameLevelManagerNew.Instance.UseFoodList;
			_data.UseCustomers = GameLevelManagerNew.Instance.UseCustomerList;
			_data.ComboLists = GameLevelManagerNew.Instance.UseComboInfoList;
			_data.OrderUnserverds = GameLevelManagerNew.Instance.OrderStateList;
			ServerManager.Instance.SendMessage(new Message_C2S_QuitLevel(_data));
		}

		private void OnQuitLevel(IData data)
		{
			ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_QuitLevel, OnQuitLevel);
			// The callback is cleared after use so a repeated reply cannot run it twice.
			if (quitCallBack != null)
			{
				quitCallBack();
				quitCallBack = null;
			}
		}
		/// <summary>
		/// 请求完成关卡
		/// </summary>
		private void SendRequestLevelEnd()
		{
			Data_C2S_CompletelPanel _data = new Data_C2S_CompletelPanel();
			_data.LevelString = GameLevelManagerNew.Instance.TaskLevelStr;
			_data.LevelId = levelId;
			_data.TotalIncome = totalGainCount;
			_data.TotalFoodGain = totalFoodGain;
			_data.TotalTipGain = totalTipsGain;
			_data.TotalAddGain = totalAddGain;
			_data.TotalLikeCount = satisfaction_Best + satisfaction_medium;
			_data.TotalFoodServed = completeFoodCount;
			_data.MaxComboCount = maxComboCount;
			_data.FiveComboCount = ComboFullNum;
			_data.TotalFoodMelted = KitchensSpecialLevel.Instance.FoodMeltCount;
			_data.TotalFoodBurnt = KitchensSpecialLevel.Instance.FoodBurnedCount;
			_data.TotalFoodWaste = KitchensSpecialLevel.Instance.FoodDiscardedCount;
			_data.TotalCustomerUnserved = KitchensSpecialLevel.Instance.ClientUncompletedCount;
			_data.TotalCustomerServed = completeClientCount;
			_data.RemainTime = mRemainTime;
			_data.TotalTime = mTotalTime;

			_data.UseSpeItems = GameLevelManagerNew.Instance.UseSpePropList;
			_data.UseItems = GameLevelManagerNew.Instance.UsePropList;
			_data.UseFoods = GameLevelManagerNew.Instance.UseFoodList;
			_data.UseCustomers = GameLevelManagerNew.Instance.UseCustomerList;
			_data.ComboLists = GameLevelManagerNew.Instance.UseComboInfoList;
			_data.OrderUnserverds = GameLevelManagerNew.Instance.OrderStateList;
			ServerManager.Instance.SendMessage(new Message_C2S_CompletelPanel(_data));
		}

		/// <summary>
		/// 胜利结算调用
		/// </summary>
		/// <param name="data"></param>
		private void settleWin(Data_S2C_CompletelPanel data)
		{
			if (settlePanel == null)
			{
				foreach (KeyValuePair<string, int> kv in guestTypeDic)
				{
					GameDataManager.Instance.ExUserData.Illustration.ChangeDebrisNum(kv.Key, kv.Value);
				}

				if (levelId < 20000)
				{
					if (UIManager.Instance.GetUI(PanelViewName.KitchensUseProp) == null)
					{
						UIManager.Instance.ShowUI(PanelViewName.CompletePanel, (result) => { settlePanel = (result.BaseView as KitchensSettle); settlePanel.InitSettleMsg(this, true, data); }, false);
					}
				}
			}
		}

		/// <summary>
		/// 失败结算5 调用
		/// </summary>
		/// <param name="data"></param>
		private void settleLose(Data_S2C_CompletelPanel data)
		{
			if (settlePanel == null)
			{
				if (levelId < 20000)
				{
					if (UIManager.Instance.GetUI(PanelViewName.KitchensUseProp) == null)
					{
						// Fetches the panel again through UIManager and passes the current isWin,
						// which is false on this path.
						UIManager.Instance.ShowUI(PanelViewName.CompletePanel, (result) => { settlePanel = (UIManager.Instance.GetUI(PanelViewName.CompletePanel) as KitchensSettle); settlePanel.InitSettleMsg(this, isWin, data); }, false);
					}
				}
			}
		}

		/// <summary>
		/// 采用类型字串做统计 debris碎片统计
		/// </summary>
		/// <param name="gusetType"></param>
		public void SetGuestTypeDic(string gusetType)
		{
			// Starts a type at 1 on first sight, then increments it.
			if (!guestTypeDic.ContainsKey(gusetType))
			{
				guestTypeDic[gusetType] = 1;
				return;
			}

			guestTypeDic[gusetType] += 1;
		}

		/// <summary>
		/// 显示金币变化
		/// </summary>
		/// <param name="num"></param>
		/// <returns></returns>
		public int GetGainFood(int num)
		{
			// Applies the percentage bonus UseAddition and truncates: 45 with a 10 bonus gives
			// 49.5, stored as 49.
			num = (int)(num * (1f + GameLevelManagerNew.Instance.UseAddition / 100f));
			return num;
		}

		public int GetGainFoodComboAdd()
		{
			// The gold for the current streak length scaled by ComboGoldRate percent, rounded up.
			// For example, combo3 = 20 at rate 150 gives 30; a streak above 5 gives 0.
			return Mathf.CeilToInt(GoldParam(comboCount) * (taskData.ComboGoldRate / 100f));

		}

		public int GetGainTip(int num)
		{
			return num;
		}

		public void SetGainCount(int _food, int _tip)
		{
			// A serve that earns nothing leaves the totals and the progress bar alone.
			if (_food == 0 && _tip == 0)
			{
				return;
			}
			totalFoodGain += _food;
			totalTipsGain += _tip;

			// The combo bonus added in CommobFunc only enters the total here, on the next non-zero
			// gain.
			totalGainCount = totalFoodGain + totalTipsGain + totalAddGain;
			if (taskData.Level_type == 1)
			{
				MainUI.SetProgress(totalGainCount, taskData);
			}
		}

		/// <summary>
		/// 未来计划重构action type = 2
		/// </summary>
		/// <param name="satisfaction"></param>
		/// <returns></returns>
		public bool SetCompleteCount(float satisfaction)
		{
			return SetCompleteCount(1, satisfaction);
		}

		/// <summary>
		/// Adds num served dishes and advances the combo. A serve within ComboTime of the previous
		/// one extends the streak, otherwise it restarts at 1. With a 3 s window and serves at
		/// 10.0, 12.0 and 16.0, the streak goes 1, 2, 1.
		/// </summary>
		public bool SetCompleteCount(int num, float satisfaction)
		{
			bool isCombo = false;
			completeFoodCount += num;

			bool tempBool = true;

			if (tempBool)
			{
				if (dataTimeCombo <= 0)
				{
					comboCount = 1;
					dataTimeCombo = Time.time;
				}
				else
				{
					float c = Time.time;
					timeSpanCombo = c - dataTimeCombo;
					if (timeSpanCombo <= ComboTime)
					{
						comboCount++;
					}
					else
					{
						comboCount = 1;
					}

					dataTimeCombo = c;
				}
			}
			else
			{
				if (dataTimeCombo > 0)
				{
					float c = Time.time;
					timeSpanCombo = c - dataTimeCombo;
					if (timeSpanCombo > ComboTime)
					{
						comboCount = 1;
						dataTimeCombo = 0;
					}
				}
				else
				{
					comboCount++;
					dataTimeCombo = Time.time;
				}
			}

			// Every streak above 1 is recorded, and reaching exactly the level's target combo adds
			// to the combo counter.
			if (comboCount > 1)
			{
				GameLevelManagerNew.Instance.AddUseCombos(comboCount, 1);
				if (taskData.Level_param1 != 0 || taskData.Challenge_param != 0)
				{
					if (taskData.Level_param1 == comboCount || taskData.Challenge_param == comboCount)
					{
						SetUseCombos(1);
					}
				}
			}

			if (taskData.Level_type == 3)
			{
				MainUI.SetProgress(completeFoodCount, taskData);
			}
			else if (taskData.Level_type == 4)
			{
				// Only combo-goal levels track the best streak; the other level types send
				// maxComboCount as it stands.
				maxComboCount = Math.Max(maxComboCount, comboCount);
				MainUI.SetProgress(maxComboCount, taskData);
			}

			if (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Combo)
			{
				isCombo = SetChallengeCombo(tempBool);
			}
			else
			{
				isCombo = SetNomalCombo(tempBool);
			}
			return isCombo;
		}
		/// <summary>
		/// From a streak of 5 upward, a random full-screen effect for this level is spawned once
		/// and played once per streak. When the streak falls back to 1, its matching exit clip is
		/// played. The combo sound follows the streak length.
		/// </summary>
		private bool SetChallengeCombo(bool mustrefresh)
		{
			if (Class_comboscene.Data.ContainsKey(levelId.ToString()))
			{
				if (comboCount >= 5)
				{
					string[] strfx = Class_comboscene.Data[levelId.ToString()].ComboScene.Split('|');
					fxAllScreenDel = UnityEngine.Random.Range(0, strfx.Length);
					if (objfxAllScreen == null)
					{
						objfxAllScreen = UDCore.UD.Unity.TSingleBehaviour<PoolManager>.Instance.Spawn(strfx[fxAllScreenDel], EnumLoadGroup.KitchensTotalView) as GameObject;
						if (objfxAllScreen != null)
						{
							objfxAllScreen.transform.SetParent(fxAllScreenRoot, false);
						}
					}

					if (isDelFxAllScreen)
					{
						isDelFxAllScreen = false;
						if (objfxAllScreen != null)
						{
							objfxAllScreen.GetComponent<Animation>().Play();
						}
					}
				}
				else
				{
					if (isDelFxAllScreen == false)
					{
						if (objfxAllScreen != null)
						{
							if (comboCount == 1)
							{
								string[] strfxEnd = Class_comboscene.Data[levelId.ToString()].ComboEnd.Split('|');
								objfxAllScreen.GetComponent<Animation>().Play("Ani_fx_UI_lianji_" + strfxEnd[fxAllScreenDel] + "_guodu");
							}
						}
					}
					isDelFxAllScreen = true;
				}
			}
			bool isCombo = CommobFunc(comboCount, true, ComboTime, mustrefresh);

			UDCore.UD.Unity.TSingleBehaviour<FmodManager>.Instance.PlayCommboAudio(comboCount);
			return isCombo;
		}

		/// <summary>
		/// A streak that reaches 6 counts one full set and wraps to 1 before the UI sees it. So 5
		/// then 6 shows as 5 then 1 and adds one to ComboFullNum.
		/// </summary>
		private bool SetNomalCombo(bool mustRefresh)
		{
			if (comboCount == 6)
			{
				ComboFullNum++;
			}
			if (comboCount >= 6)
			{
				comboCount = 1;
			}
			return CommobFunc(comboCount, false, ComboTime, mustRefresh);
		}

		/// <summary>
		/// The UI decides whether this step counts as a combo. Only then is the bonus shown and
		/// added to totalAddGain.
		/// </summary>
		private bool CommobFunc(int comboCount, bool challenge, float time, bool mustRefresh)
		{
			bool isCombo = MainUI.SetCommob(comboCount, challenge, time, mustRefresh);
			if (isCombo)
			{
				MainUI.ShowCommbPriceFx(GetGainFoodComboAdd());
				totalAddGain += GetGainFoodComboAdd();
			}
			return isCombo;
		}

		public int ComboCount
		{
			get
			{
				return comboCount;
			}
		}

		/// <summary>
		/// 判断连击数量对应道具值大小
		/// </summary>
		/// <param name="combo">连击数量</param>
		/// <returns></returns>
		private int GoldParam(int combo)
		{
			// Streaks 1 to 5 read combo1…combo5 from the game parameters; any other length gives
			// 0.
			int GoldNum = 0;

			switch (combo)
			{
				case 1:
					GoldNum = Class_gameparameter.Data["combo1"].Value;
					break;
				case 2:
					GoldNum = Class_gameparameter.Data["combo2"].Value;
					break;
				case 3:
					GoldNum = Class_gameparameter.Data["combo3"].Value;
					break;
				case 4:
					GoldNum = Class_gameparameter.Data["combo4"].Value;
					break;
				case 5:
					GoldNum = Class_gameparameter.Data["combo5"].Value;
					break;
				default:

					break;

			}
			return GoldNum;
		}

		/// <summary>
		/// 设置满意度
		/// </summary>
		public void SetSatisfaction(int _sat)
		{
			// Values other than 1, 2 or 3 are ignored but still refresh the satisfaction bar in
			// type-2 levels.
			switch (_sat)
			{
				case 1:
					satisfaction_Best++;
					break;
				case 2:
					satisfaction_medium++;
					break;
				case 3:
					satisfaction_disp++;
					break;
				default:

					break;
			}
			if (taskData.Level_type == 2)
			{
				MainUI.SetProgress(satisfaction_Best, satisfaction_medium, satisfaction_disp, taskData);
			}
		}

		/// <summary>
		/// 清除特殊客人数据
		/// </summary>
		public void CleanSpecialNum(CoreEvent<int> e)
		{
			GameLevelManagerNew.Instance.ClearUseSpeProp();
		}

		public void SetUseCombos(int num)
		{
			mComboNum += num;
		}

		/// <summary>
		/// The effect passed as finishCallBack is handed to Kitchen_Item_UseCallBack listeners, and
		/// the item-use event gets the UI item group as the animation source. The prop effect
		/// happens when a listener calls the callback, not in this method.
		/// </summary>
		public void SetUseProps(int num, Action finishCallBack)
		{
			EventMgr.Instance.DispatchEvent<System.Action>(new CoreEvent<System.Action>(EnumEventType.Kitchen_Item_UseCallBack, finishCallBack));
			EventMgr.Instance.DispatchEvent<Transform>(new CoreEvent<UnityEngine.Transform>(EnumEventType.Kitchen_Item_Use, MainUI.ItemGroup.transform));
			mUsePropNum += num;
		}

		/// <summary>
		/// Among all customers who need this food, it picks the one with the smallest
		/// ClientProgressValue; on a tie the first one enumerated is kept. For example, values 0.7
		/// and 0.3 go to the 0.3 customer. The food use is then recorded and the order is filled.
		/// </summary>
		public bool giveClientFoodSuccess(string foodId, int price)
		{
			bool res = false;
			Dictionary<int, IClient>.Enumerator ie = clientItemDic.GetEnumerator();
			IClient clientInfo = null;

			while (ie.MoveNext())
			{
				if (ie.Current.Value.judgeFoodNeed(foodId))
				{
					if (clientInfo == null)
					{
						clientInfo = ie.Current.Value;
					}
					else
					{
						if (ie.Current.Value.ClientProgressValue < clientInfo.ClientProgressValue)
						{
							clientInfo = ie.Current.Value;
						}
					}
					res = true;
				}
				
			}

			if (res)
			{
				GameLevelManagerNew.Instance.AddUseFoods(int.Parse(foodId), 1);
				clientInfo.GetNeedIds(foodId, price);
				// Stored so the fly animation from OnFoodFlyed lands on this customer; the clear
				// mode's customer has no order positions, so the food flies where the last one did.
				if (clientInfo is KitchensClientItemNew)
					m_endPos = (clientInfo as KitchensClientItemNew).GetFromIdToPosition(foodId);
			}

			// Releases the enumerator on both the found and not-found paths.
			ie.Dispose();
			return res;
		}

		#region 动画播放函数

		public void ProductFlyToClientFoodAnim(Transform foodObj, Vector3 endPos)
		{
			// A copy is animated so the source object stays in place. It moves linearly to endPos
			// and shrinks to half size over 0.3 s, then destroys itself.
			GameObject food = GameObject.Instantiate(foodObj.gameObject, transform);
			food.transform.position = foodObj.transform.position;
			float duration = 0.3f;
			Sequence mySequence = DOTween.Sequence();

			mySequence.Join(food.transform.DOMove(endPos, duration).SetEase(Ease.Linear));
			mySequence.Join(food.transform.DOScale(0.5f, duration).OnComplete(() => {
				GameObject.Destroy(food);
			}));
		}

		#endregion

		/// <summary>
		/// 给顾客上货
		/// </summary>
		/// <param name="index">位置</param>
		/// <param name="price">价格</param>
		/// <returns></returns>
		public bool giveClientFood(int index, string foodId, int price)
		{
			// Fills the order of the first customer at that seat who needs the food, and returns
			// whether anyone took it.
			bool res = false;
			Dictionary<int, IClient>.Enumerator ie = clientItemDic.GetEnumerator();
			while (ie.MoveNext())
			{
				if (ie.Current.Value.PointIndex == index)
				{
					if (ie.Current.Value.judgeFoodNeed(foodId))
					{
						ie.Current.Value.GetNeedIds(foodId, price);
						res = true;
						break;
					}
				}
			}
			ie.Dispose();
			return res;
		}

		public void PlayAllClientHate()
		{
			Dictionary<int, IClient>.Enumerator ie = clientItemDic.GetEnumerator();
			while (ie.MoveNext())
			{
				(ie.Current.Value as KitchensClientItemNew).efCtr.PlayHate();
			}
		}

		/// <summary>
		/// 第一个人轮询到哪个人就给什么食物
		/// </summary>
		/// <param name="foodId">foodid</param>
		public bool giveClientFood(string foodId, int price, IClient client)
		{
			// Serves only the given customer, and only if it needs the food.
			bool res = false;
			if (client.judgeFoodNeed(foodId))
			{
				client.GetNeedIds(foodId, price);
				res = true;
			}
			return res;
		}

		/// <summary>
		/// 其余几个人为何物
		/// </summary>
		/// <param name="foodId">foodid</param>
		/// <param name="price">价格</param>
		/// <param name="num">减少需求数量</param>
		public void GiveClientFood(string foodId, int price, int num, int indexid)
		{
			// Serves up to num other customers who need this food, chosen at random without
			// repeats. With num 3 and only two candidates, two are served and the rest is dropped.
			if (num > 0)
			{
				List<int> needIds = new List<int>();
				Dictionary<int, IClient>.Enumerator ie = clientItemDic.GetEnumerator();
				while (ie.MoveNext())
				{
					if (ie.Current.Value.ClientIndex != indexid)
					{
						if (ie.Current.Value.judgeFoodNeed(foodId))
						{
							needIds.Add(ie.Current.Key);
						}
					}
				}
				ie.Dispose();
				int countIndex = -1;

				while (num > 0)
				{
					if (needIds.Count <= 0)
					{
						break;
					}

					countIndex = UnityEngine.Random.Range(0, needIds.Count);
					IClient tempClient = null;
					clientItemDic.TryGetValue(needIds[countIndex], out tempClient);
					needIds.RemoveAt(countIndex);

					if (tempClient != null)
					{
						tempClient.GetNeedIds(foodId, price);
						--num;
					}
				}
			}
		}

		/// <summary>
		/// 其余几个人需求物品随机给也给
		/// </summary>
		/// <param name="num">数量</param>
		/// <param name="indexid">除去自己</param>
		public void GiveClientFood(int num, int indexid)
		{
			// Same random spread as the overload above, but to customers with any open need, and
			// without naming a food or price.
			if (num > 0)
			{
				List<int> needIds = new List<int>();
				Dictionary<int, IClient>.Enumerator ie = clientItemDic.GetEnumerator();
				while (ie.MoveNext())
				{
					if (ie.Current.Value.ClientIndex != indexid)
					{
						if (ie.Current.Value.judgeFoodNeed())
						{
							needIds.Add(ie.Current.Key);
						}
					}
				}
				ie.Dispose();
				int countIndex = -1;

				while (num > 0)
				{
					if (needIds.Count <= 0)
					{
						break;
					}

					countIndex = UnityEngine.Random.Range(0, needIds.Count);
					IClient tempClient = null;
					clientItemDic.TryGetValue(needIds[countIndex], out tempClient);
					needIds.RemoveAt(countIndex);

					if (tempClient != null)
					{
						tempClient.GetNeedIds();
						--num;
					}
				}
			}
		}

		/// <summary>
		/// 将顾客需求改变为任意食物
		/// </summary>
		/// <param name="indexid"></param>
		public void ChangeNeedFood2Anything(int indexid)
		{
			// Turns one random other customer's order into "anything". A flying effect is then
			// played from the customer found under indexid to that customer.
			List<int> needIds = new List<int>();
			Dictionary<int, IClient>.Enumerator ie = clientItemDic.GetEnumerator();
			while (ie.MoveNext())
			{
				if (ie.Current.Value.ClientIndex != indexid)
				{
					if (ie.Current.Value.judgeFoodNeed())
					{
						needIds.Add(ie.Current.Key);
					}
				}
			}
			ie.Dispose();
			if (needIds.Count > 0)
			{
				int countIndex = UnityEngine.Random.Range(0, needIds.Count);
				IClient tempClient = null;
				clientItemDic.TryGetValue(needIds[countIndex], out tempClient);

				if (tempClient != null)
				{
					tempClient.ChangeClientFood2Anything();
					IClient tempIndex = null;
					clientItemDic.TryGetValue(indexid, out tempIndex);
					if (tempIndex != null)
					{
						(tempIndex as KitchensClientItemNew).efCtr.PlayMoveLove2Client((tempClient as KitchensClientItemNew).rootSpecialClient.position);
					}
				}
			}
		}

		public Sprite LoadSprIcon(string iconName)
		{
			// Accepts a pooled Sprite as is. A Texture2D becomes a full-size sprite with its pivot
			// at the bottom-left corner. Anything else gives null.
			UnityEngine.Object sp = TSingleBehaviour<PoolManager>.Instance.Spawn(iconName, EnumLoadGroup.KitchensTotalView, null, false);
			if (sp as Sprite)
			{
				return ((Sprite)sp);
			}
			else if (sp as Texture2D)
			{
				Texture2D tp = sp as Texture2D;
				return Sprite.Create(tp, new Rect(0, 0, tp.width, tp.height), Vector2.zero);
			}
			else
			{
				return null;
			}
		}

		public Texture LoadTextureIcon(string iconName)
		{
			return (Texture)TSingleBehaviour<PoolManager>.Instance.Spawn(iconName, EnumLoadGroup.KitchensTotalView, null, false);
		}

		/// <summary>
		/// 一键完成
		/// </summary>
		private void OnekeySuccess(CoreEvent<bool> e)
		{
			// A true value forces a win and settles at once; false runs the normal goal check.
			if (e.Data)
			{
				isWin = true;
				settleResult();
			}
			else
			{
				GameAims();
			}
		}

		/// <summary>
		/// 道具使用逻辑
		/// </summary>
		private void OnKitChensUseGoods(CoreEvent<int> e)
		{
			// Routes by item id: 2001 to UseCandy, 2002 to UseClearScreen and 2003 to
			// UseFrozenProp. Other ids are ignored.
			if (e.Data == 2001)
			{
				UseCandy();

			}
			else if (e.Data == 2002)
			{
				UseClearScreen();

			}
			else if (e.Data == 2003)
			{
				UseFrozenProp();
			}
		}

		/// <summary>
		/// 点击销毁
		/// </summary>
		private void OnDestroy()
		{
			// Skipped when mApplicationQuit is set; otherwise it leaves settlement, resets the
			// spawn and combo state, removes the UI panels and listeners, and empties the kitchen
			// pools.
			if (!mApplicationQuit)
			{
				SetSettleStatus(false);

				IsModelChanging = false;

				CreateClientCount = 0;
				currentClientCount = 0;

				dataTimeCombo = 0;
				timeSpanCombo = 0;

				ClearData();

				UIManager.Instance.DelUI(PanelViewName.KitchensPause);
				UIManager.Instance.DelUI(PanelViewName.KitchensMainUI);
				EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.GameProgressStatusChange, OnGameProgressChange);
				EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Kitchens_OnkeySuccess, OnekeySuccess);
				EventMgr.Instance.RemoveEventListener<int>(EnumEventType.Kitchens_UseGoods, OnKitChensUseGoods);
				EventMgr.Instance.RemoveEventListener<int>(EnumEventType.Kitchens_ModeSpine, OnModeSpine);
				EventMgr.Instance.RemoveEventListener<Vector3>(EnumEventType.ET_PlayerClickEffect, OnPlayerEffectClick);
				EventMgr.Instance.RemoveEventListener<int>(EnumEventType.LoadLevelFouceTime, OnKitchenFouceTime);

				GameLevelManagerNew.Instance.UsePropCarryGame -= UseEndProp;

				GameLevelManagerNew.Instance.EndGame -= settleResult;

				#region //释放内存
				KitchensSpecialLevel.Instance.Clear();
				if (UDCore.UD.Unity.TSingleBehaviour<PoolManager>.Instance != null)
				{
					UDCore.UD.Unity.TSingleBehaviour<PoolManager>.Instance.DestroyCacheAndPool(EnumPoolGroupName.PoolGroup_KitchenPanel);
					UDCore.UD.Unity.TSingleBehaviour<PoolManager>.Instance.DestroyPool(EnumLoadGroup.KitchensTotalView);
				}
				#endregion
			}
		}

		/// <summary>
		/// 清除数据
		/// </summary>
		private void ClearData()
		{
			// Also removes the three listeners that OnDestroy does not remove itself.
			mUsePropNum = 0;
			mComboNum = 0;
			mUsePropNum = 0;
			mBrokenFoods = 0;
			EventMgr.Instance.RemoveEventListener<int>(EnumEventType.Kitchen_SpecialPropUse, CleanSpecialNum);
			EventMgr.Instance.RemoveEventListener<System.Action>(EnumEventType.QuitGameLevel, SendRequestLevelQuit);
			EventMgr.Instance.RemoveEventListener<Transform>(EnumEventType.Kitchen_FoodFly_UseCallBack, OnFoodFlyed);
			
		}


		/// <summary>
		/// Sets the settle flag and the pre-settle state together, so both always agree.
		/// </summary>
		private void SetSettleStatus(bool settleing)
		{
			GameLevelManagerNew.Instance.IsSettle = settleing;
			GameLevelManagerNew.Instance.PreSettel(settleing);
		}

		/// <summary>
		/// Needs at least one prop counted by the UI and the item unlocked. The target is the
		/// present customer with open needs, not already candied, and with the lowest
		/// ClientProgressValue. The candy reaches that customer only when the item-use callback
		/// runs.
		/// </summary>
		private void UseCandy()
		{
			if (MainUI.AddTimePropNum < 1)
			{
				return;
			}

			if (!GameLevelManagerNew.Instance.CheckItemUnlock(2001))
			{
				return;
			}

			float temp = -1;
			IClient clientEle = null;

			Dictionary<int, IClient>.Enumerator ie = clientItemDic.GetEnumerator();
			while (ie.MoveNext())
			{
				if (ie.Current.Value.isIn)
				{
					if (!ie.Current.Value.IsCandying)
					{
						if (ie.Current.Value.HaveNeedFoods)
						{
							float _speItemValue = ie.Current.Value.ClientProgressValue;
							if (temp < 0f)
							{
								temp = _speItemValue;
								clientEle = ie.Current.Value;
							}
							else
							{
								if (temp > _speItemValue)
								{
									temp = _speItemValue;
									clientEle = ie.Current.Value;
								}
							}
						}
					}
				}
			}
			ie.Dispose();

			if (clientEle != null)
			{
				#region 播放声音
				UDCore.UD.Unity.TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.theme_item1);
				#endregion

				GameLevelManagerNew.Instance.AddUseProps(2001, 1, false);
                MainUI.UpdateAddTimeNum();
                SetUseProps(1, () =>
				{
					clientEle.useCandyProps();
				});
			}
		}

		/// <summary>
		/// Runs only if at least one present customer has open needs. The customers are checked
		/// again when the callback runs, so anyone who left in between is skipped.
		/// </summary>
		private void UseClearScreen()
		{
			if (MainUI.ClearPropNum < 1)
			{
				return;
			}

            if (!GameLevelManagerNew.Instance.CheckItemUnlock(2002))
			{
				return;
			}

			bool isInWithfishId = false;

			Dictionary<int, IClient>.Enumerator ie = clientItemDic.GetEnumerator();
			while (ie.MoveNext())
			{
				if (ie.Current.Value.isIn)
				{
					if (ie.Current.Value.HaveNeedFoods)
					{
						isInWithfishId = true;
						break;
					}
				}
			}
			ie.Dispose();
			if (isInWithfishId)
			{
				#region 播放声音

				UDCore.UD.Unity.TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.theme_item2);
				#endregion
				GameLevelManagerNew.Instance.AddUseProps(2002, 1, false);
                MainUI.UpdateClearAllNum();
                SetUseProps(1, () =>
				{
					Dictionary<int, IClient>.Enumerator item = clientItemDic.GetEnumerator();
					while (item.MoveNext())
					{
						if (item.Current.Value.isIn)
						{
							if (item.Current.Value.HaveNeedFoods)
							{
								item.Current.Value.useClearScreenProp();
							}
						}
					}
					LoadClearPropEffect();
					item.Dispose();
				});
			}
		}

		/// <summary>
		/// 加载清屏特效
		/// </summary>
		private void LoadClearPropEffect()
		{
			// Spawned once and then reused; toggling it off and on restarts the effect.
			if (objfxAllClear == null)
			{
				string waveAniName = "fx_ui_wanneng_001_quanping";

				objfxAllClear = UDCore.UD.Unity.TSingleBehaviour<PoolManager>.Instance.Spawn(waveAniName, EnumLoadGroup.KitchensTotalView) as GameObject;
				objfxAllClear.transform.SetParent(fxAllScreenRoot, false);
			}
			else
			{
				objfxAllClear.SetActive(false);
				objfxAllClear.SetActive(true);
			}
		}

		/// <summary>
		/// 冰冻客户
		/// </summary>
		private void UseFrozenProp()
		{
			// Unlike the other props, the stock is read from the player's inventory. Every present
			// customer with open needs is frozen for the item's Effect_Value2 seconds, and
			// PropFreezing blocks a second use until ShowFrozenEffcet ends.
			if (GameDataManager.Instance.GetDataItem.GetItemCount(2003) < 1)
			{
				return;
			}

			if (!GameLevelManagerNew.Instance.CheckItemUnlock(2003))
			{
				return;
			}

			if (PropFreezing)
			{ return; }

			float waitTime = Class_item.Data["2003"].Effect_Value2;

			bool state = false;

			Dictionary<int, IClient>.Enumerator ie = clientItemDic.GetEnumerator();
			while (ie.MoveNext())
			{
				if (ie.Current.Value.isIn)
				{
					if (ie.Current.Value.HaveNeedFoods)
					{
						PropFreezing = true;
						state = true;
						ie.Current.Value.useFrozenProp(waitTime);
					}
				}
			}
			ie.Dispose();
			if (state)
			{
				mFreezingStartTime = Time.time;
				UDCore.UD.Unity.TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_sfx, "event:/ui/sfx/ui_sp_01");
				GameLevelManagerNew.Instance.AddUseProps(2003, 1, false);
				SetUseProps(1, () =>
				{
					LoadFrozenAllEffect(waitTime);
					StopTimeShow(waitTime);
				});
			}
		}

		public bool PropFreezing
		{
			get
			{
				return mPropFreezing;
			}

			set
			{
				mPropFreezing = value;
			}
		}

		public float FreezingLeaveTime
		{
			get
			{
				// Remaining freeze time clamped to 0…duration. For an 8 s freeze started 3 s ago,
				// the result is 5.
				float dt = Class_item.Data["2003"].Effect_Value2;
				float kdt = Time.time - mFreezingStartTime;
				float result = dt - kdt;
				if (result > dt)
				{
					result = dt;
				}
				if (result < 0)
				{
					result = 0;
				}
				return result;
			}
		}
		/// <summary>
		/// 加载冰冻特效以及停止计时特效
		/// </summary>
		/// <param name="dt">间隔时间</param>
		public void LoadFrozenAllEffect(float dt)
		{
			StartCoroutine(ShowFrozenEffcet(dt));
		}

		/// <summary>
		/// Shows the full-screen frost for dt seconds, then hides it and lifts PropFreezing, which
		/// lets the clock and the prop run again.
		/// </summary>
		IEnumerator ShowFrozenEffcet(float dt)
		{
			string freezingName = "fx_ui_bingdong_pingmu";

			if (objfxAllFrozen == null)
			{
				objfxAllFrozen = UDCore.UD.Unity.TSingleBehaviour<PoolManager>.Instance.Spawn(freezingName, EnumLoadGroup.KitchensTotalView) as GameObject;
				objfxAllFrozen.transform.SetParent(fxAllScreenRoot, false);
			}
			else
			{
				objfxAllFrozen.SetActive(false);
				objfxAllFrozen.SetActive(true);
			}
			objfxAllFrozen.GetComponent<Animation>().Play();
			yield return new WaitForSeconds(dt);
			objfxAllFrozen.SetActive(false);
			PropFreezing = false;
		}

		public void StopTimeShow(float dt)
		{
			int panelTaskType = taskData.End_Type;
		}


		/// <summary>
		/// 无人时挽留玩家接着玩/
		/// </summary>
		private void ContineTimeData()
		{
			// Refreshes the time display and restarts the one-second countdown from a clean state.
			ChangeGameTime(0);
			if (IsInvoking("SetGameTime"))
			{
				CancelInvoke("SetGameTime");
			}
			InvokeRepeating("SetGameTime", 1, 1);
		}


		/// <summary>
		/// 使用玩家购买的道具继续游戏
		/// </summary>
		private void UseEndProp()
		{
			// Resumes a lost level after the continue prop. Pre-settle is undone, controls are
			// re-enabled, and the customer dictionary and seats are cleared. Timed levels gain the
			// item's Effect_Value2 seconds and 5 more customers.
			GameLevelManagerNew.Instance.PreSettel(false);

			KitchensSpecialLevel.Instance.SetSpecialCanCtrl(true);

			//场上客户清理
			clientItemDic.Clear();
			for (int i = 0; i < clientsGeneratePoint.Count; i++)
			{
				pointDic[i] = false;
			}

			if (taskData.End_Type == 1)
			{
				totalGameTime += Class_item.Data["3002"].Effect_Value2;
				GameLevelManagerNew.Instance.AddClientInfoToEnd(5);
				ContineTimeData();
				CreateClient();
			}
			else
			{
				CreateClient();
			}
		}

		private void PlayModelAnimation()
		{
			// Refuses to start a second mode intro while one is playing.
			if (!IsModelChanging)
			{
				IsModelChanging = true;
				StartCoroutine(StartModel());
			}
			else
			{
				Debug.LogWarning("连续开启模式被拒绝执行！！！");
			}
		}

		private IEnumerator StartModel()
		{
			// The intro waits 0.5 s and is dropped entirely if settlement began in the meantime.
			yield return new WaitForSeconds(0.5f);
			if (!GameLevelManagerNew.Instance.IsSettle)
			{
				string tip = "";
				string dec = "";
				GameObject fxTime = null;
				GameObject fxBanner = null;
				string fromText = "";
				string fxNewChallenge = "";
				if (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Corpse)
				{
					tip = "fx_ui_yujing";
					dec = "fx_ui_yujing_h";

					fxNewChallenge = "fx_ui_yujing_02";
					(UDCore.UD.Unity.TSingleBehaviour<PoolManager>.Instance.Spawn(fxNewChallenge, EnumLoadGroup.KitchensTotalView) as GameObject).transform.SetParent(fxAllScreenRoot, false);

					GameLevelManagerNew.Instance.ChangeTypeStartStatus = true;
				}
				else if (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Limitless)
				{
					tip = "fx_ui_yujing_wuxian";
					dec = "fx_ui_yujing_wuxian";

					fxNewChallenge = "fx_ui_yujing_wuxian_02";
					(UDCore.UD.Unity.TSingleBehaviour<PoolManager>.Instance.Spawn(fxNewChallenge, EnumLoadGroup.KitchensTotalView) as GameObject).transform.SetParent(fxAllScreenRoot, false);

					// Wave label for Limitless mode: currentClientCount / ModeParm1 + 1 out of
					// ModeParm3. For example, 10 customers with ModeParm1 5 and ModeParm3 5 show
					// "3/5 CUSTOMERS"; reaching wave 5 shows "Final Customers".
					int index = 0;
					if (taskData.ModeParm1 != 0)
					{
						index = currentClientCount / taskData.ModeParm1 + 1;
					}
					if (index >= taskData.ModeParm3)
					{
						fromText = "Final Customers";
					}
					else
					{
						fromText = string.Format("{0}/{1} CUSTOMERS", index, taskData.ModeParm3);
					}


					// From the second wave on, the time-relay effect plays first, and the mode's
					// ModeParm2 seconds are added when it ends.
					if (currentClientCount != 0)
					{
						string moveName = "fx_ui_wuxian_time";
						string moveNameSec = "fx_ui_wuxian_time";
						if (fxTime == null)
						{
							fxTime = UDCore.UD.Unity.TSingleBehaviour<PoolManager>.Instance.Spawn(moveName, EnumLoadGroup.KitchensTotalView) as GameObject;
							fxTime.transform.SetParent(modeFxScreenRoot, false);
							UDCore.UD.Unity.TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_sfx, "event:/ui/sfx/sfx_time_relay");
							Animation mation = fxTime.GetComponent<Animation>();
							mation.Play(moveNameSec);
							yield return new WaitForSeconds(mation[moveNameSec].length);
							ChangeGameTime(taskData.ModeParm2);
						}
					}
					UDCore.UD.Unity.TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_sfx, "event:/ui/sfx/sfx_time_tips");

				}
				else if (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Party)
				{
					tip = "fx_ui_paidui_01";
					dec = "Ani_fx_ui_paidui_02";

					fxNewChallenge = "fx_ui_paidui_02";
					(UDCore.UD.Unity.TSingleBehaviour<PoolManager>.Instance.Spawn(fxNewChallenge, EnumLoadGroup.KitchensTotalView) as GameObject).transform.SetParent(fxAllScreenRoot, false);

					GameLevelManagerNew.Instance.ChangeTypeStartStatus = true;
				}
				else if (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Clear)
				{
					tip = "fx_ui_xiaox_text";
					dec = "fx_ui_renwu_xxl";

					fxNewChallenge = "fx_ui_xiaox_pingmu";
					(UDCore.UD.Unity.TSingleBehaviour<PoolManager>.Instance.Spawn(fxNewChallenge, EnumLoadGroup.KitchensTotalView) as GameObject).transform.SetParent(fxAllScreenRoot, false);

					GameLevelManagerNew.Instance.ChangeTypeStartStatus = true;
				}

				if (!string.IsNullOrEmpty(tip))
				{
					if (fxBanner == null)
					{
						fxBanner = UDCore.UD.Unity.TSingleBehaviour<PoolManager>.Instance.Spawn(tip, EnumLoadGroup.KitchensTotalView) as GameObject;
						fxBanner.transform.SetParent(modeFxScreenRoot, false);
						if (!string.IsNullOrEmpty(fromText))
						{
							(fxBanner.transform.Find("Des")).GetComponent<Text>().text = fromText;
						}


						Animation mationBanner = fxBanner.GetComponent<Animation>();

						// Waits for the banner clip if it exists, otherwise only one frame.
						if (mationBanner.GetClip(dec) != null)
						{
							mationBanner.Play(dec);
							yield return new WaitForSeconds(mationBanner[dec].length);
						}
						else
						{
							yield return null;
						}
					}
				}
				if (fxTime != null)
				{
					Destroy(fxTime);
				}
				if (fxBanner != null)
				{
					Destroy(fxBanner);
				}

				// The intro ends by spawning the next customer, restoring the time scale and
				// clearing IsModelChanging.
				CreateClient();
				Time.timeScale = GameLevelManagerNew.Instance.StandardTimeScale;
				IsModelChanging = false;
				tip = null; dec = null;
				fxNewChallenge = null;
				fxTime = null;
				fxBanner = null;
				fromText = null;
			}
		}

		private GameObject fxMusic;

		public void PlayFxMusic()
		{
			// Spawned once under the full-screen root; later calls toggle it off and on to restart
			// it.
			if (fxMusic == null)
			{
				fxMusic = UDCore.UD.Unity.TSingleBehaviour<PoolManager>.Instance.Spawn("fx_ui_skill_music_08_a", EnumLoadGroup.KitchensTotalView) as GameObject;
				if (fxMusic != null)
				{
					fxMusic.transform.SetParent(fxAllScreenRoot, false);
					fxMusic.SetActive(false);
					fxMusic.SetActive(true);
				}
			}
			else
			{
				fxMusic.SetActive(false);
				fxMusic.SetActive(true);
			}
		}

		public void CloseFxMusic()
		{
			if (fxMusic != null)
			{
				Destroy(fxMusic);
			}
		}

		/// <summary>
		/// Besides answering whether a spawn may go ahead, this can start a mode intro as a side
		/// effect. Corpse starts it when the next customer would be number ModeParm1 (or at the
		/// first customer if ModeParm1 ≤ 0). For example, with ModeParm1 4, customers 1–3 spawn and
		/// the 4th waits for the intro.
		/// </summary>
		private bool CreateClientContinue
		{
			get
			{
				bool goForCreateClient = true;

				if (GameLevelManagerNew.Instance.IsSettle)
				{
					goForCreateClient = false;
				}
				else
				{
					if (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Corpse)
					{
						if (!GameLevelManagerNew.Instance.ChangeTypeStartStatus)
						{
							if (taskData.ModeParm1 <= 0)
							{
								if (currentClientCount == 0)
								{
									goForCreateClient = false;
									PlayModelAnimation();
								}
							}
							else
							{
								if (currentClientCount + 1 == taskData.ModeParm1)
								{
									goForCreateClient = false;
									PlayModelAnimation();
								}
							}
						}
					}
					else if (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Limitless)
					{
						// Limitless starts its mode at the very first customer. After that,
						// spawning stops at each multiple of ModeParm1 while customers remain, and
						// CheckModelStart launches the next wave.
						if (currentClientCount == 0)
						{
							if (!GameLevelManagerNew.Instance.ChangeTypeStartStatus)
							{
								GameLevelManagerNew.Instance.ChangeTypeStartStatus = true;
								goForCreateClient = false;
								PlayModelAnimation();
							}
						}
						else
						{
							if (currentClientCount % taskData.ModeParm1 == 0 && clientItemDic.Count > 0)
							{
								goForCreateClient = false;
							}
						}

					}
					else if (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Party)
					{
						if (!GameLevelManagerNew.Instance.ChangeTypeStartStatus)
						{
							if (taskData.ModeParm1 <= 0)
							{
								if (currentClientCount == 0)
								{
									goForCreateClient = false;
									PlayModelAnimation();
								}
							}
							else
							{
								// Party and Clear block at customer ModeParm1, but start the intro
								// here only when ModeParm1 ≤ 1; otherwise CheckModelStart starts
								// it.
								if (currentClientCount + 1 == taskData.ModeParm1)
								{
									goForCreateClient = false;
									if (taskData.ModeParm1 <= 1)
									{
										PlayModelAnimation();
									}
								}

							}
						}
					}
					else if (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Clear)
					{
						if (!GameLevelManagerNew.Instance.ChangeTypeStartStatus)
						{
							if (taskData.ModeParm1 <= 0)
							{
								if (currentClientCount == 0)
								{
									goForCreateClient = false;
									PlayModelAnimation();
								}
							}
							else
							{
								if (currentClientCount + 1 == taskData.ModeParm1)
								{
									goForCreateClient = false;
									if (taskData.ModeParm1 <= 1)
									{
										PlayModelAnimation();
									}
								}
							}
						}
					}
				}

				return goForCreateClient;
			}
		}

		private bool NobodyInCanContinue
		{
			get
			{
				bool bo = true;

				if (GameLevelManagerNew.Instance.IsSettle)
				{
					bo = false;
				}
				else
				{
					if (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Limitless)
					{
						// A Limitless level with every customer spawned and an empty board ends
						// here: the timers stop, the clock is zeroed and the goal check runs.
						if (currentClientCount >= GameLevelManagerNew.Instance.totalGameCount)
						{
							bo = false;
							CancelInvoke("SetGameTime");
							CancelInvoke("CreateClient");
							totalGameTime = 0;
							GameAims();
						}
					}
				}

				return bo;
			}
		}

		/// <summary>
		/// Starts the mode intro at a wave boundary once every customer on the board has cleared
		/// its needs, and reports whether it did. It never starts during settlement.
		/// </summary>
		public bool CheckModelStart()
		{
			bool bonew = false;
			if (!GameLevelManagerNew.Instance.IsSettle)
			{
				if (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Corpse)
				{

					if (!GameLevelManagerNew.Instance.ChangeTypeStartStatus)
					{
						if (currentClientCount + 1 == taskData.ModeParm1 && GuestAllEnd)
						{
							bonew = true;
						}
					}
				}
				else if (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Limitless)
				{
					if (currentClientCount < GameLevelManagerNew.Instance.totalGameCount)
					{
						if (currentClientCount % taskData.ModeParm1 == 0 && GuestAllEnd)
						{
							bonew = true;
						}
					}

				}
				else if (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Party)
				{
					if (!GameLevelManagerNew.Instance.ChangeTypeStartStatus)
					{
						if (currentClientCount + 1 == taskData.ModeParm1 && GuestAllEnd)
						{
							bonew = true;
						}
					}

				}
				else if (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Clear)
				{
					if (!GameLevelManagerNew.Instance.ChangeTypeStartStatus)
					{
						if (currentClientCount + 1 == taskData.ModeParm1 && GuestAllEnd)
						{
							bonew = true;
						}
					}

				}

				if (bonew)
				{
					PlayModelAnimation();
				}
			}
			return bonew;
		}

		/// <summary>
		/// 判断所有的客户的没完的点击状态都达到清除模式的值
		/// </summary>
		private bool GuestAllEnd
		{
			get
			{
				// An empty board counts as all done.
				bool temp = true;
				Dictionary<int, IClient>.Enumerator iem = clientItemDic.GetEnumerator();

				while (iem.MoveNext())
				{
					if (!iem.Current.Value.HaveClearAllNeeds)
					{
						temp = false;
						break;
					}
				}
				iem.Dispose();
				return temp;
			}
		}

		/// <summary>
		/// 检测结算是否符合要求
		/// </summary>
		private bool CheckEndUseProp()
		{
			// Limitless levels cannot continue after their last customer, and Clear levels never
			// offer a continue.
			bool b = true;
			if (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Limitless)
			{
				if (currentClientCount >= GameLevelManagerNew.Instance.totalGameCount)
				{
					b = false;
				}
			}
			else if (GameLevelManagerNew.Instance.ChallengeType == EnumKitChensChallengeType.Clear)
			{
				b = false;
            }
			return b;
		}

		/// <summary>
		/// Offsets that keep ids of customers with skill types 8, 2 and 22 apart from ordinary ids.
		/// For example, id 7 with skill 2 is stored as 5007; other skill types keep the raw id.
		/// </summary>
		private int AddGuest_8 = 1000;
		private int AddGuest_2 = 5000;
		private int AddGuest_22 = 9000;

		private int GetGuestSaveID(int sourceID, int SkillType)
		{
			if (SkillType > 0)
			{
				if (SkillType == 8)
				{
					return sourceID + AddGuest_8;
				}
				else if (SkillType == 2)
				{
					return sourceID + AddGuest_2;
				}
				else if (SkillType == 22)
				{
					return sourceID + AddGuest_22;
				}
			}

			return sourceID;
		}

		/// <summary>
		/// 改变计时器数值
		/// </summary>
		/// <param name="changetime"></param>
		public void ChangeGameTime(int changetime)
		{
			// A change of 0 only refreshes the timer display.
			totalGameTime += changetime;
			MainUI.SetGameTime(totalGameTime);
		}

		public void AddBuf<T>(params object[] parValues) where T : UnityEngine.Component
		{
			// Applies the buff only to customers currently on the board.
			Dictionary<int, IClient>.Enumerator clientEnumerator = clientItemDic.GetEnumerator();
			while (clientEnumerator.MoveNext())
			{
				if (clientEnumerator.Current.Value.isIn)
				{
					clientEnumerator.Current.Value.AddBuf<T>(parValues);
				}
			}
			clientEnumerator.Dispose();
		}

		public void ExcuteSkill(int clientIndex, int activeSkillType, int value)
		{
			// Changes the remaining time of every other present customer, in mode 1 for skill type
			// 29 and mode 0 for all other types.
			Dictionary<int, IClient>.Enumerator clientEnumerator = clientItemDic.GetEnumerator();
			while (clientEnumerator.MoveNext())
			{
				if (clientEnumerator.Current.Value.isIn)
				{
					if (clientIndex != clientEnumerator.Current.Value.ClientIndex)
					{
						Debug.Log("设置改变后的满意度的值：" + value);
						if (activeSkillType == 29)
						{
							clientEnumerator.Current.Value.ChangeRemainingTime(value, 1);
						}
						else
						{
							clientEnumerator.Current.Value.ChangeRemainingTime(value, 0);
						}
					}
				}
			}
			clientEnumerator.Dispose();
		}

		public int GetToolTypeLv(string tooltype)
		{
			// Uses the maximum level when the level forces maximum tools, otherwise the player's
			// own level. It gives 0 when no upgrade data is loaded.
			if (GameDataManager.Instance != null && GameDataManager.Instance.ExUserData.Upgrade != null)
			{
				if (taskData != null && GameLevelManagerNew.Instance.IsToolMaxLevel)
				{
					return GameDataManager.Instance.ExUserData.Upgrade.GetMaxLvByToolsType(tooltype);
				}
				else
				{
					return GameDataManager.Instance.ExUserData.Upgrade.GetLvByToolsType(tooltype);

				}
			}
			return 0;
		}

		/// <summary>
		/// 制作需求地材料
		/// </summary>
		public Class_material GetRealMaterialByID(string id)
		{
			// Looks up the base material, then returns the variant of its MaterialTypeLv that
			// matches the current level of its tool type. It returns null for an unknown id.
			Class_material cfgM = null;
			Class_material cfgMaterial = GameDataManager.Instance.GetMaterialDataById(id);

			if (cfgMaterial != null)
			{
				string tooltype = cfgMaterial.ToolsType;
				int Lv = GetToolTypeLv(tooltype);
				cfgM = GameDataManager.Instance.getMaterialData(cfgMaterial.MaterialTypeLv, Lv);
			}

			return cfgM;
		}

		/// <summary>
		/// 检查工具是否解锁
		/// </summary>
		public bool CheckUnlock(string tooltype)
		{
			// A forced-max level unlocks every tool. Otherwise the tool must be unlocked and its
			// position must not exceed the kitchen's PosId.
			if (taskData != null && GameLevelManagerNew.Instance.IsToolMaxLevel)
			{
				return true;
			}
			else
			{
				if (GameDataManager.Instance.ExUserData.tools.GetUnlockToolIdsinKitchen().ContainsKey(tooltype) && GameDataManager.Instance.ExUserData.tools.GetUnlockToolIdsinKitchen()[tooltype].isUnLock && GameDataManager.Instance.ExUserData.tools.GetUnlockToolIdsinKitchen()[tooltype].pos <= GameLevelManagerNew.Instance.PosId)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 功能点02 - 检查该工具是否第一次播放技能特效
		/// </summary>
		/// <param name="toolsId"></param>
		/// <returns></returns>
		public bool CheckToolsPlayed(string toolsId)
		{
			// Returns false and queues the tool when it is unlocked for this chapter and theme but
			// has not yet played its effect. Every other case returns true.
			bool b = !GameDataManager.Instance.ExUserData.Upgrade.GetUnlockToolIds()[taskData.ChapterId.ToString()][taskData.ThemeSrot.ToString()].Contains(toolsId);
			bool c = (GameDataManager.Instance.ExUserData.Upgrade.GetTablePlayedToolIds())[taskData.ChapterId.ToString()][taskData.ThemeSrot.ToString()].Contains(toolsId);
			if (!b && !c)
			{
				needPlayToolsId.Add(toolsId);
				return false;
			}

			return true;
		}

		public void DoToolsUnlockPlay()
		{
			// Sends all queued tool ids in one request of type 2; the reply triggers the effects.
			if (needPlayToolsId.Count > 0)
			{
				ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_KitchenToolCutRibbon, OnRegisterToolPlay);
				Data_C2S_KitchenToolCutRibbon _data = new Data_C2S_KitchenToolCutRibbon();

				foreach (string str in needPlayToolsId)
				{
					_data.ToolIds.Add(int.Parse(str));
				}

				_data.type = 2;
				ServerManager.Instance.SendMessage(new Message_C2S_KitchenToolCutRibbon(_data));
			}
		}

		public void OnRegisterToolPlay(IData tempData)
		{
			// On success, one unlock effect event is sent per returned id and the queue is marked
			// as played. On failure the queue is kept.
			ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_KitchenToolCutRibbon, OnRegisterToolPlay);

			Data_S2C_KitchenToolCutRibbon Data_S2C_KitchenToolCutRibbonData = tempData as Data_S2C_KitchenToolCutRibbon;

			if (Data_S2C_KitchenToolCutRibbonData.IsSuccess)
			{
				foreach (int id in Data_S2C_KitchenToolCutRibbonData.GeToolIds)
				{
					EventMgr.Instance.DispatchEvent<int>(new CoreEvent<int>(EnumEventType.ET_KitchensToolsUnlockEffect, id));
				}
				DoUpgradePlayer();
			}
		}

		public void DoUpgradePlayer()
		{
			// Records each queued tool as played for this chapter and theme, then empties the
			// queue.
			foreach (string str in needPlayToolsId)
			{
				GameDataManager.Instance.ExUserData.Upgrade.SetPlayedToolId(taskData.ChapterId.ToString(), taskData.ThemeSrot.ToString(), str, PlayToolsType.Kitchen);
			}

			needPlayToolsId.Clear();
		}

		ClientShopInfo mShopInfo;

		/// <summary>
		/// 获取商店信息
		/// </summary>
		ClientShopInfo GetCurShop
		{
			// Cached after the first successful lookup; a null result is looked up again on the
			// next access.
			get
			{
				if (mShopInfo == null)
				{
					mShopInfo = GameDataManager.Instance.GetDataShop.GetShopInfoByID(GameLevelManagerNew.Instance.ChapterID);
				}

				return mShopInfo;
			}
		}

		//加时XX秒
		public int GetAddTime
		{
			get
			{
				if (GetCurShop == null)
				{
					return 0;
				}

				// Shop bonuses are floored to whole seconds; GetBattle returns its value
				// unrounded.
				return Mathf.FloorToInt(GetCurShop.add_businessTime);
			}
		}
		//顾客满意度加成
		public int GetSatisfaction
		{
			get
			{
				if (GetCurShop == null)
				{
					return 0;
				}
				return Mathf.FloorToInt(GetCurShop.add_waiteTime);
			}
		}
		//制作出品速度%
		public float GetBattle
		{
			get
			{
				if (GetCurShop == null)
				{
					return 0;
				}
				return GetCurShop.add_batter;
			}
		}

        public int CountNowCanServerClientNum(int num)
        {
            // Adds a signed change and floors the count at 0; the new value is returned to the
            // customer that reported it.
            nowCanServerClientNum += num;
            if (nowCanServerClientNum < 0)
            {
                nowCanServerClientNum = 0;
            }
            return nowCanServerClientNum;
        }

        public int CountNowMoveToServiceClientNum(int num)
        {
            nowMoveToServiceClientNum += num;
            if (nowMoveToServiceClientNum < 0)
            {
                nowMoveToServiceClientNum = 0;
            }
            return nowMoveToServiceClientNum;
		}

		public void UpdateDownSpeed()
		{
			// Asks every customer in the dictionary, present or not, to refresh its speed.
			Dictionary<int, IClient>.Enumerator item = clientItemDic.GetEnumerator();
			while (item.MoveNext())
			{
				item.Current.Value.UpdateDownSpeed();
			}
			item.Dispose();
		}
	}
}
