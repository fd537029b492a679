/*
 * Walks the GameObject to a point along a NavMesh path and reports arrival through a callback.
 * move computes the path and stores its corners; Update then gives the agent one corner at a time,
 * nudged away from nearby NavMesh edges, and advances once the NPC is inside a box around that
 * corner. After the last corner, CallEnd stops the agent, switches to the idle animation and fires
 * the callback once, and Clear resets the state for the next move.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

namespace Assets.Scripts.Npc
{
    [RequireComponent(typeof(NavMeshAgent))]
    public class NpcCtrl : MonoBehaviour
    {
        public string WalkActionName= string.Empty;
        public string IdleActionName = string.Empty;
        public float MoveSpeed = 1.5f;
        /// <summary>
        /// Half-width, in world units, of the x/z box that counts as reaching a corner.
        /// </summary>
        private float m_TriggerDis = 1.2f;

        private List<Vector3> PosList;
        private NavMeshAgent mController;
        private Animator mAnimator;
        private Vector3 CurTargetPos;
        private bool ReceiveTarget;
        private Action mMoveEndCallBack;
        private bool StartMove;

        /// <summary>
        /// True while no corner is being walked to; moveUpdate then skips re-steering.
        /// </summary>
        private bool IsStaticStatus = true;
        private string CurActionName = "";

        void Awake()
        {
            mAnimator = transform.GetComponent<Animator>();
            mController = transform.GetComponent<NavMeshAgent>();
            // A non-positive speed set in the Inspector falls back to 1.5 before it is given to
            // the agent.
            if (MoveSpeed <= 0f)
            {
                MoveSpeed = 1.5f;
            }
            mController.speed = MoveSpeed;
            IsStaticStatus = true;
        }

        void Update()
        {
            if (StartMove)
            {
                moveUpdate();
            }
        }

        private void moveUpdate()
        {
            if (ReceiveTarget)
            {
                if (PosList != null && PosList.Count > 0)
                {
                    PlayerAction(WalkActionName);
                    IsStaticStatus = false;
                    CurTargetPos = PosList[0];

                    NavMeshHit hit;
                    float dis = 1.0f;
                    // If the corner lies less than 1 unit from a NavMesh edge it is moved to 1
                    // unit out from that edge along its normal; a corner 0.3 from a wall becomes
                    // the wall point plus 1 unit away from the wall.
                    if (NavMesh.FindClosestEdge(CurTargetPos, out hit, -1))
                    {
                        if (hit.distance < dis)
                        {
                            CurTargetPos = hit.position + hit.normal * dis;
                        }
                    }

                    PosList.RemoveAt(0);
                    gameObject.transform.LookAt(CurTargetPos);
                    ReceiveTarget = false;
                    mController.SetDestination(CurTargetPos);
                }
                else
                {
                    // CallEnd runs before Clear, so the callback sees the move as finished, and a
                    // new move started inside that callback would be reset by Clear.
                    CallEnd();
                    Clear();
                }
            }
            else
            {
                if (IsStaticStatus == false)
                {
                    // Only x and z are compared, so a height difference never blocks arrival; with
                    // m_TriggerDis 1.2 the NPC must be within 1.2 on both axes, a square rather
                    // than a circle.
                    if (gameObject.transform.position.x > CurTargetPos.x - m_TriggerDis && gameObject.transform.position.x < CurTargetPos.x + m_TriggerDis)
                    {
                        if (gameObject.transform.position.z > CurTargetPos.z - m_TriggerDis && gameObject.transform.position.z < CurTargetPos.z + m_TriggerDis)
                        {
                            ReceiveTarget = true;
                            return;
                        }
                    }
                    gameObject.transform.LookAt(CurTargetPos);
                    // The destination is re-sent every frame until the corner is reached.
                    mController.SetDestination(CurTargetPos);
                }
            }
        }

        private void CallEnd()
        {
            // ResetPath is only valid while the agent is on the NavMesh.
            if (mController.isOnNavMesh)
            {
                mController.ResetPath();
            }
            //简单粗暴的方法：清除路径
            mController.enabled = false;
            mController.enabled = true;
            PlayerAction(IdleActionName);
            if (mMoveEndCallBack != null)
            {
                mMoveEndCallBack();
            }
            mMoveEndCallBack = null;
        }

        private void Clear()
        {
            if (PosList != null)
            {
                PosList.Clear();
            }

            mMoveEndCallBack = null;
            CurTargetPos = Vector3.zero;

            ReceiveTarget = false;
            IsStaticStatus = true;
            StartMove = false;
        }

        public void move(Vector3 endPos, Action moveendCallback)
        {
            // Clear drops any running move and its callback without calling it, so a new move
            // replaces the old one silently.
            Clear();
            mMoveEndCallBack = moveendCallback;

            NavMeshPath path = new NavMeshPath();
            if (NavMesh.CalculatePath(gameObject.transform.position, endPos, -1, path))
            {
                PosList = new List<Vector3>(path.corners);
            }
            // When no path is found the callback fires at once, inside this call, before move
            // returns.
            if (PosList == null || PosList.Count <= 0)
            {
                CallEnd();
                return;
            }

            ReceiveTarget = true;
            StartMove = true;
        }

        /// <summary>
        /// 播放动画
        /// </summary>
        /// <param name="actionName"></param>
        public void PlayerAction(string actionName)
        {
            // The last requested name is remembered, so repeating it does not restart the state;
            // empty names and a missing Animator are ignored, and 0.1 is a transition length
            // normalized to the state's duration.
            if (mAnimator != null && string.IsNullOrEmpty(actionName) == false && CurActionName != actionName)
            {
                CurActionName = actionName;
                mAnimator.CrossFade(actionName, 0.1f);
            }
        }
    }
}
