/*
 * Drives one customer at a kitchen service point, from spawning through serving to leaving.
 * InitClientInfo loads the guest and its skill, builds the food order and walks the customer to
 * its point. The customer then shows either a bubble intro or the order panel, and a satisfaction
 * bar starts to drain. Serving calls (GetNeedIds, GetRandomNeedIds and the prop methods) count
 * deliveries, add time and report combos, and completeAllFood pays out. A timeout, a panel-wide
 * MoveOutAll or completion sends the customer off, and the panel is told when to spawn a
 * replacement. The guest skill is invoked through Execute at each stage, and several steps
 * continue only through the callback passed to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.KitchensPanelClient;
using Assets.Scripts.KitchensPanelClient.Buf;
using Assets.Scripts.KitchensPanelClient.Client;
using Assets.Scripts.KitchensPanelClient.EffectCounter;
using Assets.Scripts.kitchensPanelNew;
using Assets.Scripts.kitchensPanelNew.Interface;
using Assets.Scripts.kitchensPanelNew.Skill;
using Assets.Scripts.UI.Component.Effect;
using Assets.Scripts.UI.Panels;
using DG.Tweening;
using UDCore.UD.Random;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class KitchensClientItemNew : MonoBehaviour, IClient
{
    /// <summary>
    /// One instantiated order slot per requested food, in the same order as foodListIds; each slot
    /// tracks its own count and fulfilled state through isGet.
    /// </summary>
    private List<KitchensClientFoodItemNew> needFoodIds = new List<KitchensClientFoodItemNew>();
    /// <summary>
    /// Owning panel, set by InitClientInfo; it also receives the service counters from the
    /// mActState setter.
    /// </summary>
    [ HideInInspector ]
    public KitchensPanelNew panel;
    [ HideInInspector ]
    public IGuestSkill clientSkill;
    public List<TemplateEffectCachePlay> transFxType = new List<TemplateEffectCachePlay>();
    private Transform moveOutRoot;
    public Transform rootSpecialClient;
    public EffectValueCounter efValueCounter;
    [ HideInInspector ]
    public KitchensClientEffectCtr efCtr;
    public KitchensClientFoodItemNew foodItem;
    public GridLayoutGroup foodRoots;
    private List<string> foodRequirement = new List<string>();

    /// <summary>
    /// Per-slot serving counts, filled from outside; a slot whose index is beyond this list needs
    /// one serving.
    /// </summary>
    [ HideInInspector ]
    public List<int> foodNeedNumList = new List<int>();
    /// <summary>
    /// Integers parsed from the guest requirement entry and passed to GetRandNum;
    /// ChangeClienFoodList removes the used entry so the same index is not drawn twice.
    /// </summary>
    private List<int> valueList = new List<int>();
    public List<GameObject> objFXCoin = new List<GameObject>();
    public KitchensClientProgress ClientProgress;
    private ClientInfoClass infoClass;
    private Class_guest guest;
    private int currentClient;
    private int pointId;
    private int clientGetCount;
    /// <summary>
    /// Real food ids still owed; wildcard slots contribute their concrete food. moveOut hands
    /// whatever is left to AddOrderInfo.
    /// </summary>
    private List<string> mFoodIdList = new List<string>();
    public EffectFrozen frozenSpFx;
    private string GuideId;
    /// <summary>
    /// Starting wait value: SatisfactionValue plus panel satisfaction times task speed.
    /// </summary>
    private int waitTimes;
    /// <summary>
    /// Bonus added to the bar per delivery: SatisfactionBounce percent of waitTimes, in integer
    /// division, so 25 and 60 give 15.
    /// </summary>
    private int remainingTimerAdd;
    /// <summary>
    /// Running price of food delivered so far; it is paid out and reset to zero when the customer
    /// leaves or completes.
    /// </summary>
    private int foodPrice;
    private int comboPrice;
    private float tipPrep;
    private int tipCount;
    /// <summary>
    /// Extra tip from skills, added in AddTipCount and folded into tipCount on completion.
    /// </summary>
    private int skilltipCount = 0;
    public Text texTotalCoin;
    public Text texTipCoin;

    /// <summary>
    /// Food ids shown in the order; the wildcard id "-1000" takes its concrete food and price from
    /// the same index in foodListIds6001.
    /// </summary>
    public string[] foodListIds;
    private string[] foodListIds6001;

    private KitchensClientSpecialNew specialClient;
    public Animation aniClientBg;
    public Image ClientBgImg;
    public Transform ClientBarTrans;
    public Sprite sprClientBg;
    public GameObject objFXGlow;
    public GameObject objFxDianZan;
    public GameObject objFxTuowei;
    public EffectCombo ComboEfffect;
    public GameObject UIComboEffect;
    public GameObject IceEffect;
    public GameObject MusicEffect;
    public GameObject ShakeEffect;
    public GameObject LittleMoneyEffect;
    public GameObject MuchMoneyEffect;
    public GameObject face_happy;
    public GameObject face_impatient;


    public GameObject LeftBubbleObj;
    public GameObject RightBubbleObj;
    public Text LeftBubbleText;
    public Text RightBubbleText;
    public Animation LeftBubbleAni;
    public Animation RightBubbleAni;
    private Animation m_BubbleAni;

    public GameObject LeftBgEffect;
    public GameObject RightBgEffect;
    private GameObject m_curBgEffect;

    public GameObject objFx6006;
    public GameObject objFx6006_1;
    public GameObject objFxUseCandy;
    public GameObject objFxUseClearScreen;

    public int foodItemCreatType;
    /// <summary>
    /// Guards DestroySelfObjComplete so the panel's DeleteCelientItem runs once even if two exit
    /// paths both finish.
    /// </summary>
    private bool haveDeletePoint;

    private EffectData bufRadio;
    private EffectData tmpEfData;

    public int ClientIndex { get { return currentClient; } }

    public int PointIndex { get { return pointId; } }

    public Transform GetSpecialClientTrans
    {
        get
        {
            if (specialClient != null)
            {
                return specialClient.transform;
            }
            return null;
        }
    }

    /// <summary>
    /// Walk speed: the panel's GuestMoveSpeed wins when positive, otherwise the guest's Movespeed.
    /// Tween durations are distance divided by this, so 600 units at 300 take 2 seconds.
    /// </summary>
    public float moveSpeed
    {
        get
        {
            int value = panel.GuestMoveSpeed;
            if (value <= 0)
            {
                value = guest.Movespeed;
            }
            return value;
        }
    }

    /// <summary>
    /// True once the satisfaction bar has fallen below half; it picks the lower payout branch in
    /// completeAllFood and drives the glow.
    /// </summary>
    public bool IsImpatient
    {
        get { return ClientProgress.LessHalf; }
    }

    private bool mmIsIn;

    private bool mIsIn
    {
        get { return mmIsIn; }
        set
        {
            mmIsIn = value;
        }
    }

    public bool isIn
    {
        get { return mIsIn; }
    }

    private KitchensClientActState mmActState;

    /// <summary>
    /// The setter keeps the panel's counters in step: BirthMoveIn adds a walking-in customer,
    /// WaiteService moves one from walking to servable, and GoAway removes a servable one. It only
    /// counts when a panel is set and the state actually changes, so setting GoAway twice
    /// decrements once.
    /// </summary>
    private KitchensClientActState mActState
    {
        get { return mmActState; }
        set
        {
            if (panel != null && mmActState != value)
            {
                switch (value)
                {
                    case KitchensClientActState.BirthMoveIn:
                    {
                        panel.CountNowMoveToServiceClientNum(1);
                        break;
                    }
                    case KitchensClientActState.WaiteService:
                    {
                        panel.CountNowMoveToServiceClientNum(-1);
                        panel.CountNowCanServerClientNum(1);
                        break;
                    }
                    case KitchensClientActState.GoAway:
                    {
                        panel.CountNowCanServerClientNum(-1);
                        break;
                    }
                }
            }
            mmActState = value;
        }
    }

    public KitchensClientActState actState { get { return mActState; } }

    private int skillType;

    public int CurSkillType { get { return skillType; } }
    
    /// <summary>
    /// Adds a component of type T; when it is a BufBase it is initialised with this client and the
    /// parameters and started at once. A T that is not a BufBase is still added but not
    /// initialised.
    /// </summary>
    public void AddBuf<T>(object[] parValues) where T : Component
    {
        BufBase buf = this.gameObject.AddComponent<T>() as BufBase;
        if (buf != null)
        {
            buf.InitData(this, parValues);
            buf.StartPlay();
        }
    }
    

    private bool mIsDestroying;
    public bool IsDestroying { get { return mIsDestroying; } }

    public float ClientProgressValue
    {
        get { return ClientProgress.CurProgress; }
    }

    private void Awake()
    {
        efCtr = GetComponent<KitchensClientEffectCtr>();
    }

    private bool mHaveClearAllNeeds;

    public bool HaveClearAllNeeds
    {
        get { return mHaveClearAllNeeds; }
    }

    private bool mHaveNeedFoods;

    public bool HaveNeedFoods
    {
        get { return mHaveNeedFoods; }
    }

    private int mNeedFoodTotalNum;

    /// <summary>
    /// Resets every per-customer flag before loading, then must assign panel before mActState so
    /// the BirthMoveIn counter reaches the panel. The MoveOutAll subscription made here is removed
    /// again in OnDestroy.
    /// </summary>
    public void InitClientInfo(ClientInfoClass _class, int _currentClient, int _point
        , KitchensPanelNew mpanel, Transform mmoveOutRoot)
    {
        
        efValueCounter = new EffectValueCounter();
        mSelfDownSpeedRadio = null;

        mHaveClearAllNeeds = false;
        mNeedFoodTotalNum = 0;
        mHaveNeedFoods = false;
        Candying = false;
        infoClass = _class;
        GuideId = infoClass.guestId;
        currentClient = _currentClient;
        pointId = _point;
        InitBgPos();
        panel = mpanel;
        mActState = KitchensClientActState.BirthMoveIn;
        moveOutRoot = mmoveOutRoot;
        initData();
        panel.MoveOutAll += moveOutSettle;
    }

    private EffectData mSelfDownSpeedRadio;

    /// <summary>
    /// Points 0 and 2 get one set of fixed transforms and the right-hand background effect; every
    /// other point gets the other set and the left-hand effect. ShowClientBgEffect later replays
    /// whichever was stored.
    /// </summary>
    private void InitBgPos()
    {
        if (pointId == 0 || pointId == 2)
        {
            ClientBgImg.transform.localRotation = new Quaternion(0, 180, 0, 0);
            aniClientBg.transform.localPosition = new Vector3(-200f, 36f, 0f);
            ClientBarTrans.localPosition = new Vector3(-60, 0, 0);
            ClientBarTrans.localRotation = new Quaternion(0, 180, 0, 0);
            m_curBgEffect = RightBgEffect;
        }
        else
        {
            ClientBgImg.transform.localRotation = new Quaternion(0, 0, 0, 0);
            aniClientBg.transform.localPosition = new Vector3(160f, 36f, 0f);
            ClientBarTrans.localPosition = new Vector3(60, 0, 0);
            ClientBarTrans.localRotation = new Quaternion(0, 0, 0, 0);
            m_curBgEffect = LeftBgEffect;
        }
    }

    private void initData()
    {
        mFoodIdList.Clear();
        // An empty or unknown guest id falls back to the first entry in the guest table instead of
        // failing.
        if (!string.IsNullOrEmpty(GuideId) && Class_guest.Data.ContainsKey(GuideId))
        {
            guest = Class_guest.Data[GuideId];
        }
        else
        {
            guest = Class_guest.Data.FirstOrDefault().Value;
        }
        // The same wait value is computed again in OpenFoodBg and passed to ClientProgress.Init.
        int value = Class_gameparameter.Data["SatisfactionValue"].Value + panel.GetSatisfaction * panel.taskData.TaskSpeed;
        waitTimes = value;
        remainingTimerAdd = Class_gameparameter.Data["SatisfactionBounce"].Value * waitTimes / 100;
        tipPrep = guest.SpecialSkillPrep;
        GameObject temp = null;
        {
            // The guest's graphic comes from the kitchen pool; on a miss an empty GameObject is
            // used, and a KitchensClientSpecialNew component is added when none exists so
            // specialClient is never null afterwards.
            temp = PoolManager.Instance.GetCache(guest.ResourceName, EnumPoolGroupName.PoolGroup_KitchenPanel);
            if (temp == null)
            {
                temp = new GameObject();
            }
            temp.transform.SetParent(rootSpecialClient, false);
            specialClient = temp.GetComponent<KitchensClientSpecialNew>();
            if (specialClient == null)
            {
                specialClient = temp.AddComponent<KitchensClientSpecialNew>();
            }
            specialClient.InitData(this);
        }
        // A skill id of "0" or one missing from the skill table falls back to GuestSkill_Default.
        if (guest.Skill != "0")
        {
            if (Class_skill.Data.ContainsKey(guest.Skill))
            {
                var skillId = guest.Skill;
                var data = Class_skill.Data[skillId];
                skillType = data.Type;
                Type t = null;
                try
                {
                    // The skill class is resolved by name from the skill Type number, so Type 5
                    // looks for GuestSkill_5 in that namespace. Type.GetType returns null when no
                    // such type is found, and the catch also maps a thrown exception to null.
                    t = Type.GetType("Assets.Scripts.kitchensPanelNew.Skill.GuestSkill_" + skillType);
                }
                catch (Exception)
                {
                    t = null;
                }
                if (t == null)
                {
                    Debug.LogError("尚未实现的技能，请修改表格！" + skillId);
                    // The default skill added on these fallback paths gets no Init call and keeps
                    // the normal background sprite; only a resolved skill is initialised and gets
                    // sprClientBg.
                    clientSkill = gameObject.AddComponent<GuestSkill_Default>();
                }
                else
                {
                    // Reuses a skill component already on this object, so a repeated init does not
                    // stack two of the same type.
                    Component com = gameObject.GetComponent(t);
                    if (com == null)
                    {
                        clientSkill = (IGuestSkill)gameObject.AddComponent(t);
                    }
                    else
                    {
                        clientSkill = (IGuestSkill)com;
                    }

                    clientSkill.Init(panel, this, specialClient, skillId);
                    ClientBgImg.sprite = sprClientBg;
                }
            }
            else
            {
                clientSkill = gameObject.AddComponent<GuestSkill_Default>();
            }
        }
        else
        {
            clientSkill = gameObject.AddComponent<GuestSkill_Default>();
        }

        {
            string[] foodlisttemp = null;
            // Rand_id 1 takes foods from FoodOrderManager directly; any other value draws them
            // from the customer's requirement entry.
            if (panel.taskData.Rand_id == 1)
            {
                foodListIds = FoodOrderManager.Instance.GetFoods();
                foodListIds6001 = FoodOrderManager.Instance.GetAllFoods();
            }
            else
            {
                if (!string.IsNullOrEmpty(infoClass.foodWareHouse) && Class_guestrequirement.Data.ContainsKey(infoClass.foodWareHouse))
                {
                    // The entry's Value and Requirement strings are both split on ';', giving
                    // parallel lists indexed by the number GetRandNum returns.
                    foodlisttemp = Class_guestrequirement.Data[infoClass.foodWareHouse].Value.Split(';');

                    for (int n = 0; n < foodlisttemp.Length; ++n)
                    {
                        valueList.Add(int.Parse(foodlisttemp[n]));
                    }
                    foodRequirement.AddRange(Class_guestrequirement.Data[infoClass.foodWareHouse].Requirement.Split(';'));

                    int randomvalue = GameLevelManagerNew.Instance.GetRandNum(valueList);

                    foodListIds = FoodOrderManager.Instance.GetFoods(infoClass.foodWareHouse.TrimEnd(), randomvalue);
                    foodListIds6001 = FoodOrderManager.Instance.GetAllFoods(infoClass.foodWareHouse.TrimEnd(), randomvalue);
                }
                else
                {
                    Debug.LogError("guestrequirement中找不到" + infoClass.foodWareHouse);
                    foodlisttemp = new string[0];
                }
            }
        }
        UpdateDownSpeed();
        // Food creation and the walk-in start only from the callback handed to the skill, so a
        // skill controls when the customer actually appears.
        clientSkill.Execute(EnumTrackEvent.ClientCreate, CreateCelientFood);
    }

    private void CreateCelientFood()
    {
        CreateFoodItem(0);
        panel.CreateCelientSuccess(currentClient, this);
        gameObject.SetActive(true);
        if (pointId == 0 || pointId == 2)
        {
            rootSpecialClient.transform.localEulerAngles = new Vector3(0, 180, 0);
        }
        else
        {
            rootSpecialClient.transform.localEulerAngles = Vector3.zero;
        }

        // When start_guest is positive, customers whose index is at most start_guest are placed at
        // their point at once; with start_guest 2, customer 3 is the first to walk in.
        if (panel.taskData.start_guest > 0)
        {
            if (currentClient <= panel.taskData.start_guest)
            {
                MoveComplete();
            }
            else
            {
                MoveToPoint();
            }
        }
        else
        {
            MoveToPoint();
        }
    }

    /// <summary>
    /// type 1 plays the smoke effect on each new slot, as in the any-food swap. mNeedFoodTotalNum
    /// becomes the sum of slot counts, so ids [a, b] with foodNeedNumList [2] need 3 servings.
    /// </summary>
    private void CreateFoodItem(int type = 0)
    {
        mNeedFoodTotalNum = 0;
        int cout = foodNeedNumList.Count;
        int len = foodListIds.Length;
        for (int i = 0; i < len; ++i)
        {
            KitchensClientFoodItemNew im = Instantiate(foodItem);
            if (type == 1)
            {
                im.PlaySmokeFx();
            }
            im.id = foodListIds[i];
            //任意食物
            if (im.id != "-1000")
            {
                mFoodIdList.Add(foodListIds[i]);
                var info = Class_food.Data[im.id];
                var Materials = info.Material.Split(';');
                for (int j = 0; j < Materials.Length; ++j)
                {
                    // Price per material is read at the tool level the panel currently has for
                    // that material's tool type, so upgraded tools raise the order price.
                    int mlvtemp = panel.GetToolTypeLv(Class_material.Data[Materials[j]].ToolsType);
                    Class_material minfo = GameDataManager.Instance.getMaterialData(Class_material.Data[Materials[j]].MaterialTypeLv, mlvtemp);
                    if (minfo != null)
                    {
                        im.SetSprite(minfo.CustomerOrder, im.id);
                        im.price += minfo.Price;
                    }
                    else
                    {
                        Debug.LogError("顾客需求无法显示，material中没有找到对应的配置！MaterialTypeLv = " + Class_material.Data[Materials[j]].MaterialTypeLv + ", toolsLv = " + mlvtemp);
                    }
                }
            }
            else
            {
                // A wildcard slot shows the generic sprite but records and prices the concrete
                // food from foodListIds6001 at the same index.
                mFoodIdList.Add(foodListIds6001[i]);
                //任意食物的图片显示
                im.SetSprite("everyting_s", im.id);
                var Materials = Class_food.Data[foodListIds6001[i]].Material.Split(';');
                for (int j = 0; j < Materials.Length; ++j)
                {
                    int mlvtemp = panel.GetToolTypeLv(Class_material.Data[Materials[j]].ToolsType);
                    Class_material minfo = GameDataManager.Instance.getMaterialData(Class_material.Data[Materials[j]].MaterialTypeLv, mlvtemp);
                    if (minfo != null)
                    {
                        im.price += minfo.Price;
                    }
                    else
                    {
                        Debug.LogError("任意食物的价格未取到，material中没有找到对应的配置！MaterialTypeLv = " + Class_material.Data[Materials[j]].MaterialTypeLv + ", toolsLv = " + mlvtemp);
                    }
                }
            }

            if (i < cout)
            {
                mNeedFoodTotalNum += foodNeedNumList[i];
                im.SetNum(foodNeedNumList[i]);
            }
            else
            {
                mNeedFoodTotalNum += 1;
                im.SetNum(1);
            }

            im.transform.SetParent(foodRoots.transform, false);
            im.transform.localPosition = Vector3.zero;
            im.transform.localScale = Vector3.one;
            im.gameObject.SetActive(true);
            // With a sequence-order skill every slot after the first starts locked;
            // UpdateLockStatus unlocks them one at a time.
            if (clientSkill.SequenceOrder)
            {
                if (i > 0)
                {
                    im.SetLock(true);
                }
            }
            needFoodIds.Add(im);
        }
        // An empty food list leaves the customer with no needs, so judgeFoodNeed rejects every
        // delivery.
        mHaveNeedFoods = len > 0;
    }

    /// <summary>
    /// Returns the world position of the first visible slot with this id whose need marker is
    /// active, or Vector3.zero when none matches. The loop starts at child index 1, so the first
    /// child of the grid is never matched.
    /// </summary>
    public Vector3 GetFromIdToPosition(string _id)
    {
        for (int ixz = 1; ixz < foodRoots.transform.childCount; ++ixz)
        {
            Transform childFoodT = foodRoots.transform.GetChild(ixz);
            KitchensClientFoodItemNew childFoodItem = childFoodT
                .GetComponent<KitchensClientFoodItemNew>();
            if (childFoodItem.id == _id
                && childFoodT.gameObject.activeInHierarchy
                && childFoodItem.objNeeds.activeInHierarchy)
            {
                return childFoodT.position;
            }
        }
        return Vector3.zero;
    }

    private void MoveToPoint()
    {
        // The trail effect is turned off and on so it restarts even if already active.
        if (GameLevelManagerNew.Instance.IsCorpseMode)
        {
            objFxTuowei.SetActive(false);
            objFxTuowei.SetActive(true);
            FmodManager.Instance.PlayAudio("sfx", "event:/ui/sfx/clip_06");
        }

        // Duration is distance over moveSpeed, so the walk keeps the same speed wherever the
        // customer starts.
        float moveDistance = Mathf.Abs(transform.localPosition.x - panel.clientsGeneratePoint[pointId].localPosition.x);
        transform.DOLocalMoveX(panel.clientsGeneratePoint[pointId].localPosition.x, moveDistance / moveSpeed)
                 .SetEase(Ease.Linear).OnComplete(MoveComplete);
        if (specialClient != null)
        {
            specialClient.playAnimation("animation_walk");
        }
    }

    /// <summary>
    /// Reached by the walk tween or directly for start guests; switching to WaiteService makes the
    /// customer servable in the panel counters. Reparenting to clientsRoots then a short scale and
    /// 10-unit drop settle it in place.
    /// </summary>
    private void MoveComplete()
    {
        mActState = KitchensClientActState.WaiteService;
        objFxTuowei.SetActive(false);
        transform.SetParent(panel.clientsRoots, false);
        transform.DOScale(Vector3.one, 0.2f);
        transform.DOLocalMoveY(transform.localPosition.y - 10, 0.2f);
        if (!mIsDestroying)
        {
            if (specialClient.GraphicTarget != null)
            {
                specialClient.playAnimationWaitOrStand();
            }
        }
        clientSkill.Execute(EnumTrackEvent.ClientMoveTargetPoint, ShowBublleOrBg);
    }

    /// <summary>
    /// Customers with a skill first show their intro bubble; the order panel opens only after
    /// CloseBubbleBg finishes.
    /// </summary>
    private void ShowBublleOrBg()
    {
        if (!string.IsNullOrEmpty(clientSkill.SkillID))
        {
            OpenBubbleBg();
        }
        else
        {
            OpenFoodBg();
        }
    }

    private void OpenBubbleBg()
    {
        // Points 1 and 3 use the right bubble and the others the left, and m_BubbleAni remembers
        // which so CloseBubbleBg can read its closing clip length.
        if (pointId == 1 || pointId == 3)
        {
            RightBubbleObj.SetActive(true);
            LeftBubbleObj.SetActive(false);
            if (string.IsNullOrEmpty(guest.Themedialogue))
            {
                RightBubbleText.text = "请填写气泡内容";
            }
            else
            {
                RightBubbleText.text = LanguageManager.Instance.GetLanguageStr(guest.Themedialogue);
            }
            m_BubbleAni = RightBubbleAni;
        }
        else
        {
            LeftBubbleObj.SetActive(true);
            RightBubbleObj.SetActive(false);
            if (string.IsNullOrEmpty(guest.Themedialogue))
            {
                LeftBubbleText.text = "请填写气泡内容";
            }
            else
            {
                LeftBubbleText.text = LanguageManager.Instance.GetLanguageStr(guest.Themedialogue);
            }
            m_BubbleAni = LeftBubbleAni;
        }

        m_BubbleAni.Play("Ani_duihua_open");
        float waitTime = Class_gameparameter.Data["SpecialGuestDescTime"].Value;
        StartCoroutine(CloseBubbleBg(waitTime));
    }

    //计时,然后关闭气泡
    IEnumerator CloseBubbleBg(float waitTime)
    {
        // After the SpecialGuestDescTime delay, both bubbles are hidden, the guest details are
        // sent in a ShowSpecialGuest event, and the order opens after the closing clip's length.
        yield return new WaitForSeconds(waitTime);
        LeftBubbleObj.SetActive(false);
        RightBubbleObj.SetActive(false);
        DataSpecialClientShow model = new DataSpecialClientShow();
        model.chapterId = GameLevelManagerNew.Instance.ChapterID;
        model.guestId = guest.GuestType;
        model.roleName = guest.Title;
        model.langugeId = guest.Detailed_describe;
        model.roleRes = guest.Big_Resources;
        EventMgr.Instance.DispatchEvent(new CoreEvent<DataSpecialClientShow>(EnumEventType.ShowSpecialGuest, model));
        yield return new WaitForSeconds(m_BubbleAni["Ani_duihua_closed"].length);
        OpenFoodBg();
    }

    private void OpenFoodBg()
    {
        int value = Class_gameparameter.Data["SatisfactionValue"].Value + panel.GetSatisfaction * panel.taskData.TaskSpeed;
        // WaitDestroySelf becomes the progress callback, so every bar change and the timeout
        // arrive there.
        ClientProgress.Init(infoClass.satisfaction, value, WaitDestroySelf
        , clientSkill.SatisfactionDownEnable, panel.taskData.TaskSpeed);
        if (!clientSkill.SatisfactionDownEnable)
        {
            IceEffect.SetActive(false);
            IceEffect.SetActive(true);
        }

        aniClientBg.gameObject.SetActive(true);
        FModBridge.ClientNeedOpen();
        aniClientBg.Play("Ani_duihua_open");
        ClientProgress.Play();
        // Only from here is the customer counted as in, which ChangeRemainingTime, judgeFoodNeed
        // and the props require.
        mIsIn = true;

        // A customer who opens while a panel-wide freeze is running is frozen for the remaining
        // freeze time.
        if (panel.PropFreezing)
        {
            useFrozenProp(panel.FreezingLeaveTime);
        }

        clientSkill.Execute(EnumTrackEvent.FoodNeedOpen);
    }

    /// <summary>
    /// Setting the bar to zero leads to the timeout branch of WaitDestroySelf through the progress
    /// callback.
    /// </summary>
    public void OnFoodDiscarded()
    {
        ClientProgress.SetZeroValue();
    }

    /// <summary>
    /// Called with the bar value. During settlement it only stops the bar. At zero the customer
    /// leaves angry: food served so far is still paid with no tip, ReadyMoveOut lets the panel
    /// spawn a replacement, and the skill handles the walk-out unless an exit is already underway.
    /// </summary>
    private void WaitDestroySelf(float value)
    {
        if (GameLevelManagerNew.Instance.IsSettle)
        {
            ClientProgress.Stop();
            return;
        }
        if (value <= 0f)
        {
            mIsIn = false;
            mActState = KitchensClientActState.GoAway;
            foodPrice = panel.GetGainFood(foodPrice);
            panel.SetGainCount(foodPrice, 0);
            foodPrice = 0;
            comboPrice = 0;
            FlyCommplete();
            ReadyMoveOut();
            if (!mIsDestroying)
            {
                Debug.Log("顾客ID：" + currentClient + "-执行行为");
                clientSkill.Execute(EnumTrackEvent.FailCompleteFood, specialClient.playerAngerToLiveOut);
            }
            else
            {
                Debug.Log("顾客ID：" + currentClient + "-离开");
                moveOut();
            }
            // Voice lines are stored as one '|'-separated string; one is picked at random.
            if (guest.Complain != "")
            {
                var infos = guest.Complain.Split('|');
                var rand = Random.Range(0, infos.Length);
                EventMgr.Instance.DispatchEvent(
                    new CoreEvent<string>(EnumEventType.Audio_PlayGuestAudio, infos[rand]));
            }
        }
        else
        {
            clientSkill.Execute(EnumTrackEvent.SatisfactionChange, null, ClientProgress.CurValueInt);
        }

        // Checking activeSelf makes the impatient animation and voice fire once per drop below
        // half; ChangeRemainingTime and the props hide the glow again when the bar recovers.
        if (IsImpatient && !objFXGlow.activeSelf)
        {
            objFXGlow.SetActive(true);
            if (!mIsDestroying)
            {
                if (specialClient.GraphicTarget != null)
                {
                    specialClient.PlayImpatient_1();
                }
            }
            if (guest.Wait != "")
            {
                var infos = guest.Wait.Split('|');
                var rand = Random.Range(0, infos.Length);
                EventMgr.Instance.DispatchEvent(
                    new CoreEvent<string>(EnumEventType.Audio_PlayGuestAudio, infos[rand]));
            }
        }
    }

    private void FlyCommplete()
    {
        aniClientBg.Stop();
        aniClientBg.Play("Ani_duihua_closed");
        // Hides the order panel after the closing clip ends, read from the clip length so timing
        // follows the asset.
        Invoke("CloseAniClientBg", aniClientBg["Ani_duihua_closed"].length);
      
    }

    void CloseAniClientBg()
    {
        aniClientBg.gameObject.SetActive(false);
    }

    /// <summary>
    /// Replaces the whole order with another draw from the requirement entry, but only while the
    /// customer is in. A drawn index at or beyond the requirement count, or not above zero, becomes
    /// 0; with three entries a draw of 5 uses entry 0. The used entry is then removed from both
    /// lists.
    /// </summary>
    public void ChangeClienFoodList()
    {
        if (!isIn)
        {
            return;
        }
        for (int i = 0; i < needFoodIds.Count; ++i)
        {
            Destroy(needFoodIds[i].gameObject);
        }
        needFoodIds.Clear();
        mHaveNeedFoods = false;
        Candying = false;
        mNeedFoodTotalNum = 0;
        int foodRequirementCount = foodRequirement.Count;
        if (foodRequirementCount > 0)
        {
            int randIndex = GameLevelManagerNew.Instance.GetRandNum(valueList);

            if (randIndex >= foodRequirementCount
                || randIndex <= 0)
            {
                randIndex = 0;
            }
            foodListIds = FoodOrderManager.Instance.GetAllFoods(infoClass.foodWareHouse.TrimEnd(), randIndex);
            // The large bar bump is applied before the new slots are created.
            ChangeRemainingTime(9999);
            CreateFoodItem();

            foodRequirement.RemoveAt(randIndex);
            if (randIndex < valueList.Count)
            {
                valueList.RemoveAt(randIndex);
            }
        }
    }

    /// <summary>
    /// Turns every remaining slot into a wildcard by rebuilding the order with one "-1000" per
    /// existing slot, keeping the slot count. With no slots nothing is rebuilt.
    /// </summary>
    public void ChangeClientFood2Anything()
    {
        if (!isIn)
        {
            return;
        }
        int cout = needFoodIds.Count;
        for (int i = 0; i < cout; ++i)
        {
            Destroy(needFoodIds[i].gameObject);
        }
        needFoodIds.Clear();
        mHaveNeedFoods = false;
        Candying = false;
        mNeedFoodTotalNum = 0;
        if (cout > 0)
        {
            foodListIds = new string[cout];
            for (int i = 0; i < cout; ++i)
            {
                foodListIds[i] = "-1000";
            }
            ChangeRemainingTime(9999);
            CreateFoodItem(1);
        }
    }

    /// <summary>
    /// Moves the customer under moveOutRoot and raises and shrinks it slightly so it reads as
    /// leaving.
    /// </summary>
    private void moveOutSetLayer()
    {
        objFx6006.SetActive(false);
        objFx6006_1.SetActive(false);
        transform.SetParent(moveOutRoot, false);
        transform.DOLocalMoveY(transform.localPosition.y + 20, 0.2f);
        transform.DOScale(new Vector3(0.95f, 0.95f, 0.95f), 0.2f);
    }

    /// <summary>
    /// Starts the walk-off once, guarded by mIsDestroying, but the unfinished order record and the
    /// Uncompleted event run on every call.
    /// </summary>
    public void moveOut()
    {
        if(mIsDestroying == false)//防止重复移动
        {
            mIsDestroying = true;
            MoveOutAction(destorySelfObj);
        }

        // 添加 技能的订单
        GameLevelManagerNew.Instance.AddOrderInfo(guest.ID, mFoodIdList);

        EventMgr.Instance.DispatchEvent<Transform>(
            new CoreEvent<Transform>(EnumEventType.Kitchen_Client_Uncompleted, gameObject.transform));
    }

    /// <summary>
    /// Walks off and removes the customer without the satisfaction penalty that destorySelfObj
    /// applies; nothing happens when specialClient is null.
    /// </summary>
    public void MoveAndDestroySelfObj()
    {
        if (specialClient != null)
        {
            specialClient.playAnimation("animation_walk");
            MoveOutAction(DestroySelfObjComplete);
        }
    }

    public bool IsCandying
    {
        get { return Candying; }
    }

    /// <summary>
    /// Tells the panel first so it can update its mode and last-customer checks, then picks the
    /// exit side from the point: 1 and 3 go to x 1500, others to -1500. From x 300 the right exit
    /// covers 1200 units.
    /// </summary>
    private void MoveOutAction(TweenCallback OutCompleteAction)
    {
        panel.CheckModelStart();
        panel.CheckLastOneReadyLeave();
        moveOutSetLayer();
        specialClient.playAnimation("animation_walk");
        if (GameLevelManagerNew.Instance.IsCorpseMode)
        {
            objFxTuowei.SetActive(false);
            objFxTuowei.SetActive(true);
            FmodManager.Instance.PlayAudio("sfx", "event:/ui/sfx/clip_06");
        }
        if (pointId == 1 || pointId == 3)
        {
            float moveDistance = Mathf.Abs(1500 - transform.localPosition.x);
            transform.DOLocalMoveX(1500, moveDistance / moveSpeed)
             .SetEase(Ease.Linear).OnComplete(OutCompleteAction);
        }
        else
        {
            float moveDistance = Mathf.Abs(transform.localPosition.x + 1500);
            transform.DOLocalMoveX(-1500, moveDistance / moveSpeed)
                     .SetEase(Ease.Linear).OnComplete(OutCompleteAction);
        }
    }

    private void destorySelfObj()
    {
        panel.SetSatisfaction(3);
        DestroySelfObjComplete();
    }

    /// <summary>
    /// Handler for the panel's MoveOutAll. A customer not yet leaving is paid its food price with
    /// no tip and walked off, ending in DestroyMoveAllClientComplete rather than DeleteCelientItem.
    /// One already leaving only restarts its walk animation.
    /// </summary>
    private void moveOutSettle()
    {
        if (!mIsDestroying)
        {
            mActState = KitchensClientActState.GoAway;
            mIsDestroying = true;
            mIsIn = false;
            panel.SetGainCount(foodPrice, 0);
            foodPrice = 0;
            moveOutSetLayer();
            FlyCommplete();
            specialClient.playAnimation("animation_walk");
            if (pointId == 1 || pointId == 3)
            {
                float moveDistance = Mathf.Abs(1500 - transform.localPosition.x);
                transform.DOLocalMoveX(1500, moveDistance / moveSpeed)
                 .SetEase(Ease.Linear).OnComplete(DestroyMoveAllClientComplete);
            }
            else
            {
                float moveDistance = Mathf.Abs(transform.localPosition.x + 1500);
                transform.DOLocalMoveX(-1500, moveDistance / moveSpeed)
                         .SetEase(Ease.Linear).OnComplete(DestroyMoveAllClientComplete);
            }
        }
        else
        {
            specialClient.playAnimation("animation_walk");
        }
    }

    /// <summary>
    /// Frees the service point through the panel and destroys the object; the flag stops a second
    /// call from deleting the point twice.
    /// </summary>
    private void DestroySelfObjComplete()
    {
        if (!haveDeletePoint)
        {
            haveDeletePoint = true;
            panel.DeleteCelientItem(currentClient, pointId, CurSkillType);
            Destroy(gameObject);
        }
    }

    private void DestroyMoveAllClientComplete()
    {
        panel.MoveAllClientComplete();
        Destroy(gameObject);
    }

    /// <summary>
    /// Delivers one serving of the given food. The price is added first and one occurrence of the
    /// id is dropped from the owed list. The first unfulfilled slot with this id or the wildcard
    /// takes the serving; GetFoodEnd then checks for completion.
    /// </summary>
    public void GetNeedIds(string id, int price)
    {
        foodPrice += price;

        //remove myself get foodlist
        if (mFoodIdList.Contains(id))
        {
            mFoodIdList.Remove(id);
        }

        for (int i = 0; i < needFoodIds.Count; ++i)
        {
            if (needFoodIds[i].id == id || needFoodIds[i].id == "-1000")
            {
                if (needFoodIds[i].isGet)
                {
                    continue;
                }
                clientGetCount += 1;
                var curFoodValue = ClientProgress.CurProgress;

                // Every serving except the last adds the time bonus; ChangeRemainingTime returns
                // the bar value from before the bonus, so the combo check and skill see the
                // pre-bonus value.
                if (clientGetCount < mNeedFoodTotalNum)
                {
                    curFoodValue = ChangeRemainingTime(remainingTimerAdd);
                }
                needFoodIds[i].AddOne(false, false);
                if (panel.SetCompleteCount(curFoodValue))
                {
                    MoveComboPosition();
                }
                ShowClientBgEffect();

                CheckSkillType(curFoodValue, id, price);

                ShowComboEffect();
                break;
            }
        }
        GetFoodEnd();
    }

    /// <summary>
    /// Serves the first unfulfilled slot at that slot's own price, ignoring which food was made.
    /// </summary>
    public void GetNeedIds()
    {
        for (int i = 0; i < needFoodIds.Count; ++i)
        {
            if (needFoodIds[i].isGet)
            {
                continue;
            }
            clientGetCount += 1;
            var curFoodValue = ClientProgress.CurProgress;

            if (clientGetCount < mNeedFoodTotalNum)
            {
                curFoodValue = ChangeRemainingTime(remainingTimerAdd);
            }
            foodPrice += needFoodIds[i].price;
            needFoodIds[i].AddOne(false, false);
            if (panel.SetCompleteCount(curFoodValue))
            {
                MoveComboPosition();
            }
            ShowClientBgEffect();
            CheckSkillType(curFoodValue, needFoodIds[i].id, needFoodIds[i].price);
            ShowComboEffect();
            break;
        }
        GetFoodEnd();
    }

    /// <summary>
    /// Serves a random unfulfilled slot; with a sequence-order skill only the first unfulfilled
    /// slot is a candidate, so the order is kept.
    /// </summary>
    public void GetRandomNeedIds()
    {
        if (judgeFoodNeed())
        {
            List<int> idList = new List<int>();
            for (int i = 0; i < needFoodIds.Count; ++i)
            {
                if (needFoodIds[i].isGet)
                {
                    continue;
                }
                idList.Add(i);
                if (clientSkill.SequenceOrder)
                {
                    break;
                }
            }
            int cout = idList.Count;
            if (cout > 0)
            {
                var foodItem = needFoodIds[idList[UserRandom.Range(0, cout)]];

                foodPrice += foodItem.price;
                foodItem.AddOne(false, false);
                clientGetCount += 1;
                var curFoodValue = ClientProgress.CurProgress;

                if (clientGetCount < mNeedFoodTotalNum)
                {
                    curFoodValue = ChangeRemainingTime(remainingTimerAdd);
                }
                if (panel.SetCompleteCount(curFoodValue))
                {
                    MoveComboPosition();
                }
                ShowClientBgEffect();

                CheckSkillType(curFoodValue, foodItem.id, foodItem.price);

                ShowComboEffect();
                GetFoodEnd();
            }
        }
    }

    /// <summary>
    /// Below the total it plays the serve feedback. At exactly the total it runs completion through
    /// the skill, so later extra servings do not complete twice.
    /// </summary>
    private void GetFoodEnd()
    {
        if (clientGetCount < mNeedFoodTotalNum)
        {
            FmodManager.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_theme_foodfinish);
            if (!mIsDestroying)
            {
                if (specialClient.GraphicTarget != null)
                {
                    specialClient.playAnimationHappy(specialClient.GraphicTarget.AnimationState.ToString());
                }
            }
        }
        else if (clientGetCount == mNeedFoodTotalNum)
        {
            clientSkill.Execute(EnumTrackEvent.CompleteAllFood, completeAllFood, ClientProgress.CurValueInt);
        }
    }

    private void ShowComboEffect()
    {
        int combo = panel.ComboCount;
        if (ComboEfffect != null)
        {
            ComboEfffect.ShowComboEffect(combo);
        }
    }

    /// <summary>
    /// Pays out and starts the leaving sequence. Impatient customers give satisfaction 3 and the
    /// first coin effect, patient ones satisfaction 1 and the second. Without graphics, or while
    /// already leaving, the customer goes off through EspeciallyCompleteFood directly.
    /// </summary>
    public void completeAllFood()
    {
        mActState = KitchensClientActState.GoAway;
        mIsIn = false;
        mNeedFoodTotalNum = 0;
        mHaveNeedFoods = false;
        mSelfDownSpeedRadio = null;
        Candying = false;
        mHaveClearAllNeeds = true;
        if (guest.Praise != "")
        {
            var infos = guest.Praise.Split('|');
            var rand = Random.Range(0, infos.Length);
            EventMgr.Instance.DispatchEvent(
                new CoreEvent<string>(EnumEventType.Audio_PlayGuestAudio, infos[rand]));
        }

        FmodManager.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_theme_guestfinish);

        ClientProgress.Stop();
        ClientProgress.MoveLikeed();

        PlayFaceEffect(EnumFaceType.Happy);
        if (IsImpatient)
        {
            panel.SetSatisfaction(3);
            if (!mIsDestroying && specialClient.GraphicTarget != null)
            {
                if (clientSkill.PlayEspeciallyHappyWhenComplete)
                {
                    specialClient.PlayCompleteEspeciallyHappy(1f);
                }
                else
                {
                    specialClient.PlayCompleteHappy(1f);
                }
            }
            else
            {
                EspeciallyCompleteFood();
            }
            objFXCoin[0].SetActive(true);
        }
        else
        {
            panel.SetSatisfaction(1);
            if (!mIsDestroying && specialClient.GraphicTarget != null)
            {
                specialClient.PlayCompleteEspeciallyHappy(1f);
            }
            else
            {
                EspeciallyCompleteFood();
            }

            if (panel.taskData.Level_type == 2)
            {
                objFxDianZan.SetActive(false);
                objFxDianZan.SetActive(true);
            }

            objFXCoin[1].SetActive(true);
        }
        float addition = ClientProgress.GetAddition;

        // Tip is the food price times the guest's tip rate plus the bar addition, rounded up, plus
        // skill tips: 40 × (0.1 + 0.15) gives 10, and 6 skill tips make 16.
        tipCount = (int)Mathf.Ceil(foodPrice * (tipPrep + addition));

        tipCount += skilltipCount;
        GameLevelManagerNew.Instance.AddUseCustomer(int.Parse(guest.ID), 1);

        FModBridge.ClientCashDrop();

        Invoke("moveFxPosition", 1.5f);
        // The panel may adjust both amounts before they are displayed and credited.
        foodPrice = panel.GetGainFood(foodPrice);
        tipCount = panel.GetGainTip(tipCount);
        if (tipCount != 0)
        {
            texTotalCoin.text = foodPrice.ToString();
            texTipCoin.text = tipCount.ToString();
            texTotalCoin.gameObject.SetActive(true);
            texTipCoin.gameObject.SetActive(true);
        }
        else
        {
            texTotalCoin.text = foodPrice.ToString();
            texTotalCoin.gameObject.SetActive(true);
        }

        panel.SetGainCount(foodPrice, tipCount);
        panel.SetGuestTypeDic(guest.GuestType);
        foodPrice = 0;
        tipCount = 0;
        
        // Cancelling first keeps only one pending GetCoin, so the sound and panel close happen
        // once.
        CancelInvoke("GetCoin");
        Invoke("GetCoin", 1f);
        ReadyMoveOut();
    }

    private void GetCoin()
    {
        FmodManager.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_theme_coincollect);
        FlyCommplete();
    }

    /// <summary>
    /// Level_type picks the transfer effect by index, type 1 using element 0; types outside the
    /// list play nothing. Level type 2 only plays when tipCount is non-zero at the time this runs.
    /// </summary>
    private void moveFxPosition()
    {
        if (panel.taskData.Level_type != 2 || (panel.taskData.Level_type == 2 && tipCount != 0))
        {
            int fxType = panel.taskData.Level_type - 1;

            if (fxType >= 0 && fxType < transFxType.Count)
            {
                transFxType[fxType].SetGroupName(EnumPoolGroupName.PoolGroup_KitchenPanel, 2f);
                transFxType[fxType].showEffect(true);
                FModBridge.ClientCashDrop();
                transFxType[fxType].transform.DOMove(panel.GetInfoTypeImagePosition, 1.0f);
            }
        }
    }

    public void MoveComboPosition()
    {
        UIComboEffect.SetActive(true);
        UIComboEffect.transform.DOMove(panel.GetUIComboEffectPosition, 0.5f)
                     .OnComplete(ComboFlyComplete);
    }

    private void ComboFlyComplete()
    {
        UIComboEffect.SetActive(false);
        panel.ShowMainUICombo();
    }

    /// <summary>
    /// Returns the bar value read before any change, even when the customer is not in and nothing
    /// is changed. fxType 1 adds the music effect and a happy animation. Large values such as 9999
    /// are used by the order-swap methods.
    /// </summary>
    public float ChangeRemainingTime(int changevalue, int fxType = 0)
    {
        var temp = ClientProgress.CurProgress;

        if (isIn)
        {
            if (fxType == 1)
            {
                MusicEffect.SetActive(false);
                MusicEffect.SetActive(true);
                panel.PlayFxMusic();

                if (!IsDestroying)
                {
                    if (specialClient.GraphicTarget != null)
                    {
                        specialClient.playAnimationHappy(specialClient.GraphicTarget.AnimationState.ToString());
                    }
                }
            }
            ClientProgress.ChangeValue(changevalue);

            if (!IsImpatient)
            {
                objFXGlow.SetActive(false);
            }
        }
        return temp;
    }

    /// <summary>
    /// Plays only for servings that do not finish the order, so the last serving shows completion
    /// effects instead.
    /// </summary>
    private void ShowClientBgEffect()
    {
        if (clientGetCount < mNeedFoodTotalNum)
        {
            if (m_curBgEffect != null)
            {
                m_curBgEffect.SetActive(false);
                m_curBgEffect.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Each effect is turned off and on so it restarts. Any other face type clears all three, but
    /// only while the customer is in and active.
    /// </summary>
    public void PlayFaceEffect(EnumFaceType effectname)
    {
        switch (effectname)
        {
            case EnumFaceType.Happy:
            {
                face_happy.SetActive(false);
                face_happy.SetActive(true);
                break;
            }
            case EnumFaceType.Impatient:
            {
                face_impatient.SetActive(false);
                face_impatient.SetActive(true);
                break;
            }
            case EnumFaceType.Anger:
            {
                efCtr.PlayAnger(false);
                efCtr.PlayAnger(true);
                break;
            }
            default:
            {
                if (isIn
                    && gameObject.activeInHierarchy)
                {
                    face_happy.SetActive(false);
                    efCtr.PlayAnger(false);
                    face_impatient.SetActive(false);
                }
                break;
            }
        }
    }

    /// <summary>
    /// Returns the guest graphic to the pool when a pool still exists, then drops the MoveOutAll
    /// subscription.
    /// </summary>
    void OnDestroy()
    {
        if (specialClient != null)
        {
            if (PoolManager.Instance != null)
            {
                PoolManager.Instance.ResetCache(specialClient.gameObject);
            }
            specialClient = null;
        }
        mNeedFoodTotalNum = 0;
        mHaveNeedFoods = false;
        Candying = false;
        UnregisteredEvent();
    }

    private void UnregisteredEvent()
    {
        if (panel != null)
        {
            panel.MoveOutAll -= moveOutSettle;
            panel = null;
        }
    }

    /// <summary>
    /// Whether this customer accepts the food now. Leaving customers and those with no needs
    /// refuse. In sequence order only the first unfulfilled slot counts, and only while in, so a
    /// food that matches a later slot is refused. Otherwise any unfulfilled matching or wildcard
    /// slot accepts.
    /// </summary>
    public bool judgeFoodNeed(string foodId)
    {
        if (mIsDestroying || !mHaveNeedFoods)
        {
            return false;
        }
        if (clientSkill.SequenceOrder)
        {
            for (int i = 0; i < needFoodIds.Count; ++i)
            {
                if (isIn
                    && !needFoodIds[i].isGet)
                {
                    if (needFoodIds[i].id == foodId || needFoodIds[i].id == "-1000")
                    {
                        return true;
                    }
                    break;
                }
            }
        }
        else
        {
            for (int i = 0; i < needFoodIds.Count; ++i)
            {
                if ((needFoodIds[i].id == foodId || needFoodIds[i].id == "-1000"))
                {
                    if (isIn
                        && !needFoodIds[i].isGet)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Accepts any serving unless leaving or without needs; GetRandomNeedIds uses it before picking
    /// a slot.
    /// </summary>
    public bool judgeFoodNeed()
    {
        if (mIsDestroying || !mHaveNeedFoods)
        {
            return false;
        }
        return true;
    }

    private bool Candying;

    /// <summary>
    /// Ignored while a candy is already running; the bar resumes after the delay stored in item
    /// "2001", in seconds.
    /// </summary>
    public void useCandyProps()
    {
        if (!Candying)
        {
            Candying = true;
            if (objFxUseCandy != null)
            {
                objFxUseCandy.SetActive(false);
                objFxUseCandy.SetActive(true);
            }
            ShowProgressResetFx();
            Invoke("waitUseCandyProps", Class_item.Data["2001"].Effect_Value);
        }
    }

    private void waitUseCandyProps()
    {
        ClientProgress.Play();
        objFXGlow.SetActive(false);
        if (!mIsDestroying)
        {
            if (specialClient.GraphicTarget != null)
            {
                specialClient.playAnimationWaitOrStand();
            }
        }
        Candying = false;
    }

    public void useClearScreenProp()
    {
        if (isIn)
        {
            if (objFxUseClearScreen != null)
            {
                objFxUseClearScreen.SetActive(false);
                objFxUseClearScreen.SetActive(true);
            }
            ShowProgressResetFx();
        }
    }

    /// <summary>
    /// Requires an open order and a positive duration; otherwise the call does nothing.
    /// </summary>
    public void useFrozenProp(float waitTime)
    {
        if (isIn && mHaveNeedFoods && waitTime > 0)
        {
            frozenSpFx.ShowFrozenEffect(waitTime, ClientProgress);
        }
    }

    /// <summary>
    /// Resets the bar and schedules waitClearScreenProp after the delay stored in item "2002",
    /// which restarts the bar.
    /// </summary>
    private void ShowProgressResetFx()
    {
        ClientProgress.Reset();
        ShowClientBgEffect();
        Invoke("waitClearScreenProp", Class_item.Data["2002"].Effect_Value);
    }

    private void waitClearScreenProp()
    {
        ClientProgress.Play();
        objFXGlow.SetActive(false);
        if (!mIsDestroying)
        {
            if (specialClient.GraphicTarget != null)
            {
                specialClient.playAnimationWaitOrStand();
            }
        }
    }

    /// <summary>
    /// Serves the first unfulfilled slot at its own price, always adding the time bonus even for
    /// the last serving. It does not check completion; CheckAllFoodClear does that.
    /// </summary>
    private void waitShowClearFoodFx()
    {
        for (int i = 0; i < needFoodIds.Count; ++i)
        {
            if (needFoodIds[i].isGet)
            {
                continue;
            }
            clientGetCount += 1;

            needFoodIds[i].AddOne(false, false);
            foodPrice += needFoodIds[i].price;
            var curFoodValue = ChangeRemainingTime(remainingTimerAdd);
            if (panel.SetCompleteCount(curFoodValue))
            {
                MoveComboPosition();
            }
            ShowClientBgEffect();

            CheckSkillType(curFoodValue, needFoodIds[i].id, needFoodIds[i].price);

            ShowComboEffect();
            break;
        }
    }

    /// <summary>
    /// Completes the order once the served count reaches the total; otherwise marks needs as
    /// present again so deliveries are accepted.
    /// </summary>
    public void CheckAllFoodClear()
    {
        if (clientGetCount >= mNeedFoodTotalNum)
        {
            clientSkill.Execute(EnumTrackEvent.CompleteAllFood, completeAllFood, ClientProgress.CurValueInt);
        }
        else
        {
            mHaveNeedFoods = true;
        }
    }

    /// <summary>
    /// Marks the order as ended and lets the panel spawn the next customer at this point before the
    /// exit walk finishes.
    /// </summary>
    private void ReadyMoveOut()
    {
        mHaveClearAllNeeds = true;
        panel.ClientGoAwayCreatNewClient(pointId);
        panel.ResetPreSettle();
    }

    /// <summary>
    /// The slot ignore flag is the inverse of visibility.
    /// </summary>
    public void SetNeedPanelVisible(bool IsViewer)
    {
        int cout = needFoodIds.Count;
        for (int i = 0; i < cout; ++i)
        {
            needFoodIds[i].SetIgnore(!IsViewer);
        }
    }

    private void CheckSkillType(float value, string foodid, int price)
    {
        clientSkill.Execute(EnumTrackEvent.GetFood, null, new object[] { value, foodid, price });
    }

    /// <summary>
    /// parametar is a percentage of price in integer math, so 30 at 40 adds 12; values above 50
    /// play the big-money effect.
    /// </summary>
    public void AddTipCount(int price, int parametar)
    {
        if (parametar > 50)
        {
            MuchMoneyEffect.SetActive(false);
            MuchMoneyEffect.SetActive(true);
        }
        else
        {
            LittleMoneyEffect.SetActive(false);
            LittleMoneyEffect.SetActive(true);
        }

        skilltipCount += price * parametar / 100;
    }

    /// <summary>
    /// Unlocks the first unfulfilled slot only, keeping sequence orders one slot at a time.
    /// </summary>
    public void UpdateLockStatus()
    {
        int len = needFoodIds.Count;
        for (int i = 0; i < len; ++i)
        {
            if (isIn && !needFoodIds[i].isGet)
            {
                needFoodIds[i].SetLock(false);
                break;
            }
        }
    }

    public void EspeciallyCompleteFood()
    {
        clientSkill.Execute(EnumTrackEvent.ReadyMoveByCompleteFoods);
        MoveAndDestroySelfObj();
    }

    public void ClearClientGetCount()
    {
        clientGetCount = 0;
    }

    /// <summary>
    /// Picks one speed modifier from the global buff and this customer's highest-level type-1
    /// effect. The same skill name prefers the local one; otherwise the higher level wins, with
    /// ties going to the local one. Either alone is used when the other is missing.
    /// </summary>
    public void UpdateDownSpeed()
    {
        bufRadio = TSingle<BufCtrl>.Instance.BufStatisfactionRadio;

        tmpEfData = null;
        mSelfDownSpeedRadio = null;
        if (efValueCounter.GetHeightLevForType(1).Count > 0)
        {
            tmpEfData = efValueCounter.GetDataById(efValueCounter.GetHeightLevForType(1)[0]);
        }

        if (bufRadio != null && tmpEfData != null)
        {
            if (bufRadio.skillName == tmpEfData.skillName)
            {
                mSelfDownSpeedRadio = tmpEfData;
            }
            else
            {
                if (bufRadio.levl > tmpEfData.levl)
                {
                    mSelfDownSpeedRadio = bufRadio;
                }
                else
                {
                    mSelfDownSpeedRadio = tmpEfData;
                }
            }
        }
        else
        {
            if (bufRadio != null)
            {
                mSelfDownSpeedRadio = bufRadio;
            }
            else if (tmpEfData != null)
            {
                mSelfDownSpeedRadio = tmpEfData;
            }
        }

        // The bar's drain multiplier is 1 plus the modifier percent, floored at 0: -30 gives 0.7
        // and the ice effect, 50 gives 1.5 and the shake effect.
        float needCount = 1f;
        if (mSelfDownSpeedRadio != null)
        {
            needCount += (mSelfDownSpeedRadio.value / 100f);
            if (needCount <= 0f)
            {
                needCount = 0f;
            }

            Debug.Log("skillName:" + mSelfDownSpeedRadio.skillName);
            // The impatient animation plays when GuestSkill_27 wins but did not come from this
            // customer's own effects.
            if (mSelfDownSpeedRadio.skillName == "GuestSkill_27")
            {
                if (tmpEfData == null || tmpEfData.skillName != "GuestSkill_27")
                {
                    if (!mIsDestroying)
                    {
                        if (specialClient.GraphicTarget != null)
                        {
                            specialClient.PlayImpatient_1();
                        }
                    }
                }
            }
        }

        if (needCount < 1 || !clientSkill.SatisfactionDownEnable)
        {
            if (IceEffect != null)
            {
                IceEffect.SetActive(false);
                IceEffect.SetActive(true);
            }
        }
        else
        {
            IceEffect.SetActive(false);
        }

        if (needCount > 1)
        {
            if (ShakeEffect != null)
            {
                ShakeEffect.SetActive(false);
                ShakeEffect.SetActive(true);
            }
        }
        else
        {
            if (ShakeEffect != null)
            {
                ShakeEffect.SetActive(false);
            }
        }

        ClientProgress.UpdateDownSpeed(needCount);
    }
}
