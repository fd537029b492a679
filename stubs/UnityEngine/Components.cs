// Stand-in for Unity's assets (textures, sprites, materials, clips...) and built-in components
// (cameras, canvases, renderers, particles, legacy Animation, Animator, colliders), with physics,
// GUI, Gizmos, Android and device calls: plain state, headless, no rendering, no device.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    // ---- assets ----

    public enum TextureFormat
    {
        Alpha8 = 1,
        ARGB4444 = 2,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5
    }

    public class Texture : Object
    {
        private int m_Width;
        private int m_Height;

        public virtual int width
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        public virtual int height
        {
            get { return m_Height; }
            set { m_Height = value; }
        }
    }

    public class Texture2D : Texture
    {
        private readonly TextureFormat m_Format;
        // Allocated on the first write; until then every pixel is clear.
        private Color[] m_Pixels;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        /// <summary>
        /// The mipChain argument is ignored, whereas Unity builds mipmap levels for the texture
        /// when it is true; only the base level of width by height pixels exists here.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            this.width = width;
            this.height = height;
            m_Format = textureFormat;
        }

        public Color GetPixel(int x, int y)
        {
            if (m_Pixels == null || width <= 0 || height <= 0)
            {
                return new Color(0f, 0f, 0f, 0f);
            }
            return m_Pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)];
        }

        public void SetPixel(int x, int y, Color color)
        {
            if (x < 0 || y < 0 || x >= width || y >= height)
            {
                return;
            }
            if (m_Pixels == null)
            {
                m_Pixels = new Color[width * height];
            }
            m_Pixels[y * width + x] = m_Format == TextureFormat.RGB24 ? new Color(color.r, color.g, color.b, 1f) : color;
        }

        // Nothing is ever drawn, so the active render target reads as opaque black.
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int y = 0; y < (int)source.height; y++)
            {
                for (int x = 0; x < (int)source.width; x++)
                {
                    SetPixel(destX + x, destY + y, Color.black);
                }
            }
        }

        /// <summary>
        /// In Unity, Apply uploads the pixels set so far to the GPU, and this stub does nothing.
        /// GetPixel reads what SetPixel stored straight from the array, whether or not Apply was
        /// called.
        /// </summary>
        public void Apply()
        {
        }
    }

    public class RenderTexture : Texture
    {
        private readonly int m_Depth;

        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
            m_Depth = depth;
        }

        // A placeholder's texture field is unset (the art is missing): copying it gives a blank texture.
        public RenderTexture(RenderTexture textureToCopy) : this(textureToCopy?.width ?? 0, textureToCopy?.height ?? 0, textureToCopy?.m_Depth ?? 0)
        {
            dimension = textureToCopy?.dimension ?? Rendering.TextureDimension.Tex2D;
        }

        public static RenderTexture active { get; set; }

        public Rendering.TextureDimension dimension { get; set; } = Rendering.TextureDimension.Tex2D;

        /// <summary>
        /// Every call allocates a new texture, unlike Unity, which keeps a pool and may hand back
        /// one released earlier. For the same reason, ReleaseTemporary below keeps and frees
        /// nothing.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer)
        {
            return new RenderTexture(width, height, depthBuffer);
        }

        public static void ReleaseTemporary(RenderTexture temp)
        {
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        public Rect textureRect { get; private set; }

        // Left, bottom, right, top, in pixels.
        public Vector4 border { get; private set; }

        /// <summary>
        /// The pivot argument is dropped, unlike Unity, which stores it on the sprite. The border
        /// keeps its default of zero on every side, which matches a sprite made this way in Unity.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite
            {
                texture = texture,
                textureRect = rect
            };
        }
    }

    public class Shader : Object
    {
        private static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
        private static readonly Dictionary<string, float> s_GlobalFloats = new Dictionary<string, float>();

        /// <summary>
        /// Unity returns null for a shader name it cannot find. Here any name, even an unknown one,
        /// gives a shader, and the same object comes back for every call with that name.
        /// </summary>
        public static Shader Find(string name)
        {
            Shader s;
            if (!s_Shaders.TryGetValue(name, out s))
            {
                s = new Shader { name = name };
                s_Shaders[name] = s;
            }
            return s;
        }

        public static void SetGlobalFloat(string name, float value)
        {
            s_GlobalFloats[name] = value;
        }
    }

    public class Material : Object
    {
        // Replaced, never changed in place, so a copy made by Instantiate keeps its own values.
        private Dictionary<string, object> m_Properties = new Dictionary<string, object>();

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            m_Properties = new Dictionary<string, object>(source.m_Properties);
        }

        public Shader shader { get; set; }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public Vector2 mainTextureOffset
        {
            get { return (Vector2)Get("_MainTex_ST_Offset", Vector2.zero); }
            set { Set("_MainTex_ST_Offset", value); }
        }

        private object Get(string name, object fallback)
        {
            object v;
            return m_Properties.TryGetValue(name, out v) ? v : fallback;
        }

        private void Set(string name, object value)
        {
            Dictionary<string, object> copy = new Dictionary<string, object>(m_Properties);
            copy[name] = value;
            m_Properties = copy;
        }

        public void SetTexture(string name, Texture value)
        {
            Set(name, value);
        }

        private Texture GetTexture(string name)
        {
            return Get(name, null) as Texture;
        }

        public void SetFloat(string name, float value)
        {
            Set(name, value);
        }

        public void SetColor(string name, Color value)
        {
            Set(name, value);
        }

        private Color GetColor(string name)
        {
            return (Color)Get(name, Color.white);
        }

        public void SetVector(string name, Vector4 value)
        {
            Set(name, value);
        }
    }

    public class Font : Object
    {
    }

    public class Mesh : Object
    {
        public int subMeshCount { get; set; } = 1;
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)Activator.CreateInstance(typeof(T), true);
        }
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public class AnimatorOverrideController : RuntimeAnimatorController
    {
        private readonly Dictionary<string, AnimationClip> m_Overrides = new Dictionary<string, AnimationClip>();

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        // The clip put in place of the controller's clip of that name; null when none was.
        public AnimationClip this[string name]
        {
            get
            {
                AnimationClip clip;
                return m_Overrides.TryGetValue(name, out clip) ? clip : null;
            }
            set { m_Overrides[name] = value; }
        }
    }

    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Clamp = 1,
        Loop = 2,
        PingPong = 4,
        ClampForever = 8
    }

    public class AnimationClip : Object
    {
        public float length { get; internal set; }

        public WrapMode wrapMode { get; set; }
    }

    // ---- components ----

    public enum CameraClearFlags
    {
        Skybox = 1,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }

    // Screen and world points are mapped with orthographic math whatever the projection.
    public class Camera : Behaviour
    {
        public int cullingMask { get; set; } = -1;

        public RenderTexture targetTexture { get; set; }

        public bool orthographic { get; set; }

        public float orthographicSize { get; set; } = 5f;

        public float nearClipPlane { get; set; } = 0.3f;

        public float farClipPlane { get; set; } = 1000f;

        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;

        private int pixelWidth
        {
            get { return targetTexture != null ? targetTexture.width : Screen.width; }
        }

        private int pixelHeight
        {
            get { return targetTexture != null ? targetTexture.height : Screen.height; }
        }

        private float UnitsPerPixel
        {
            get { return pixelHeight > 0 ? 2f * orthographicSize / pixelHeight : 0f; }
        }

        public void Render()
        {
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            float k = UnitsPerPixel;
            Vector3 local = new Vector3((position.x - pixelWidth * 0.5f) * k, (position.y - pixelHeight * 0.5f) * k, nearClipPlane);
            Quaternion rot = transform.rotation;
            return new Ray(transform.position + rot * local, rot * Vector3.forward);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float k = UnitsPerPixel;
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            if (k == 0f)
            {
                return new Vector3(pixelWidth * 0.5f, pixelHeight * 0.5f, local.z);
            }
            return new Vector3(local.x / k + pixelWidth * 0.5f, local.y / k + pixelHeight * 0.5f, local.z);
        }
    }

    public class Canvas : Behaviour
    {
        public int sortingOrder { get; set; }

        public bool overrideSorting { get; set; }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;

        public bool interactable { get; set; } = true;

        public bool blocksRaycasts { get; set; } = true;
    }

    public class Renderer : Component
    {
        private Material[] m_Materials = new Material[0];
        // The materials this renderer copied for itself (a clone starts with none).
        private readonly List<Material> m_Instances = new List<Material>();

        public bool enabled { get; set; } = true;

        public int sortingOrder { get; set; }

        // Copies the shared materials for this renderer on first use; a renderer without any
        // gets one blank material.
        public Material[] materials
        {
            get
            {
                if (m_Materials.Length == 0)
                {
                    m_Materials = new[] { new Material(Shader.Find("Standard")) };
                }
                for (int i = 0; i < m_Materials.Length; i++)
                {
                    if (m_Materials[i] != null && !m_Instances.Contains(m_Materials[i]))
                    {
                        Material copy = new Material(m_Materials[i]);
                        copy.name = m_Materials[i].name + " (Instance)";
                        m_Materials[i] = copy;
                        m_Instances.Add(copy);
                    }
                }
                return (Material[])m_Materials.Clone();
            }
            set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        }

        public Material material
        {
            get { return materials[0]; }
            set { m_Materials = new[] { value }; }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }

        public Color color { get; set; } = Color.white;
    }

    public class MeshRenderer : Renderer
    {
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }

        /// <summary>
        /// In Unity, the mesh getter gives a copy of the shared mesh that belongs to this filter
        /// alone. Here it returns the shared mesh itself, creating one only when none is set, so
        /// changes made through it reach every holder of that mesh.
        /// </summary>
        public Mesh mesh
        {
            get { return sharedMesh ?? (sharedMesh = new Mesh()); }
            set { sharedMesh = value; }
        }
    }

    // Plays on game time and stops Duration + startLifetime seconds after Play. Simulate leaves it
    // paused, as in Unity.
    public class ParticleSystem : Component
    {
        private enum State
        {
            Stopped,
            Playing,
            Paused
        }

        private State m_State;
        private float m_Elapsed;
        private float m_Since;

        public float startLifetime { get; set; } = 5f;

        // Every system here is a one-shot of Unity's default duration.
        private const float Duration = 5f;

        public struct MainModule
        {
            internal ParticleSystem m_System;

            public float startLifetimeMultiplier
            {
                get { return m_System.startLifetime; }
                set { m_System.startLifetime = value; }
            }
        }

        public MainModule main
        {
            get { return new MainModule { m_System = this }; }
        }

        private float Elapsed
        {
            get { return m_State == State.Playing ? m_Elapsed + (Time.time - m_Since) : m_Elapsed; }
        }

        private bool Finished
        {
            get { return Elapsed >= Duration + startLifetime; }
        }

        public bool isPlaying
        {
            get { return m_State == State.Playing && !Finished; }
        }

        public bool isStopped
        {
            get { return m_State == State.Stopped || (m_State == State.Playing && Finished); }
        }

        private IEnumerable<ParticleSystem> Systems(bool withChildren)
        {
            return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
        }

        public void Play()
        {
            foreach (ParticleSystem ps in Systems(true))
            {
                if (ps.isStopped)
                {
                    ps.m_Elapsed = 0f;
                }
                else if (ps.m_State == State.Playing)
                {
                    continue;
                }
                ps.m_State = State.Playing;
                ps.m_Since = Time.time;
            }
        }

        public void Stop()
        {
            foreach (ParticleSystem ps in Systems(true))
            {
                ps.m_State = State.Stopped;
                ps.m_Elapsed = 0f;
            }
        }

        public void Simulate(float t, bool withChildren, bool restart)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
            {
                ps.m_Elapsed = (restart ? 0f : ps.Elapsed) + t;
                ps.m_State = State.Paused;
            }
        }
    }

    // The legacy animation component. The clips come from the prefab (none here) or AddClip; a
    // state asked for by a name the component doesn't hold gets a placeholder clip of length 0.
    // Playing states advance on game time in Update; a clip of length 0 finishes at once.
    public class Animation : Behaviour
    {
        private List<AnimationClip> m_Clips = new List<AnimationClip>();
        private List<string> m_ClipNames = new List<string>();
        private AnimationClip m_Clip;
        private WrapMode m_WrapMode;
        // Made from the clips on demand, per instance (readonly: a clone makes its own).
        private readonly List<AnimationState> m_States = new List<AnimationState>();

        public AnimationClip clip
        {
            get { return m_Clip; }
            set { m_Clip = value; }
        }

        public WrapMode wrapMode
        {
            get { return m_WrapMode; }
            set
            {
                m_WrapMode = value;
                foreach (AnimationState s in m_States)
                {
                    s.wrapMode = value;
                }
            }
        }

        public bool isPlaying
        {
            get { return m_States.Exists(s => s.m_Playing); }
        }

        public AnimationState this[string name]
        {
            get { return State(name, true); }
        }

        private AnimationState State(string name, bool create)
        {
            AnimationState state = m_States.Find(s => s.name == name);
            if (state != null)
            {
                return state;
            }
            int index = m_ClipNames.IndexOf(name);
            if (index < 0)
            {
                if (!create)
                {
                    return null;
                }
                AddClip(new AnimationClip { name = name }, name);
                index = m_ClipNames.IndexOf(name);
            }
            AnimationClip c = m_Clips[index];
            state = new AnimationState { m_Name = name, m_Clip = c };
            state.wrapMode = m_WrapMode != WrapMode.Default || c == null ? m_WrapMode : c.wrapMode;
            m_States.Add(state);
            return state;
        }

        public bool Play()
        {
            if (m_Clip == null)
            {
                return false;
            }
            if (!m_ClipNames.Contains(m_Clip.name))
            {
                AddClip(m_Clip, m_Clip.name);
            }
            return Play(m_Clip.name);
        }

        public bool Play(string animation)
        {
            if (!gameObject.activeInHierarchy)
            {
                return false;
            }
            AnimationState state = State(animation, true);
            foreach (AnimationState s in m_States)
            {
                if (s != state)
                {
                    s.m_Playing = false;
                    s.m_Time = 0f;
                }
            }
            if (!state.m_Playing)
            {
                state.m_Time = 0f;
            }
            state.m_Playing = state.length > 0f;
            return true;
        }

        public void Stop()
        {
            foreach (AnimationState s in m_States)
            {
                s.m_Playing = false;
                s.m_Time = 0f;
            }
        }

        public void Stop(string name)
        {
            AnimationState s = State(name, false);
            if (s != null)
            {
                s.m_Playing = false;
                s.m_Time = 0f;
            }
        }

        public bool IsPlaying(string name)
        {
            AnimationState s = State(name, false);
            return s != null && s.m_Playing;
        }

        // Null for a name the component doesn't hold, unless it sits on a placeholder object.
        public AnimationClip GetClip(string name)
        {
            int index = m_ClipNames.IndexOf(name);
            if (index < 0 && gameObject.m_Placeholder)
            {
                return State(name, true).clip;
            }
            return index < 0 ? null : m_Clips[index];
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip == null)
            {
                return;
            }
            int index = m_ClipNames.IndexOf(newName);
            if (index >= 0)
            {
                m_Clips[index] = clip;
                m_States.RemoveAll(s => s.name == newName);
            }
            else
            {
                m_Clips.Add(clip);
                m_ClipNames.Add(newName);
            }
        }

        /// <summary>
        /// Unity applies the current states of the playing clips to the object at once when Sample
        /// is called. This stub does nothing, so no pose or property is ever written.
        /// </summary>
        public void Sample()
        {
        }

        private void Update()
        {
            foreach (AnimationState s in m_States)
            {
                if (!s.m_Playing)
                {
                    continue;
                }
                s.m_Time += Time.deltaTime * s.speed;
                bool ended = s.speed >= 0f ? s.m_Time >= s.length : s.m_Time <= 0f;
                if (ended && (s.wrapMode == WrapMode.Default || s.wrapMode == WrapMode.Once))
                {
                    s.m_Playing = false;
                    s.m_Time = 0f;
                }
            }
        }
    }

    public class AnimationState
    {
        internal string m_Name;
        internal AnimationClip m_Clip;
        internal float m_Time;
        internal bool m_Playing;

        public string name
        {
            get { return m_Name; }
        }

        public AnimationClip clip
        {
            get { return m_Clip; }
        }

        public float length
        {
            get { return m_Clip != null ? m_Clip.length : 0f; }
        }

        public float speed { get; set; } = 1f;

        public WrapMode wrapMode { get; set; }

        public float time
        {
            get { return m_Time; }
            set { m_Time = value; }
        }

        public float normalizedTime
        {
            get { return length > 0f ? m_Time / length : 0f; }
            set { m_Time = value * length; }
        }
    }

    public struct AnimatorStateInfo
    {
    }

    public struct AnimatorClipInfo
    {
        internal AnimationClip m_Clip;

        public AnimationClip clip
        {
            get { return m_Clip; }
        }
    }

    // Keeps the parameters and the state last asked for; there is no state machine to run.
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, object> m_Parameters = new Dictionary<string, object>();
        private string m_State = "";

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        public float speed { get; set; } = 1f;

        /// <summary>
        /// Unity clears a trigger once a transition uses it. Here the parameter is set to true and
        /// stays true, because no transition ever runs.
        /// </summary>
        public void SetTrigger(string name)
        {
            m_Parameters[name] = true;
        }

        public void SetInteger(string name, int value)
        {
            m_Parameters[name] = value;
        }

        public void SetBool(string name, bool value)
        {
            m_Parameters[name] = value;
        }

        /// <summary>
        /// The transition duration is ignored: the named state becomes current at once, where Unity
        /// blends into it over that part of the state's length.
        /// </summary>
        public void CrossFade(string stateName, float normalizedTransitionDuration)
        {
            m_State = stateName ?? "";
        }

        // The clip of the state last played (an override's clip if there is one), or nothing.
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            // The layerIndex argument is not used, so every layer reports the same clip. Unity
            // reports the clip of the state playing on the layer asked for.
            if (m_State.Length == 0)
            {
                return new AnimatorClipInfo[0];
            }
            AnimationClip clip = (runtimeAnimatorController as AnimatorOverrideController)?[m_State] ?? new AnimationClip { name = m_State };
            return new[] { new AnimatorClipInfo { m_Clip = clip } };
        }
    }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }
    }

    public class Collider : Component
    {
    }

    public class Collider2D : Behaviour
    {
    }

    public class EdgeCollider2D : Collider2D
    {
        private Vector2[] m_Points = { new Vector2(-0.5f, 0f), new Vector2(0.5f, 0f) };

        public Vector2[] points
        {
            get { return (Vector2[])m_Points.Clone(); }
            set { m_Points = value == null ? new Vector2[0] : (Vector2[])value.Clone(); }
        }
    }

    // ---- physics, layers, screen helpers ----

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }

        public Transform transform
        {
            get { return collider != null ? collider.transform : null; }
        }
    }

    // There are no 3D colliders in the stand-in: nothing is ever hit.
    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            return Raycast(ray, out hitInfo, float.PositiveInfinity);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            return false;
        }
    }

    public struct LayerMask
    {
        /// <summary>
        /// Unity also knows its built-in layers, such as TransparentFX as 1, Ignore Raycast as 2
        /// and Water as 4, plus any layers the project defines. Here only these two names resolve,
        /// and every other name, a real layer included, gives -1.
        /// </summary>
        public static int NameToLayer(string layerName)
        {
            switch (layerName)
            {
                case "Default": return 0;
                case "UI": return 5;
                default: return -1;
            }
        }
    }

    // The screen is taken as the RectTransform's parent space (no camera projection).
    public static class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Matrix4x4 m = Matrix4x4.TRS(rect.localPosition, rect.localRotation, rect.localScale);
            localPoint = m.inverse.MultiplyPoint3x4(new Vector3(screenPoint.x, screenPoint.y, rect.localPosition.z));
            return true;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            Vector2 local;
            ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out local);
            return rect.rect.Contains(local);
        }
    }

    // ---- immediate-mode GUI, gizmos, drawing: nothing is drawn ----

    public enum FontStyle
    {
        Normal,
        Bold,
        Italic,
        BoldAndItalic
    }

    public class GUIStyleState
    {
        public Color textColor { get; set; }
    }

    public class GUIStyle
    {
        public GUIStyleState normal { get; set; } = new GUIStyleState();

        public FontStyle fontStyle { get; set; }
    }

    public static class GUI
    {
        /// <summary>
        /// Unity draws the button and returns true on the frame it is clicked. Here nothing is
        /// drawn and the result is always false, so code behind a button never runs.
        /// </summary>
        public static bool Button(Rect position, string text)
        {
            return false;
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;

        public static void DrawWireSphere(Vector3 center, float radius)
        {
        }
    }

    public static class Graphics
    {
        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer)
        {
        }

        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer, Camera camera, int submeshIndex)
        {
        }
    }

    // ---- logging ----

    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public interface ILogger
    {
        bool logEnabled { get; set; }
    }

    // ---- Android and device: there is no Android here ----

    // Each call is logged and gives the type's default value.
    public class AndroidJavaObject
    {
        private readonly string m_ClassName;

        public AndroidJavaObject(string className, params object[] args) : this(className)
        {
            Debug.Log("AndroidJavaObject " + className + ".<init>");
        }

        internal AndroidJavaObject(string className)
        {
            m_ClassName = className;
        }

        // Android's device id (Settings.Secure.getString of ANDROID_ID) is one made for this run;
        // the game keeps the first one it reads.
        private static readonly string s_AndroidId = Guid.NewGuid().ToString("N").Substring(0, 16);

        // There is no Java here: a call is logged and gives the type's default, except that a Java
        // object asked for is a stand-in of its own and the device id is the one above, so that
        // calls on them go on.
        private T Logged<T>(string methodName)
        {
            Debug.Log("AndroidJavaObject " + m_ClassName + "." + methodName);
            if (m_ClassName == "android.provider.Settings$Secure" && methodName == "getString" && typeof(T) == typeof(string))
            {
                return (T)(object)s_AndroidId;
            }
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(m_ClassName + "." + methodName) : default(T);
        }

        public void Call(string methodName, params object[] args)
        {
            Logged<object>(methodName);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Logged<T>(methodName);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Logged<T>(methodName);
        }

        public T GetStatic<T>(string fieldName)
        {
            return Logged<T>(fieldName);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }

    public enum FullScreenMovieControlMode
    {
        Full,
        Minimal,
        CancelOnInput,
        Hidden
    }

    public enum FullScreenMovieScalingMode
    {
        None,
        AspectFit,
        AspectFill,
        Fill
    }

    public static class Handheld
    {
        // There is no movie player: logs and returns at once, as if the movie had ended.
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
        {
            Debug.Log("Handheld.PlayFullScreenMovie " + path);
            return true;
        }
    }

    // Reads a file:// URL or a local path from disk at once; there is no network. The texture
    // has the image's size (PNG or JPEG header) but its pixels are not decoded.
    public class WWW : CustomYieldInstruction
    {
        private Texture2D m_Texture;

        public WWW(string url)
        {
            string path = null;
            if (url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
            {
                path = new Uri(url).LocalPath;
            }
            else if (url.Contains("://"))
            {
                error = "no network";
            }
            else
            {
                path = url;
            }
            if (path != null)
            {
                if (File.Exists(path))
                {
                    bytes = File.ReadAllBytes(path);
                }
                else
                {
                    error = "Couldn't open file " + path;
                }
            }
            if (bytes == null)
            {
                bytes = new byte[0];
            }
        }

        public byte[] bytes { get; private set; }

        public string error { get; private set; }

        public bool isDone
        {
            get { return true; }
        }

        public override bool keepWaiting
        {
            get { return false; }
        }

        public string text
        {
            get { return System.Text.Encoding.UTF8.GetString(bytes); }
        }

        public Texture2D texture
        {
            get
            {
                if (m_Texture == null)
                {
                    int w = 8, h = 8;
                    ImageSize(bytes, ref w, ref h);
                    m_Texture = new Texture2D(w, h);
                }
                return m_Texture;
            }
        }

        private static void ImageSize(byte[] b, ref int w, ref int h)
        {
            if (b.Length >= 24 && b[0] == 0x89 && b[1] == (byte)'P' && b[2] == (byte)'N' && b[3] == (byte)'G')
            {
                w = (b[16] << 24) | (b[17] << 16) | (b[18] << 8) | b[19];
                h = (b[20] << 24) | (b[21] << 16) | (b[22] << 8) | b[23];
                return;
            }
            if (b.Length < 4 || b[0] != 0xFF || b[1] != 0xD8)
            {
                return;
            }
            int i = 2;
            while (i + 9 < b.Length && b[i] == 0xFF)
            {
                byte marker = b[i + 1];
                if (marker >= 0xC0 && marker <= 0xC2)
                {
                    h = (b[i + 5] << 8) | b[i + 6];
                    w = (b[i + 7] << 8) | b[i + 8];
                    return;
                }
                i += 2 + ((b[i + 2] << 8) | b[i + 3]);
            }
        }
    }
}
