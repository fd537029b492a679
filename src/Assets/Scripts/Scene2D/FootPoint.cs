/*
 * Draws a blue wire sphere of radius 0.2 around the object in the Scene view, so path foot points
 * can be seen while editing.
 */
using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    /// <summary>
    /// 路径脚点，在编辑器中显示位置
    /// </summary>
    public class FootPoint : MonoBehaviour
    {
        private void Start()
        {

        }

        private void OnDrawGizmos()
        {
            Gizmos.color = Color.blue;
            Gizmos.DrawWireSphere(transform.position, 0.2f);
        }

        private void Update()
        {

        }
    }
}
