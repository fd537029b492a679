/*
 * On entering the state, clears the animator bool named by startClose and sets the integer
 * parameter "state" to 0.
 */
using UnityEngine;

public class Ani_s00_halloween_tree : StateMachineBehaviour
{
    public string startClose;//打开动画关闭
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        //初始化
        animator.SetBool(startClose, false);
        animator.SetInteger("state", 0);
    }
}
