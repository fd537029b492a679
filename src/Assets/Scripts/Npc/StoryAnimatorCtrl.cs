/*
 * Cross-fades one Animator from StoyPlayerList, chosen by index, into the named state;
 * PlayAnimation returns false for an out-of-range index or an empty slot.
 */
using UnityEngine;

namespace Assets.Scripts.Npc
{
    public class StoryAnimatorCtrl : MonoBehaviour
    {
        public Animator[] StoyPlayerList;
        public Transform CameraFollowTarget;

        public bool PlayAnimation(int index, string animationName)
        {
            bool result = false;
            int max = StoyPlayerList.Length;
            if (index >= 0 && index < max)
            {
                Animator anim = StoyPlayerList[index];
                if (anim != null)
                {
                    anim.CrossFade(animationName, 0.1f);
                    result = true;
                }
            }
            return result;
        }
    }
}
