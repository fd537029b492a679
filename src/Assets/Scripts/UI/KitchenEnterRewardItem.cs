/*
 * Fills one reward line of the kitchen enter panel. The icon comes from the stage-type table for
 * type, and the text is that type's language string formatted with the numbers wrapped in colour
 * tags.
 */
using Assets.Scripts.FrameWork.Managers;
using UnityEngine;
using UnityEngine.UI;
using UDCore.UD.Unity;
namespace Assets.Scripts.UI {

    public class KitchenEnterRewardItem : MonoBehaviour {
        public Text tipText;
        public Image iconImage;
        // Use this for initialization
        void Start () {
		
	    }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="type">要显示的奖励类型</param>
        /// <param name="num">获得类型奖励的数量</param>
        /// <param name="mProgram">需要修改任务进度的任务编号</param>
        public void InitData(int type,int num,int mProgram = 0)
        {
            iconImage.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(Class_stagetype.Data[type].Icon, PanelViewName.KitchensEnterPanel, typeof(Sprite)) as Sprite;
            if(type == 5)
            {
                // Type 5's string takes two arguments, mProgram then num, e.g. mProgram 2 and num
                // 10 fill both placeholders in that order. Other types take num alone.
                tipText.text = string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(Class_stagetype.Data[type].language), "<color=#ffe958>" + mProgram.ToString() + "</color>", "<color=#ffe958>" + num.ToString() + "</color>");
            }
            else
            {
                tipText.text = string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(Class_stagetype.Data[type].language), "<color=#ffe958>" + num.ToString() + "</color>");
            }
        }

        // Update is called once per frame
        void Update () {
		
	    }
    }
}
