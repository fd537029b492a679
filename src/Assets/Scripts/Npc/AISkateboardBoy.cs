/*
 * Moves the NPC through the configured points in random order and plays random PoseAction clips
 * while it travels. Update waits a random idle time, asks GetTargetPos for the next point and
 * hands it to NpcCtrl.move; MoveEndCallBack stops posing and picks the next wait. GetTargetPos
 * keeps two pools, points still to visit and points already left, and reverses direction whenever
 * the active pool runs dry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Npc
{
    /// <summary>
    /// 移动：目标点随机循环移动 , 移动过程中随机动作播放
    /// </summary>
    public class AISkateboardBoy : MonoBehaviour
    {
        public int IdleMaxTime = 5;
        public int IdleMinTime = 3;

        public Vector3[] TargetPos;

        public string[] PoseAction;

        public int ChangeActionMinTime = 4;
        public int ChangeActionMaxTime = 6;

        private NpcCtrl TargetObj;

        private float mChangeTime;
        private float mMaxChangeTime;
        private bool mPosChange;
        private bool IsGetEnd = true;
        private Vector3 mCurPoint;

        private bool mStartPoseStatus;
        private float mChangeActionTime;
        private float mCurChangeActionTime;

        System.Random mRandom = new System.Random();

        private List<Vector3> mUsedPoint = new List<Vector3>();
        private List<Vector3> mWaitPoint = new List<Vector3>();

        private void Awake()
        {
            TargetObj = transform.GetComponent<NpcCtrl>();
            mCurPoint = transform.position;
            // Only configured points go into the waiting pool; the spawn position sits in
            // mCurPoint and joins the used pool on the first trip.
            for (int i = 0, max = TargetPos.Length; i < max; i++)
            {
                Vector3 v3 = TargetPos[i];
                mWaitPoint.Add(TargetPos[i]);
            }

            if (mWaitPoint.Count <= 0)
            {
                // Logging does not stop the component; with no points GetTargetPos keeps returning
                // the current position.
                Debug.LogError("必须至少配置一个目标点" + "AISkateboardBoy.TargetPos");
            }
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
                    // Posing is armed when the move starts; the block below plays a pose after
                    // each random interval for as long as the move lasts.
                    mStartPoseStatus = true;
                    TargetObj.move(GetTargetPos(), MoveEndCallBack);
                }
            }
            else
            {
                mChangeTime = 0f;
                mMaxChangeTime = 0f;
            }

            if (mStartPoseStatus)
            {
                if (mCurChangeActionTime <= 0f)
                {
                    // An interval is chosen only when none is pending; Next excludes the upper
                    // bound, so the defaults 4 and 6 give 4 or 5 seconds.
                    mCurChangeActionTime = mRandom.Next(ChangeActionMinTime, ChangeActionMaxTime);
                }

                if (mChangeActionTime < mCurChangeActionTime)
                {
                    mChangeActionTime += Time.deltaTime;
                }
                else
                {
                    mChangeActionTime = 0f;
                    mCurChangeActionTime = 0f;
                    // PoseAction must hold at least one name when a pose is due; if the move has
                    // already ended, posing is switched off instead.
                    if (IsGetEnd == false)
                    {
                        TargetObj.PlayerAction(PoseAction[mRandom.Next(0, PoseAction.Length)]);
                    }
                    else
                    {
                        mStartPoseStatus = false;
                    }
                }
            }
        }

        void MoveEndCallBack()
        {
            IsGetEnd = true;
            mStartPoseStatus = false;
            mChangeActionTime = 0f;
            mCurChangeActionTime = 0f;

            mMaxChangeTime = mRandom.Next(IdleMinTime, IdleMaxTime);
        }

        private Vector3 GetTargetPos()
        {
            Vector3 targetPos;
            // Example with points A and B and spawn S: trip 1 picks from {A,B}, say B, leaving
            // wait {A} and used {S}; trip 2 goes to A; trip 3 finds wait empty, flips and picks
            // from {S,B}, say S, returning A to wait; trip 4 goes to B; trip 5 flips back and
            // picks from {A,S}.
            if (mPosChange == false)
            {
                int count = mWaitPoint.Count;
                if (count > 0)
                {
                    int index = mRandom.Next(0, count);
                    targetPos = mWaitPoint[index];
                    mWaitPoint.RemoveAt(index);
                    // The point being left moves into the opposite pool, so every point, the spawn
                    // included, stays in exactly one pool or in mCurPoint.
                    mUsedPoint.Add(mCurPoint);
                    mCurPoint = targetPos;
                }
                else
                {
                    mPosChange = true;
                    targetPos = GetTargetPos();
                }
            }
            else
            {
                int count = mUsedPoint.Count;
                if (count > 0)
                {
                    int index = mRandom.Next(0, count);
                    targetPos = mUsedPoint[index];
                    mUsedPoint.RemoveAt(index);
                    mWaitPoint.Add(mCurPoint);
                    mCurPoint = targetPos;
                }
                else
                {
                    mPosChange = false;
                    // Recursion stops here when both pools are empty, which happens only with no
                    // configured points; the NPC is then sent to where it already stands.
                    targetPos = mWaitPoint.Count > 0 ? GetTargetPos() : mCurPoint;
                }
            }

            return targetPos;
        }
    }
}
