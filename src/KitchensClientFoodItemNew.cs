using System.Collections;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI.Enum;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One slot of a customer's order: the food it wants (id, "-1000" for any food), how many are still
/// wanted and what they pay (price, the sum of the materials' prices). AddOne serves one; when none
/// is left the slot is got (isGet). A normal customer keeps a got slot showing its tick; the clear
/// mode customer hides it and takes it back for a new order once CanReUse is set.
/// </summary>
public class KitchensClientFoodItemNew : MonoBehaviour
{
    [HideInInspector]
    public string id;
    [HideInInspector]
    public int price;
    [HideInInspector]
    public bool isGet;

    /// <summary>
    /// Icon and count, shown while the slot still wants food.
    /// </summary>
    public GameObject objNeeds;
    public Image imgFood;
    public Text texNum;
    /// <summary>
    /// Tick shown once the slot is got.
    /// </summary>
    public GameObject objGet;
    /// <summary>
    /// Shown while the slot waits for the ones before it (sequence order).
    /// </summary>
    public GameObject objLock;
    /// <summary>
    /// Shown in place of the icon while the order is hidden.
    /// </summary>
    public GameObject objIgnore;
    public GameObject objSmokeFx;
    public GameObject objCompleteFx;
    /// <summary>
    /// Played when several equal foods are cleared together.
    /// </summary>
    public GameObject objMultipleFx;
    /// <summary>
    /// Seconds a hidden slot stays on screen after it is got.
    /// </summary>
    public float hideDelay = 0.5f;

    private int mNeedNum;
    private bool mIsLock;
    private bool mIsIgnore;
    private string mFoodId;
    private bool mCanReUse;

    public bool CanReUse
    {
        get { return mCanReUse; }
        set { mCanReUse = value; }
    }

    /// <summary>
    /// Foods still wanted.
    /// </summary>
    public int NeedNum
    {
        get { return mNeedNum; }
    }

    public bool IsLock
    {
        get { return mIsLock; }
    }

    /// <summary>
    /// Shows the sprite named spriteName (a Class_material.CustomerOrder, or "everyting_s" for any
    /// food) for the food foodId.
    /// </summary>
    public void SetSprite(string spriteName, string foodId)
    {
        mFoodId = foodId;
        if (imgFood == null || string.IsNullOrEmpty(spriteName))
        {
            return;
        }
        Object asset = TSingleBehaviour<PoolManager>.Instance.Spawn(spriteName, EnumLoadGroup.KitchensTotalView, null, false);
        if (asset as Sprite)
        {
            imgFood.sprite = (Sprite)asset;
        }
        else if (asset as Texture2D)
        {
            Texture2D tex = asset as Texture2D;
            imgFood.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.zero);
        }
    }

    public void SetNum(int num)
    {
        mNeedNum = num;
        isGet = mNeedNum <= 0;
        RefreshView();
    }

    /// <summary>
    /// Serves one of the slot's foods; the last one gets the slot. hide takes a got slot off the
    /// screen after hideDelay and lets it be reused.
    /// </summary>
    public void AddOne(bool multiple, bool hide = true)
    {
        if (isGet)
        {
            return;
        }
        mNeedNum--;
        if (mNeedNum <= 0)
        {
            mNeedNum = 0;
            isGet = true;
            PlayFx(multiple && objMultipleFx != null ? objMultipleFx : objCompleteFx);
            if (hide)
            {
                StopAllCoroutines();
                if (gameObject.activeInHierarchy)
                {
                    StartCoroutine(HideGot());
                }
                else
                {
                    gameObject.SetActive(false);
                    mCanReUse = true;
                }
            }
        }
        RefreshView();
    }

    private IEnumerator HideGot()
    {
        yield return new WaitForSeconds(hideDelay);
        gameObject.SetActive(false);
        mCanReUse = true;
    }

    public void SetLock(bool isLock)
    {
        mIsLock = isLock;
        RefreshView();
    }

    /// <summary>
    /// Hides (true) or shows again the food the slot wants.
    /// </summary>
    public void SetIgnore(bool isIgnore)
    {
        mIsIgnore = isIgnore;
        RefreshView();
    }

    public void PlaySmokeFx()
    {
        PlayFx(objSmokeFx);
    }

    /// <summary>
    /// Back to an empty slot, for reuse.
    /// </summary>
    public void Reset()
    {
        StopAllCoroutines();
        id = null;
        mFoodId = null;
        price = 0;
        mNeedNum = 0;
        isGet = false;
        mIsLock = false;
        mIsIgnore = false;
        mCanReUse = false;
        if (objCompleteFx != null)
        {
            objCompleteFx.SetActive(false);
        }
        if (objMultipleFx != null)
        {
            objMultipleFx.SetActive(false);
        }
        RefreshView();
    }

    private void PlayFx(GameObject fx)
    {
        // Turning an effect off and on restarts it.
        if (fx != null)
        {
            fx.SetActive(false);
            fx.SetActive(true);
        }
    }

    private void RefreshView()
    {
        if (objNeeds != null)
        {
            objNeeds.SetActive(!isGet);
        }
        if (objGet != null)
        {
            objGet.SetActive(isGet);
        }
        if (objLock != null)
        {
            objLock.SetActive(mIsLock && !isGet);
        }
        if (imgFood != null)
        {
            imgFood.enabled = !mIsIgnore;
        }
        if (objIgnore != null)
        {
            objIgnore.SetActive(mIsIgnore && !isGet);
        }
        if (texNum != null)
        {
            texNum.text = mNeedNum > 1 ? "x" + mNeedNum.ToString() : string.Empty;
        }
    }
}
