using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI.Enum;
using IFix.Core;
using UDCore.UD.Unity;
#if !UNITY_6000
using UnityEngine.Scripting;
#endif

#pragma warning disable 0168,1591

namespace Assets.Scripts.kitchensPanelNew
{
    public class KitchensClientClear : MonoBehaviour, Interface.IClient
    {
        private int mNeedsMinNum = 10;//需求量
        private List<FoodItem> mCurNeedIDs = new List<FoodItem>();
        private List<string> mWaitNeedIDs = new List<string>();
        private Dictionary<int, KitchensClientFoodItemNew> mFoodDic = new Dictionary<int, KitchensClientFoodItemNew>();
        private List<KitchensClientFoodItemNew> mWaitFoodList = new List<KitchensClientFoodItemNew>();

        public KitchensClientFoodItemNew foodItem;
        public GridLayoutGroup foodRoots;
        public Transform rootSpecialClient;
        public Animation aniClientBg;
        private KitchensClientSpecialNew specialClient;
        private kitchensPanel.KitchensPanelNew mMainPanel;
        private Transform mMoveOutTransform;

        private string[] mNeedIDSource;
        private int mCurIndex;

        private Class_guest mGuest;

        #region --客户信息--
        private int currentClient;
        private int pointId = 0;
        public int PointIndex
        {
            get { return pointId; }
        }

        private bool mIsActive = false;
        private int mActiveChangeNum = 0;

        private bool mIsDestroying = false;
        public void InitClientInfo(ClientInfoClass _class, int _currentClient, int _point, kitchensPanel.KitchensPanelNew mpanel,Transform mmoveOutRoot)
        {
            mIsActive = false;
            moveOutRoot = mmoveOutRoot;
            mActiveChangeNum = 0;
            mMainPanel = mpanel;
            currentClient = _currentClient;
            pointId = _point;
            initData(_class);
            mMainPanel.MoveOutAll += new System.Action(moveOutSettle);
        }

        void OnDestroy()
        {

        }
        void AutoGiveFood()
        {
            int indx = UnityEngine.Random.Range(0, mCurNeedIDs.Count);
            string id = mCurNeedIDs[indx].foodid;
            if (judgeFoodNeed(id))
            {
                GetNeedIds(id, 0);
            }
        }

        /// <summary>
        /// 强制离开
        /// </summary>
        #region MoveOut
        Transform moveOutRoot;

        void moveOutSettle()
        {
            if (!mIsDestroying)
            {
                mMainPanel.MoveOutAll -= new System.Action(moveOutSettle);
                StopAllCoroutines();
                mIsActive = false;
                mIsDestroying = true;
                // 结算的时候把图片往前挪一点
                moveOutSetLayer();
                // 设置关闭聊天框
                FlyCommplete();
                specialClient.playAnimation("animation_walk");
                if (pointId == 1 || pointId == 3)
                {
                    // 往左走
                    float time = Mathf.Abs(1500 - transform.localPosition.x);
                    transform.DOLocalMoveX(1500, time / moveSpeed).SetEase(Ease.Linear).OnComplete(DestroyMoveAllClientComplete);
                }
                else
                {
                    float time = Mathf.Abs(transform.localPosition.x + 1500);
                    transform.DOLocalMoveX(-1500, time / moveSpeed).SetEase(Ease.Linear).OnComplete(DestroyMoveAllClientComplete);
                }
            }
            else
            {
                specialClient.playAnimation("animation_walk");
            }
        }

        void moveOutSetLayer()
        {
            transform.SetParent(moveOutRoot, false);
            transform.DOLocalMoveY(transform.localPosition.y + 20, 0.2f);
            transform.DOScale(new Vector3(0.95f, 0.95f, 0.95f), 0.2f);
        }
        void DestroyMoveAllClientComplete()
        {
            mMainPanel.MoveAllClientComplete();
            Destroy(gameObject);
        }
        #endregion

        void FlyCommplete()
        {
            aniClientBg.Stop();
            aniClientBg.Play("Ani_duihua_closed");
            Invoke("CloseAniClientBg", aniClientBg["Ani_duihua_closed"].length);
        }
        void CloseAniClientBg()
        {
            aniClientBg.gameObject.SetActive(false);
        }

        private void initData(ClientInfoClass data)
        {
            string needids = data.foodWareHouse;

            mCurNeedIDs.Clear();
            mWaitNeedIDs.Clear();

            mCurIndex = 0;
            int needNum = 0;
            mNeedIDSource = needids.Split(';');
            {
                int len = mNeedIDSource.Length;
                for (int i = 0; i < len; i++)
                {
                    string[] sourceArr = Class_guestrequirement.Data[mNeedIDSource[i]].Requirement.Split(';');
                    int srcLen = sourceArr.Length;
                    int currIndex = UnityEngine.Random.Range(0, srcLen);
                    string[] foodArr = sourceArr[currIndex].Split('|');
                    int foodLen = foodArr.Length;
                    for (int j = 0; j < foodLen; j++)
                    {
                        if (needNum < mNeedsMinNum)
                        {
                            needNum++;
                            AddCurNeedIDs(foodArr[j]);
                        }
                        else
                        {
                            mWaitNeedIDs.Add(foodArr[j]);
                        }
                    }
                }
            }
            {
                int remainder = mNeedsMinNum - needNum;
                for (int i = 0; i < remainder; i++)
                {
                    AddCurNeedIDs(GetRandomNeed);
                }
            }
            CreateSpecialClient(data.guestId);
            StartCoroutine(CreateCelientFood());
        }

        private void CreateSpecialClient(string guestID)
        {
            mGuest = Class_guest.Data[guestID];
            GameObject obj = null;
            if (mGuest != null)
                obj = TSingleBehaviour<PoolManager>.Instance.Spawn(mGuest.ResourceName, EnumLoadGroup.KitchensTotalView, typeof(GameObject)) as GameObject;
            if (obj == null)
            {
                obj = new GameObject();
            }
            obj.transform.SetParent(rootSpecialClient, false);
            specialClient = obj.GetComponent<KitchensClientSpecialNew>();
            if (specialClient == null)
            {
                specialClient = obj.AddComponent<KitchensClientSpecialNew>();
            }

            specialClient.InitData(this);
        }

        #region  创建顾客
        /// <summary>
        /// 把食物放上去
        /// </summary>
        /// <returns></returns>
        IEnumerator CreateCelientFood()
        {
            for (int i = 0; i < mNeedsMinNum; i++)
            {
                CreateFoodItem(mCurNeedIDs[i]);
                yield return new WaitForEndOfFrame();
            }
            mMainPanel.CreateCelientSuccess(currentClient, this);
            gameObject.SetActive(true);
            if (RookieManager.EnableRookie && !TSingleBehaviour<GameDataManager>.Instance.GetDataGuide.CheckHasTaskID(int.Parse(mMainPanel.taskData.ID)) && currentClient <= mMainPanel.taskData.start_guest && mMainPanel.taskData.start_guest != 0)
            {
                // 往右做
                specialClient.transform.localScale = new Vector3(-specialClient.transform.localScale.x, specialClient.transform.localScale.y, 1f);
                if (pointId == 1 || pointId == 3)
                {
                    specialClient.transform.localScale = new Vector3(-specialClient.transform.localScale.x, specialClient.transform.localScale.y, 1f);
                }
                MoveComplete();
            }
            else
            { 
            MoveToPoint();
            }
        }

        void MoveToPoint()
        {
            if (pointId == 0 || pointId == 2)
            {
                // 往右做
                specialClient.transform.localScale = new Vector3(-specialClient.transform.localScale.x, specialClient.transform.localScale.y, 1f);
            }
            float time = Mathf.Abs(transform.localPosition.x - mMainPanel.clientsGeneratePoint[pointId].localPosition.x);
            transform.DOLocalMoveX(mMainPanel.clientsGeneratePoint[pointId].localPosition.x, time / moveSpeed).SetEase(Ease.Linear).OnComplete(MoveComplete);
            if (specialClient != null)
            {
                specialClient.playAnimation("animation_walk");
            }
        }
        void MoveComplete()
        {
            transform.SetParent(mMainPanel.clientsRoots, false);
            transform.DOScale(Vector3.one, 0.2f);
            transform.DOLocalMoveY(transform.localPosition.y - 10, 0.2f);
            if (specialClient.GraphicTarget != null)
            {
                specialClient.playAnimationWaitOrStand();
            }
            aniClientBg.gameObject.SetActive(true);
            FModBridge.ClientNeedOpen();
            aniClientBg.Play("Ani_duihua_open");
            StartCoroutine(StartWork(aniClientBg.GetClip("Ani_duihua_open").length));
        }
        IEnumerator StartWork(float time)
        {
            if (time > 0)
                yield return new WaitForSeconds(time);
            mActiveChangeNum = 0;
            mIsActive = true;
        }
        #endregion

        #region 食物

        private FoodItem AddCurNeedIDs(string foodID)
        {
            mCurIndex++;
            FoodItem item = new FoodItem(mCurIndex, foodID);
            mCurNeedIDs.Add(item);
            return item;
        }

        private KitchensClientFoodItemNew GetReuseItem()
        {
            KitchensClientFoodItemNew item = null;
            for (int i = 0; i < mWaitFoodList.Count; i++)
            {
                if (mWaitFoodList[i].CanReUse)
                {
                    item = mWaitFoodList[i];
                    item.CanReUse = false;
                    mWaitFoodList.RemoveAt(i);
                    break;
                }
            }
            return item;
        }

        private void CreateFoodItem(FoodItem item)
        {
            KitchensClientFoodItemNew obj = GetReuseItem();
            if (obj == null)
            {
                obj = Instantiate(foodItem);
                obj.transform.SetParent(foodRoots.transform, false);
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
            }
            obj.Reset();
            obj.id = item.foodid;

            string[] materials = Class_food.Data[obj.id].Material.Split(';');
            for (int i = 0; i < materials.Length; i++)
            {
                int lv = mMainPanel.GetToolTypeLv(Class_material.Data[materials[i]].ToolsType);
                Class_material dataMaterial = TSingleBehaviour<GameDataManager>.Instance.getMaterialData(
                    Class_material.Data[materials[i]].MaterialTypeLv, lv);
                if (dataMaterial != null)
                {

                    obj.SetSprite(dataMaterial.CustomerOrder, obj.id);
                    obj.price += dataMaterial.Price;
                }
            }
            obj.SetNum(1);

            obj.name = item.index.ToString();
            obj.gameObject.SetActive(true);
            obj.transform.SetSiblingIndex(item.index);
            mFoodDic.Add(item.index, obj);
        }

        /// <summary>
        /// 获取下一个需求食物
        /// </summary>
        private string GetNextNeed
        {
            get
            {
                string currID =  string.Empty;
                if (mWaitNeedIDs.Count > 0)
                {
                    currID = mWaitNeedIDs[0];
                    mWaitNeedIDs.RemoveAt(0);
                }
                else 
                {
                    currID = GetRandomNeed;
                }
                return currID;
            }
        }

        /// <summary>
        /// 获取随机需求食物
        /// </summary>
        private string GetRandomNeed
        {
            get
            {
                int len = mNeedIDSource.Length;
                int rndIndex = UnityEngine.Random.Range(0, len);
                string[] sourceArr = Class_guestrequirement.Data[mNeedIDSource[rndIndex]].Requirement.Split(';');
                len = sourceArr.Length;
                rndIndex = UnityEngine.Random.Range(0, len);
                string[] foodArr = sourceArr[rndIndex].Split('|');
                len = foodArr.Length;
                rndIndex = UnityEngine.Random.Range(0, len);
                return foodArr[rndIndex];
            }
        }

        [IDTag(0)]
        public bool judgeFoodNeed(string foodId)
        {
            bool needFood = false;
            if (mIsActive)
            {
                int len = mCurNeedIDs.Count;
                for (int i = 0; i < len; i++)
                {
                    if (mCurNeedIDs[i].foodid == foodId)
                    {
                        needFood = true;
                        break;
                    }
                }
            }
            return needFood;
        }

        [IDTag(1)]
        public bool judgeFoodNeed()
        {

            bool needFood = false;
            if (mIsActive && mCurNeedIDs.Count > 0)
            {
                needFood = true;
            }
            return needFood;
        }

        public int ClientIndex
        {
            get { return currentClient; }
        }

        

        [IDTag(0)]
        public void GetNeedIds(string id, int price)
        {
            if (mIsActive)
            {
                List<List<int>> completeQueue = new List<List<int>>();
                int start = CheckFirstExsitIndex(id);
                if (start >= 0)
                {
                    // 总计完成序列记录
                    List<int> completeRecord = new List<int>();
                    while (start < mCurNeedIDs.Count)
                    {
                        if (mCurNeedIDs[start].foodid != id)
                            break;
                        completeRecord.Add(mCurNeedIDs[start].index);
                        mCurNeedIDs.RemoveAt(start);
                    }
                    start--;
                    // 前面的记录
                    while (start >= 0)
                    {
                        if (mCurNeedIDs[start].foodid != id)
                            break;
                        completeRecord.Add(mCurNeedIDs[start].index);
                        mCurNeedIDs.RemoveAt(start);
                        start--;
                    }
                    completeQueue.Add(completeRecord);

                    while (start >= 0)
                    {
                        List<int> indexs = GetSameIndex(start);
                        int len = indexs.Count;
                        if (len > 1)
                        {
                            int index = -1;
                            List<FoodItem> newQueue = new List<FoodItem>(len);
                            List<int> item = new List<int>();// record complete queue
                            for (int i = 0; i < len; i++)
                            {
                                if (i == 0)
                                {
                                    index = indexs[i];
                                }
                                else if (indexs[i] < index)
                                {
                                    index = indexs[i];
                                }

                                newQueue.Add(mCurNeedIDs[indexs[i]]);
                                item.Add(mCurNeedIDs[indexs[i]].index);
                            }
                            for (int i = 0; i < len; i++)
                            {
                                mCurNeedIDs.Remove(newQueue[i]);
                            }
                            newQueue.Clear();
                            completeQueue.Add(item);
                            start = index - 1;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                CompleteFood(completeQueue);
            }
        }

        [IDTag(1)]
        public void GetNeedIds()
        {
            Debug.LogError("特殊模式顾客未实现该方法");
        }


        private List<int> GetSameIndex(int index)
        {
            List<int> sameIndex = new List<int>();
            int len = mCurNeedIDs.Count;
            string id = string.Empty;
            if (index >= 0 && index < len)
            {
                id = mCurNeedIDs[index].foodid;
                
                for (int i = index; i < len;i++)
                {
                    if (mCurNeedIDs[i].foodid != id)
                        break;
                    sameIndex.Add(i);
                }
                if (sameIndex.Count <= 1)
                    sameIndex.Clear();
                else
                {
                    for (int i = index - 1; i >=0; i--)
                    {
                        if (mCurNeedIDs[i].foodid != id)
                            break;
                        sameIndex.Add(i);
                    }
                }

            }
            return sameIndex;
        }

        private int CheckFirstExsitIndex(string id)
        {
            int exsitIndex = -1;
            int len = mCurNeedIDs.Count;
            for(int i = 0; i < len;i++)
            {
                if(mCurNeedIDs[i].foodid == id)
                {
                    exsitIndex = i;
                    break;
                }
            }
            return exsitIndex;
        }
#endregion

        private void CompleteFood(List<List<int>> completeQueue)
        {
            if (completeQueue.Count > 0)
            {
                ControllerActive(1);
                StartCoroutine(CompleteFoodQueues(completeQueue));
            }
            else
            {
                Debug.Log("没有可以消除的食物队列！！");
            }
        }

        private WaitForSeconds mEffectTime = new WaitForSeconds(1f);
        IEnumerator CompleteFoodQueues(List<List<int>> completeQueue)
        {

            while (completeQueue.Count > 0)
            {
                List<int> currentQueue = completeQueue[0];
                completeQueue.RemoveAt(0);
                bool multiple = false;
                int currpoint = 0;
                int count = currentQueue.Count;
                if (count > 0)
                {
                    mMainPanel.SetCompleteCount(count);
                    if (count > 1)
                    {
                        multiple = true;
                    }
                }
                for (int i = 0; i < count; i++)
                {
                    currpoint += mFoodDic[currentQueue[i]].price;
                    mFoodDic[currentQueue[i]].AddOne(multiple);
                    mWaitFoodList.Add(mFoodDic[currentQueue[i]]);
                    mFoodDic.Remove(currentQueue[i]);
                }
                currpoint = mMainPanel.GetGainFood(currpoint);
                mMainPanel.SetGainCount(currpoint, 0);
                PlayCompleteAnimation();
                yield return mEffectTime;
            }
            ControllerActive(-1);
        }

        private void ControllerActive(int changenum)
        {
            mActiveChangeNum += changenum;
            if (mActiveChangeNum <= 0)
            {
                mActiveChangeNum = 0;
                mIsActive = false;
                int remainder = mNeedsMinNum - mFoodDic.Count;
                while (remainder > 0)
                { 
                    remainder--;
                    FoodItem needID = AddCurNeedIDs(GetNextNeed);
                    CreateFoodItem(needID);
                }
                mIsActive = true;
            }
        }

        private void PlayCompleteAnimation()
        {
            TSingleBehaviour<FmodManager>.Instance.PlayAudio("ui_genral_complete");
            if (specialClient.GraphicTarget != null)
            {
                specialClient.playAnimationHappy(specialClient.GraphicTarget.AnimationState.ToString());
            }
        }
        /// <summary>
        /// 使用糖果
        /// </summary>
        public void useCandyProps()
        {
            Debug.LogError("Can not use prop in this mode!!");
        }

        /// <summary>
        /// 清屏炸弹
        /// </summary>
        public void useClearScreenProp()
        {
            Debug.LogError("Can not use prop in this mode!!");
        }

        /// <summary>
        /// 定身道具
        /// </summary>
        public void useFrozenProp(float waitTime)
        {
            Debug.LogError("Can not use prop in this mode!!");
        }

        public void MoveAndDestroySelfObj()
        {
        }

        public void EspeciallyAllFood()
        {
        }

        public float moveSpeed
        {
            get
            {
                var speed = mMainPanel.GuestMoveSpeed;
                if (speed <= 0)
                {
                    speed = mGuest.Movespeed;
                }
                return speed;
            }
        }
        public bool HaveClearAllNeeds
        {
            get { return false; }
        }

        public float ClientProgressValue
        {
            get
            {
                return 0;
            }
        }

        public bool HaveNeedFoods
        {
            get { return true; }
        }

        public bool IsCandying
        {
            get { return false; }
        }

        public bool isIn
        {
            get { return true; }
        }

        public void moveOut()
        {
        }

        public bool IsImpatient
        {
            get { return false; }
        }

        public int CurSkillType
        {
            get
            {
                return 0;
            }
        }
        public void AddBuf<T>(object[] parValues) where T : UnityEngine.Component {
        }
        public float ChangeRemainingTime(int _add,int fxType = 0)
        {
            return 0;
        }

        public void PlayFaceEffect(KitchensPanelClient.EnumFaceType effectname)
        {
        }

        public void EspeciallyCompleteFood()
        {
        }

        public void UpdateDownSpeed()
        {
        }

        public void ChangeClientFood2Anything()
        {
        }

#endregion
    }
}
