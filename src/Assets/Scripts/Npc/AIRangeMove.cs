/*
 * Sends the NPC back and forth between the world origin and its spawn position through NpcCtrl,
 * pausing between trips; Update counts idle time only while mMoving is false, and MoveEndCallBack
 * clears it.
 */
using UnityEngine;

namespace Assets.Scripts.Npc
{
    public class AIRangeMove : MonoBehaviour
    {
        public float MaxRange = 5f;
        public float IdleMaxTime = 5f;
        public float IdleMinTime = 1f;

        private NpcCtrl TargetObj;

        private Vector3 mInitPos;
        private float mChangeTime;
        private float mMaxChangeTime;
        private bool istest;
        private bool mMoving;

        void Awake()
        {
            TargetObj = transform.GetComponent<NpcCtrl>();
            mInitPos = transform.position;
        }

        void Update()
        {
            if (mMoving)
            {
                return;
            }
            if (mChangeTime < mMaxChangeTime)
            {
                mChangeTime += Time.deltaTime;
            }
            else
            {
                // Flipped before GetTargetPos reads it, so the first trip heads to Vector3.zero
                // and the next one back to mInitPos.
                istest = !istest;
                mChangeTime = 0f;
                // Both timers start at 0, so the first trip begins on the first Update; this clamp
                // then lifts 0 to IdleMinTime (1 s by default), and later clamps keep that value,
                // so every later pause lasts IdleMinTime.
                mMaxChangeTime = Mathf.Clamp(mMaxChangeTime, IdleMinTime, IdleMaxTime);
                mMoving = true;
                TargetObj.move(GetTargetPos(), MoveEndCallBack);
            }
        }

        void MoveEndCallBack()
        {
            mMoving = false;
        }

        private Vector3 GetTargetPos()
        {
            if (istest)
            {
                return Vector3.zero;
            }
            else
            {
                return mInitPos;
            }
        }
    }
}
