/*
 * Keeps an EdgeCollider2D in step with a list of editor-placed nodes and reacts when a player
 * crosses it. Inspector edits on a trigger parented directly under the AreaTriggerRoot object copy
 * the nodes' x and y into the collider and recompute a label position. A Player2D entering the
 * collider receives this trigger's DownLayer and type through SetZ.
 */
namespace Assets.Scripts.Scene2D
{
    using Assets.Scripts.Role;
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Tag strings for FindGameObjectWithTag; each must exist as a project tag.
    /// </summary>
    public class TagConst
    {
        public const string TriggerRoot = "AreaTriggerRoot";

        public const string ObjectRoot = "ObjectRoot";

        public const string SceneRoot = "SceneRoot";

        public const string PlayerRoot = "PlayerRoot";

        public const string ModlesRoot = "3DModlesRoot";

        //路径点
        public const string PathRoot = "PathRoot";
        //路径组
        public const string ObjGroup = "ObjGroup";
    }
    // 区域触发器
    public partial class Trigger : MonoBehaviour
    {

        public TriggerType type;
        GUIStyle _style;
        GUIStyle style
        {
            get
            {
                if (_style == null)
                {
                    _style = new GUIStyle();
                    _style.fontStyle = FontStyle.Bold;
                    _style.normal.textColor = Color.black;
                }
                return _style;
            }
        }
        /// <summary>
        /// Static, so one color is shared by the gizmos of every Trigger.
        /// </summary>
        public static Color _color = Color.green;
        //当前Y深度
        public int DownLayer = 2;

        EdgeCollider2D _edgeCollider2D;
        [HideInInspector]
        public EdgeCollider2D edgeCollider2D
        {
            get
            {
                if (_edgeCollider2D == null)
                {
                    _edgeCollider2D = GetComponent<EdgeCollider2D>();
                }
                return _edgeCollider2D;
            }
        }
        public List<Vector3> nodes = new List<Vector3>();

        //角色缓存
        Dictionary<int, Player2D> dicPlayer = new Dictionary<int, Player2D>();

        public Trigger()
        {
            nodeV2 = new List<Vector2>();
        }

        private void OnEnable()
        {
        }

        // Use this for initialization
        void Start()
        {
        }
        private void OnTriggerEnter2D(Collider2D collision)
        {
            // Only objects on the Player layer that carry a Player2D component are affected;
            // anything else passes with no effect.
            if (collision.gameObject.layer == LayerMask.NameToLayer("Player"))
            {
                var p = collision.GetComponent<Player2D>();
                if (p != null)
                {
                    p.SetZ(DownLayer, type);
                }
            }
        }
        private void OnValidate()
        {
            // Runs when Inspector values change; the collider is rebuilt only for triggers whose
            // direct parent is the AreaTriggerRoot object.
            if (GameObject.FindGameObjectWithTag(TagConst.TriggerRoot) != null)
            {
                if (transform.parent == GameObject.FindGameObjectWithTag(TagConst.TriggerRoot).transform)
                {
                    SavePointByNode();
                }
            }
        }
        public void SavePointByNode()
        {
            ListV3ToV2();
            edgeCollider2D.points = nodeV2.ToArray();

            var totalV2 = Vector2.zero;
            //取平均值
            for (int i = 0; i < nodeV2.Count - 1; i++)
            {
                totalV2 = totalV2 + nodeV2[i];
            }
            totalV2 = totalV2 / (nodeV2.Count - 1);
            tipPosition = new Vector3(totalV2.x, totalV2.y, 0) + new Vector3(-0.6f, 0.2f, 0);
        }
        public void ListV3ToV2()
        {
            // Cleared first so repeated calls replace the points rather than append; z is dropped.
            nodeV2.Clear();
            for (int i = 0; i < nodes.Count; i++)
            {
                nodeV2.Add(new Vector2(nodes[i].x, nodes[i].y));
            }
        }
        private void OnDrawGizmosSelected()
        {
        }
        Vector3 tipPosition;
        private void OnDrawGizmos()
        {
            // Draws the node path only while the static SceneRoot.IsShowTriggerTip flag is set and
            // at least one node exists.
            if (SceneRoot.IsShowTriggerTip)
            {
                if (nodes.Count > 0)
                {
                    iTween.DrawLine(nodes.ToArray(), _color);
                }
            }
        }
        private void Update()
        {
        }
    }
}
