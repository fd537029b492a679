// Stand-in for Unity's engine modules UnityEngine.AI (navigation), UnityEngine.Video and the
// UnityEngine.Rendering enums: there is no nav mesh and no video, so agents walk straight to their
// destination and a video ends as soon as it plays.
namespace UnityEngine.AI
{
    public struct NavMeshHit
    {
        public Vector3 position { get; set; }

        public Vector3 normal { get; set; }

        public float distance { get; set; }
    }

    public class NavMeshPath
    {
        internal Vector3[] m_Corners = new Vector3[0];

        public Vector3[] corners
        {
            get { return (Vector3[])m_Corners.Clone(); }
        }
    }

    public static class NavMesh
    {
        public const int AllAreas = -1;

        // Without a nav mesh there is no edge to find.
        public static bool FindClosestEdge(Vector3 sourcePosition, out NavMeshHit hit, int areaMask)
        {
            hit = new NavMeshHit { position = sourcePosition, distance = float.PositiveInfinity };
            return false;
        }

        // The path is the straight line from source to target.
        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            path.m_Corners = new[] { sourcePosition, targetPosition };
            return true;
        }
    }

    // Moves its transform straight to the destination at speed units per second of game time.
    public class NavMeshAgent : Behaviour
    {
        private Vector3 m_Destination;
        private bool m_HasPath;

        public float speed { get; set; } = 3.5f;

        public bool isOnNavMesh
        {
            get { return true; }
        }

        public bool SetDestination(Vector3 target)
        {
            m_Destination = target;
            m_HasPath = true;
            return true;
        }

        public void ResetPath()
        {
            m_HasPath = false;
        }

        private void Update()
        {
            if (!m_HasPath)
            {
                return;
            }
            transform.position = Vector3.MoveTowards(transform.position, m_Destination, speed * Time.deltaTime);
            if (transform.position == m_Destination)
            {
                m_HasPath = false;
            }
        }

        private void OnDisable()
        {
            ResetPath();
        }
    }
}

namespace UnityEngine.Video
{
    // There is no video: Prepare completes at once, and Play reaches the end at once.
    public class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);

        public event EventHandler prepareCompleted;

        public event EventHandler loopPointReached;

        private bool m_Prepared;

        public void Prepare()
        {
            m_Prepared = true;
            prepareCompleted?.Invoke(this);
        }

        public void Play()
        {
            if (!m_Prepared)
            {
                Prepare();
            }
            loopPointReached?.Invoke(this);
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum ColorWriteMask
    {
        All = 15
    }

    public enum CompareFunction
    {
        NotEqual = 6
    }

    public enum StencilOp
    {
        Keep = 0
    }

    public enum TextureDimension
    {
        Tex2D = 2
    }
}

// Namespaces that the game imports and takes nothing from.
namespace UnityEngine.Networking
{
    internal static class NamespaceMarker
    {
    }
}

namespace UnityEngine.Playables
{
    internal static class NamespaceMarker
    {
    }
}

namespace UnityEngine.Scripting
{
    internal static class NamespaceMarker
    {
    }
}

namespace UnityEngine.Assertions
{
    internal static class NamespaceMarker
    {
    }
}
