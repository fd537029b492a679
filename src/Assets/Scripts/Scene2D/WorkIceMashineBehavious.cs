/*
 * Player behaviour for the ice machine worker. It walks the player along the path root's
 * AmyBirthPath. On arrival it starts a loop that every three seconds plays a random animation. A
 * work animation is picked while any players are queued in LineUpPlayers, and a wait animation
 * otherwise.
 */
using UnityEngine;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;
namespace Assets.Scripts.Scene2D
{
    /// <summary>
    /// 工作
    /// </summary>
    public class WorkIceMashineBehavious : BaseBehavious
    {
        private string[] animationsWork = new string[4]
        {
            NPCAnimaState.hello, NPCAnimaState.talk1, NPCAnimaState.talk2, NPCAnimaState.think
        };
        private string[] animationsWait = new string[3]
        {
            NPCAnimaState.lookaround,NPCAnimaState.think,NPCAnimaState.idle
        };
        private void Start()
        {

        }
        public override void Behavious(PlayerBase pb)
        {
            base.Behavious(pb);
            // OnMoveEnd runs when the player reaches the end of the path.
            playerBase.player2D.DoPath(SceneRoot.instance.pathRoot.AmyBirthPath, OnMoveEnd, true, false);
        }

        private void OnMoveEnd()
        {
            // Runs DoSomeSthing immediately and then every 3 seconds until the component is
            // destroyed or cancelled; the method is found by its string name, so renaming it
            // breaks this without error.
            InvokeRepeating("DoSomeSthing", 0, 3);
        }
        private void DoSomeSthing()
        {
            if (SceneRoot.instance.pathRoot.LineUpPlayers.Count > 0)
            {              
                // The integer Random.Range excludes its maximum, so this gives 0 to 3; think
                // appears in both lists.
                int index = UnityEngine.Random.Range(0, animationsWork.Length);
                playerBase.playerModleCtr.DoAnimation(animationsWork[index]);
            }
            else
            {
                int index = UnityEngine.Random.Range(0, animationsWait.Length);
                playerBase.playerModleCtr.DoAnimation(animationsWait[index]);
            }
               
            
        }

        protected override void BehaviousEnd(EnumBehaviour eb)
        {
            base.BehaviousEnd(eb);
        }

        private void Update()
        {

        }
    }
}
