/*
 * Defines two slot types built on KitchensMilkShakeItemBase. KitchensMilkShakeItem stacks one icon
 * per added material into imgList, adds each material's price and takes the tool type and shake id
 * passed in. When it finishes it shows the Spine graphic that matches mMakeCount, and after the
 * shake flies off it hides everything and starts filling from the first icon again.
 * KitchensMilkShakeItemAnimation picks a make animation by food grade and plays it in place of the
 * graphics.
 */
using Assets.Scripts.Event;
using Assets.Scripts.kitchensPanelNew.Milk;
using Spine.Unity;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.kitchensPanelNew.Milk
{
    public class KitchensMilkShakeItem : KitchensMilkShakeItemBase
    {
        public List<SkeletonGraphic> GraphicList = new List<SkeletonGraphic>();
        public List<RawImage> imgList = new List<RawImage>();
        private int indexPos;

        protected override void PlayMakeAnimation()
        {
            // mMakeCount picks the graphic. For example, a count of 2 with three graphics shows
            // GraphicList[1]. A count above the list size shows none.
            if(GraphicList.Count >= mMakeCount)
                GraphicList[mMakeCount - 1].gameObject.SetActive(true);
            if (FullFxObj != null)
            {
                FullFxObj.SetActive(true);
            }

            gameObject.SetActive(true);
        }

        protected override void GiveFlyComplete()
        {
            base.GiveFlyComplete();
            if (imgMilkShake != null)
            {
                imgMilkShake.gameObject.SetActive(false);
            }
            if (mMakeCount > 0 && GraphicList.Count >= mMakeCount)
            {
                GraphicList[mMakeCount - 1].gameObject.SetActive(false);
            }
            if (FullFxObj != null)
            {
                FullFxObj.SetActive(false);
            }

            for (int i = 0; i < imgList.Count; i++)
            {
                imgList[i].gameObject.SetActive(false);
            }

            // Resetting indexPos means the next shake's icons fill from imgList[0] again.
            indexPos = 0;
        }

        public override void AddMaterial(string _makeId, string toolsId, string foodId)
        {
            if (MakeAnimation_click != null)
            {
                // Always plays the second entry of MaterialAniNames.
                MakeAnimation_click.Play(MaterialAniNames[1]);
            }

            Class_material material = Class_material.Data[_makeId];
            // indexPos grows by one on every call and is only reset in GiveFlyComplete, so imgList
            // needs one image per material a shake can take.
            if (imgList[indexPos] != null)
            {
                imgList[indexPos].texture = panel.LoadTextureIcon(material.ResourceName);
                mFoodPrice += material.Price;
                imgList[indexPos].gameObject.SetActive(true);
                imgList[indexPos].SetNativeSize();
            }
            indexPos += 1;
            // The slot now matches only materials whose FrontType includes this value.
            NowToolsTypeId = toolsId;
            mMilkShakeId = foodId;
        }
    }

    public class KitchensMilkShakeItemAnimation : KitchensMilkShakeItemBase
    {
        public Animation MakeAnimation;
        private string mCurMakeAnimationName;
        public List<string> MakeAnimationNames = new List<string>();

        public override void InitData(int foodgrade, int grade, int makecount)
        {
            base.InitData(foodgrade, grade, makecount);

            int nAniNameCount = MakeAnimationNames.Count;
            if (nAniNameCount > 0)
            {
                // For example, food grade 3 with five names uses MakeAnimationNames[2]. With two
                // names it falls back to the last one.
                if (nAniNameCount >= foodgrade)
                {
                    mCurMakeAnimationName = MakeAnimationNames[foodgrade - 1];
                }
                else
                {
                    mCurMakeAnimationName = MakeAnimationNames[nAniNameCount - 1];
                }
            }
        }

        protected override void PlayMakeAnimation()
        {
            if (FullFxObj != null)
            {
                FullFxObj.SetActive(true);
            }

            gameObject.SetActive(true);

            if (!string.IsNullOrEmpty(mCurMakeAnimationName) && MakeAnimation != null)
            {
                MakeAnimation.gameObject.SetActive(true);
                MakeAnimation.Play(mCurMakeAnimationName);
                // Jumps to the clip's end in the same way the ingredient button does, so the
                // finished pose shows at once.
                MakeAnimation[mCurMakeAnimationName].normalizedTime =
                    MakeAnimation[mCurMakeAnimationName].clip.length;
            }
        }

        protected override void GiveFlyComplete()
        {
            base.GiveFlyComplete();

            // Unlike the icon-based variant, this one hides the whole slot after delivery.
            gameObject.SetActive(false);

            if (FullFxObj != null)
            {
                FullFxObj.SetActive(false);
            }
        }
    }
}
