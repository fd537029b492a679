/*
 * Drives the Spine animations of a kitchen customer: a main "charter" skeleton, an optional
 * "follow" skeleton that mirrors the same clip, and face effects on the bound IClient. InitData
 * binds the client before anything is played. Each play method first clears tracks and Complete
 * handlers through stopAllAni, then sets a new clip. One-shot clips subscribe a Complete handler
 * that chains to the next state. Two flags gate the play methods: isWantLeave, set by anger, and
 * mHaveClearFoods, set once served, which allows only the walk clip through playAnimation.
 */
using KitchensPanelClient = Assets.Scripts.KitchensPanelClient;
using Assets.Scripts.kitchensPanelNew.Interface;
using System;
using UDCore.UD.Single;
using UnityEngine;
using Spine.Unity;
using Assets.Scripts.FrameWork.Managers.Pool;
using Spine;

public class KitchensClientSpecialNew : MonoBehaviour
{
	private IClient itemNew;
	private SkeletonGraphic graphic;

    private SkeletonGraphic followGraphic;

    private string animationName;
	private Action actionSkill;

	private bool mHaveClearFoods;
	public bool HaveClearFoods { get { return mHaveClearFoods; } }

	public SkeletonGraphic GraphicTarget
	{
		get
		{
			return graphic;
		}
	}

    public SkeletonGraphic GraphicFollow
    {
        get
        {
            return followGraphic;
        }
    }

	private bool isWantLeave;

	// Use this for initialization
	void Awake()
	{
		// Both flags start cleared, so a newly awoken customer accepts any animation.
		isWantLeave = false;
		mHaveClearFoods = false;
		// Both child skeletons are looked up by name. Either may be absent, in which case the
		// matching field stays null.
		var graphicTr = this.transform.Find("charter");
		if (graphicTr != null)
		{
			graphic = graphicTr.gameObject.GetComponent<SkeletonGraphic>();
		}

        var followTr = this.transform.Find("follow");
        if(followTr != null)
        {
            followGraphic = followTr.gameObject.GetComponent<SkeletonGraphic>();
        }

		if (graphic != null && graphic.material != null)
		{
			// The pooled material found by the current material's name replaces the material on
			// both skeletons. If the pool returns null, the original material is kept.
			Material mat = TSingle<PoolSpinMaterial>.Instance.GetMaterial( graphic.material.name);
			if(mat != null)
			{
				graphic.material = mat;

                if(followGraphic != null)
                {
                    followGraphic.material = mat;
                }
			}
		}
	}

	public void InitData(IClient item)
	{
		// Resets both flags, the stored clip name and any pending skill callback, so a reused
		// component starts fresh. graphic is dereferenced here, so the "charter" child must exist.
		isWantLeave = false;
		mHaveClearFoods = false;
		animationName = string.Empty;
		actionSkill = null;
		itemNew = item;
		graphic.unscaledTime = true;
		itemNew.PlayFaceEffect(KitchensPanelClient.EnumFaceType.None);
	}

	public void playAnimation(string aniName)
	{
		// Once served, only "animation_walk" may still play. After anger, nothing may.
		if (mHaveClearFoods && !aniName.Equals("animation_walk"))
		{
			return;
		}
		if (isWantLeave)
		{
			return;
		}
		stopAllAni();
		if (this.graphic != null)
		{
            if(followGraphic != null)
            {
                followGraphic.AnimationState.SetAnimation(0, aniName, true);
            }

            graphic.AnimationState.SetAnimation(0, aniName, true);
		}
	}

	public void playAnimationWaitOrStand()
	{
		if (mHaveClearFoods)
		{
			return;
		}
		if (isWantLeave)
		{
			return;
		}
		stopAllAni();
		animationName = string.Empty;
		if (this.graphic != null)
		{
            if(followGraphic != null)
            {
                followGraphic.AnimationState.SetAnimation(0, "animation_stand", true);
            }

            graphic.AnimationState.SetAnimation(0, "animation_stand", true);
		}
	}

	public void playAnimationHappy(string str)
	{
		if (mHaveClearFoods)
		{
			return;
		}
		if (isWantLeave)
		{
			return;
		}

		// If the state's string form already equals the happy clip name, the call returns without
		// restarting it.
		if(graphic.AnimationState.ToString().Equals("animation_happy"))
		{
			return;
		}

		// The caller's string is kept so that CheckPlayImpatient can decide, once the happy clip
		// ends, whether to resume the impatient sequence.
		animationName = str;
		stopAllAni();
		if (this.graphic != null)
		{
            if(followGraphic != null)
            {
                followGraphic.AnimationState.SetAnimation(0, "animation_happy", false);
            }

            graphic.AnimationState.SetAnimation(0, "animation_happy", false);
			// Happy plays once. Its Complete handler clears the face effect and then either
			// resumes impatience or returns to standing.
			graphic.AnimationState.Complete += AnimationHappy_Complete;
		}
		else
		{
			if (CheckPlayImpatient)
			{
				PlayImpatient_1();
			}
			else
			{
				playAnimationWaitOrStand();
			}
		}
	}

	private void AnimationHappy_Complete(TrackEntry trackEntry)
	{
		stopAllAni();
		graphic.AnimationState.Complete -= AnimationHappy_Complete;
		itemNew.PlayFaceEffect(KitchensPanelClient.EnumFaceType.None);

		if (CheckPlayImpatient)
		{
			PlayImpatient_1();
		}
		else
		{
			playAnimationWaitOrStand();
		}
	}

	public void PlayImpatient_1()
	{
		if (mHaveClearFoods)
		{
			return;
		}
		if (isWantLeave)
		{
			return;
		}
		stopAllAni();
		if (this.graphic != null)
		{
            if(followGraphic != null)
            {
                followGraphic.AnimationState.SetAnimation(0, "animation_impatient1", false);
            }

            graphic.AnimationState.SetAnimation(0, "animation_impatient1", false);
			itemNew.PlayFaceEffect(KitchensPanelClient.EnumFaceType.Impatient);
			graphic.AnimationState.Complete += Impatient_1_Complete;
		}
	}

	private void Impatient_1_Complete(TrackEntry trackEntry)
	{
		stopAllAni();
		graphic.AnimationState.Complete -= Impatient_1_Complete;
		// When impatient1 finishes, impatient2 loops only while the client still reports
		// impatience. Otherwise the customer falls back to standing.
		if (itemNew.IsImpatient)
		{
			graphic.AnimationState.SetAnimation(0, "animation_impatient2", true);
            if(followGraphic != null)
            {
                followGraphic.AnimationState.SetAnimation(0, "animation_impatient2", true);
            }
		}
		else
		{
			playAnimationWaitOrStand();
		}
	}

	/// <summary> 角色生气 </summary>
	public void playerAngerToLiveOut()
	{
		if(mHaveClearFoods)
		{
			Debug.Log("直接返回：" + itemNew.ClientIndex);
			return;
		}
		// Only InitData clears isWantLeave, so once angry the customer ignores every later play
		// call.
		isWantLeave = true;
		stopAllAni();
		if (this.graphic != null)
		{
            if(followGraphic != null)
            {
                followGraphic.AnimationState.SetAnimation(0, "animation_anger1", false);
            }

            graphic.AnimationState.SetAnimation(0, "animation_anger1", false);

			itemNew.PlayFaceEffect(KitchensPanelClient.EnumFaceType.Anger);

            graphic.AnimationState.Complete += Anger_1_Complete;
		}
		else
		{
			// Without a skeleton, the client leaves at once.
			itemNew.moveOut();
		}
	}

	private void Anger_1_Complete(TrackEntry trackEntry)
	{
        stopAllAni();
		graphic.AnimationState.Complete -= Anger_1_Complete;

		graphic.AnimationState.SetAnimation(0, "animation_anger2", true);
		itemNew.PlayFaceEffect(KitchensPanelClient.EnumFaceType.Anger);

        if(followGraphic != null)
        {
            followGraphic.AnimationState.SetAnimation(0, "animation_anger2", true);
        }

        // moveOut is called as soon as anger1 ends, while anger2 keeps looping during the exit.
        itemNew.moveOut();
	}

	/// <summary> 停止所有动画 </summary>
	private void stopAllAni()
	{
		if (this.graphic != null)
		{
			// Clearing the tracks stops the current clips. Removing every Complete handler keeps a
			// stale handler from an interrupted one-shot from firing later. Removing a handler
			// that is not subscribed has no effect.
			graphic.AnimationState.ClearTracks();
			graphic.AnimationState.Complete -= Anger_1_Complete;
			graphic.AnimationState.Complete -= skillAniComp;
			graphic.AnimationState.Complete -= Impatient_1_Complete;
			graphic.AnimationState.Complete -= AnimationHappy_Complete;
		}

        if(followGraphic != null)
        {
            followGraphic.AnimationState.ClearTracks();
        }

        if (itemNew != null)
		{
			itemNew.PlayFaceEffect(KitchensPanelClient.EnumFaceType.None);
		}
	}

	/// <summary> 播放完毕开心等待离开 </summary>
	public void PlayCompleteHappy(float time = 1.0f)
	{
		if (isWantLeave)
		{
			return;
		}
		// Setting the flag at once blocks every animation except walk while the delayed call,
		// which defaults to one second, is pending. Invoke finds the method by its name string.
		mHaveClearFoods = true;
		if (this.graphic != null)
		{
			Invoke("getAllFood", time);
		}
		else
		{
			itemNew.MoveAndDestroySelfObj();
		}
	}

	/// <summary> 播放完毕开心等待离开 </summary>
	public void PlayCompleteEspeciallyHappy(float time = 1.0f)
	{
		if (isWantLeave)
		{
			return;
		}
		mHaveClearFoods = true;
		if (this.graphic != null)
		{
			// Same flow as PlayCompleteHappy, but the delayed call goes to getEspeciallyAllFood.
			Invoke("getEspeciallyAllFood", time);
		}
		else
		{
			itemNew.MoveAndDestroySelfObj();
		}
	}

	/// <summary> 完成食物 </summary>
	private void getEspeciallyAllFood()
	{
        if(followGraphic != null)
        {
            // The follow skeleton is hidden before the client runs its especially-complete
            // handling.
            followGraphic.gameObject.SetActive(false);
        }

        itemNew.EspeciallyCompleteFood();
	}

	private void getAllFood()
	{
		itemNew.PlayFaceEffect(KitchensPanelClient.EnumFaceType.None);
        itemNew.MoveAndDestroySelfObj();
	}

	public void PlaySkillAni()
	{
		if (mHaveClearFoods)
		{
			return;
		}
		if (isWantLeave)
		{
			return;
		}
		if (this.graphic != null)
		{
			// The state's string form is kept so that, when the skill ends, CheckPlayImpatient can
			// tell whether impatience was showing.
			animationName = graphic.AnimationState.ToString();
		}
		stopAllAni();
		// This overload loops the skill clip with no Complete handler and no callback, so it runs
		// until another play call replaces it.
		actionSkill = null;
		if (this.graphic != null)
		{
            if(followGraphic != null)
            {
                followGraphic.AnimationState.SetAnimation(0, "animation_skill", true);
			}

            graphic.AnimationState.SetAnimation(0, "animation_skill", true);

        }
	}

	public void PlaySkillAni(Action actionskill)
	{
		if (mHaveClearFoods)
		{
			return;
		}
		if (isWantLeave)
		{
			return;
		}
		if(graphic != null)
		{
			animationName = graphic.AnimationState.ToString();
		}

		stopAllAni();
		actionSkill = actionskill;
		if (this.graphic != null)
		{
            if(followGraphic != null)
            {
                followGraphic.AnimationState.SetAnimation(0, "animation_skill", false);
			}

            graphic.AnimationState.SetAnimation(0, "animation_skill", false);

			// The skill plays once. Its handler unsubscribes and then runs SkillAniCompAction.
			graphic.AnimationState.Complete += skillAniComp;
		}
		else
		{
			SkillAniCompAction();
		}
	}

	private void skillAniComp(TrackEntry trackEntry)
	{
		graphic.AnimationState.Complete -= skillAniComp;
		SkillAniCompAction();
	}

	private void SkillAniCompAction()
	{
		// The callback runs at most once and is then cleared.
		if (this.actionSkill != null)
		{
            actionSkill();
			actionSkill = null;
		}

        if (CheckPlayImpatient)
        {
            PlayImpatient_1();
        }
        else
        {
            playAnimationWaitOrStand();
        }
	}

	/// <summary> 检测不耐烦动画是否应该播放 </summary>
	private bool CheckPlayImpatient
	{
		get
		{
			// Returns true only when the stored name contains "animation_impatient" and the client
			// is still impatient. For example, "animation_impatient2" with IsImpatient true gives
			// true. An empty name, as set by InitData and the stand clip, gives false.
			bool isPlay = false;
			if (!string.IsNullOrEmpty(animationName))
			{
				if (animationName.Contains("animation_impatient")
					&& itemNew.IsImpatient)
				{
					isPlay = true;
				}
			}
			return isPlay;
		}
	}
}
