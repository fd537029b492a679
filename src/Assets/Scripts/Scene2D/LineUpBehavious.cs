/*
 * Places a customer in the line-up queue and moves it along the points of the LineUpPathName path.
 * TryLineUp joins the shared LineUpPlayers queue, or sends the customer to NoBuyOut when every
 * point is taken. UpdateWaiteState then polls every 0.1 s for the customer's place in that queue
 * and walks it to the matching point. At point 0 it reports BuyIce, whose step dequeues it and so
 * moves everyone behind it forward.
 */
using UnityEngine;
namespace Assets.Scripts.Scene2D
{
    public class LineUpBehavious:BaseBehavious
    {
        string[] animationsWait = new string[]{ NPCAnimaState.think, NPCAnimaState.idle };
        int waitIndex=0;
        int tmpWaitIndex = 0;
        bool LineUpIsFinish=false;
        bool isUpdateWaiteState = false;
        /// <summary>
        /// Counts the DoPoint moves that have started but not yet reported finished. Only the
        /// callback that brings this count back to zero acts.
        /// </summary>
        int tmpOnEndIndex = 0;
        void Start()
        {
           
        }
        public override void Behavious(PlayerBase pb)
        {
            base.Behavious(pb);
            if(!TryLineUp())
            {
                BehaviousEnd(EnumBehaviour.NoBuyOut);
                return;
            }
            if (!isUpdateWaiteState)
            {
                InvokeRepeating("UpdateWaiteState",0,0.1f);
            }
        }
        void UpdateWaiteState()
        {
            if (LineUpIsFinish)
                return;
            isUpdateWaiteState = true;
            int[] lineUpqueue = SceneRoot.instance.pathRoot.LineUpPlayers.ToArray();
            for (int i=0;i< lineUpqueue.Length; i++)
            {
                if(playerBase.dicKey == lineUpqueue[i])
                {
                    tmpWaitIndex = i;
                    break;
                }
            }
            // A move starts when the position changed, or at the front, where polling also stops.
            // For queue [7, 3, 9], the customer keyed 9 walks to point 2, and once 7 is dequeued
            // it walks to point 1.
            if(waitIndex!= tmpWaitIndex|| tmpWaitIndex==0)
            {
                if(tmpWaitIndex == 0)
                {
                    LineUpIsFinish = true;
                    CancelInvoke("UpdateWaiteState");
                }
                waitIndex = tmpWaitIndex;
                MoveToWaitPoint();
            }
         

         
        }
        void MoveToWaitPoint()
        {
            Vector3 waitPosition = iTweenPath.GetPath(SceneRoot.instance.pathRoot.LineUpPathName)[waitIndex];
            tmpOnEndIndex++;
            playerBase.playerModleCtr.DoAnimation(NPCAnimaState.walk);
            playerBase.player2D.DoPoint(new Vector2(waitPosition.x, waitPosition.y), OnMoveWaitPointEnd);
        }
        void OnMoveWaitPointEnd()
        {
            tmpOnEndIndex--;
            if(tmpOnEndIndex==0)
            {
                if(waitIndex==0)
                {
                    BehaviousEnd(EnumBehaviour.BuyIce);
                }
                else
                {
                    int indexAnim = Random.Range(0, 2);
                    playerBase.playerModleCtr.DoAnimation(animationsWait[indexAnim]);
                }
           
            }
        }
        bool TryLineUp()
        {
            // The path has one point per slot, so a path of four points holds at most four queued
            // customers.
            if (SceneRoot.instance.pathRoot.LineUpPlayers.Count < iTweenPath.GetPath(SceneRoot.instance.pathRoot.LineUpPathName).Length)
            {
                SceneRoot.instance.pathRoot.LineUpPlayers.Enqueue(playerBase.dicKey);
                return true;
            }
            return false;
        }
        // Update is called once per frame
        void Update()
        {
            
        }
    }
}
