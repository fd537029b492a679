/*
 * Shuttles the NPC between its spawn position and TargetPos through NpcCtrl, waiting a random
 * whole number of seconds between moves; Update starts a move when the wait runs out, and
 * NpcCtrl's end callback sets the next wait.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.Npc
{
    public class AIRepeat : MonoBehaviour
    {
        public int IdleMaxTime = 5;
        public int IdleMinTime = 1;

        public Vector3 TargetPos;

        private NpcCtrl TargetObj;

        private Vector3 mInitPos;
        private float mChangeTime;
        private float mMaxChangeTime;
        private bool mPosChange;
        /// <summary>
        /// Starts true while mMaxChangeTime is 0, so the first move is issued on the first Update.
        /// </summary>
        private bool IsGetEnd = true;

        System.Random mRandom = new System.Random();

        void Awake()
        {
            TargetObj = transform.GetComponent<NpcCtrl>();
            mInitPos = transform.position;
        }

        void Update()
        {
            if (IsGetEnd)
            {
                if (mChangeTime < mMaxChangeTime)
                {
                    mChangeTime += Time.deltaTime;
                }
                else
                {
                    mChangeTime = 0f;
                    IsGetEnd = false;
                    TargetObj.move(GetTargetPos(), MoveEndCallBack);
                }
            }
            else
            {
                // While a move runs both timers are held at zero, so counting starts fresh from
                // the wait that MoveEndCallBack sets.
                mChangeTime = 0f;
                mMaxChangeTime = 0f;
            }
        }

        void MoveEndCallBack()
        {
            IsGetEnd = true;
            // System.Random.Next excludes the upper bound, so the defaults 1 and 5 give waits of 1
            // to 4 seconds; it throws if IdleMinTime exceeds IdleMaxTime.
            mMaxChangeTime = mRandom.Next(IdleMinTime, IdleMaxTime);
        }

        private Vector3 GetTargetPos()
        {
            // Toggled before the check, so the first move targets mInitPos, the spot the NPC
            // starts on, and the second targets TargetPos.
            mPosChange = !mPosChange;
            if (mPosChange == true)
            {
                return mInitPos;
            }
            else
            {
                return TargetPos;
            }
        }
    }
}
