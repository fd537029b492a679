/*
 * Static helpers for signed 2D angles and for removing every child of a transform.
 */
namespace Assets.Scripts.Scene2D
{
    using UnityEngine;

    public class UtilS2D
    {
        /// <summary>
        /// Signed degrees, positive when to is counterclockwise from from, reduced by
        /// fixAnger·sin(2·angle), unchanged at 0, 90 and 180. Example: 45° with fixAnger 10 gives
        /// 35; 135° gives 145.
        /// </summary>
        public static float VectorAngle(Vector2 from, Vector2 to, float fixAnger)
        {
            Vector3 cross = Vector3.Cross(from, to);
            float angle = Vector2.Angle(from, to); //no need for Abs
            if (cross.z > 0)
            {
                return angle - (Mathf.Sin(angle / 90 * 3.1415926f) * fixAnger);
            }
            return -(angle - (Mathf.Sin(angle / 90 * 3.1415926f) * fixAnger));
        }
        public static float VectorAngle(Vector2 from, Vector2 to)
        {
            Vector3 cross = Vector3.Cross(from, to);
            float angle = Vector2.Angle(from, to); //no need for Abs
            if (cross.z > 0)
                return angle;
            return -angle;
        }
        public static void ClearChild(Transform go)
        {
            if (go == null)
            {
                return;
            }
            // Walks backwards because DestroyImmediate removes each child at once, shifting later
            // indices.
            for (int i = go.childCount - 1; i >= 0; i--)
            {
                GameObject.DestroyImmediate(go.GetChild(i).gameObject);
            }
        }
    }
}
