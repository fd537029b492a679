// Stand-in for Unity's uGUI widgets (UnityEngine.UI): they keep their state; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
        public Vector4 uv0;
    }
}

namespace UnityEngine.UI
{
    internal static class RectOf
    {
        // The component's RectTransform; a plain Transform is turned into one first.
        internal static RectTransform Get(Component c)
        {
            RectTransform rt = c.transform as RectTransform;
            if (rt == null)
            {
                Engine.MakeRect(c.gameObject);
                rt = (RectTransform)c.gameObject.transform;
            }
            return rt;
        }
    }

    // ---- graphics ----

    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : UIBehaviour
    {
        private Color m_Color = Color.white;
        private Material m_Material;
        private bool m_RaycastTarget = true;

        public virtual Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        // No default UI material exists here: null until one is set.
        public virtual Material material
        {
            get { return m_Material; }
            set { m_Material = value; }
        }

        // The material used when none is set: none here either.
        public virtual Material defaultMaterial
        {
            get { return null; }
        }

        public virtual bool raycastTarget
        {
            get { return m_RaycastTarget; }
            set { m_RaycastTarget = value; }
        }

        public RectTransform rectTransform
        {
            get { return RectOf.Get(this); }
        }

        protected bool useLegacyMeshGeneration { get; set; } = true;

        public virtual void SetNativeSize()
        {
        }

        /// <summary>
        /// Returns the plain rect even under a pixel-perfect Canvas, unlike Unity, which snaps it
        /// to whole pixels there.
        /// </summary>
        public Rect GetPixelAdjustedRect()
        {
            return rectTransform.rect;
        }

        // The graphic's rect as one quad in its color; nothing calls it to draw.
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
            Rect r = GetPixelAdjustedRect();
            Color32 c = color;
            vh.AddUIVertexQuad(new[]
            {
                new UIVertex { position = new Vector3(r.xMin, r.yMin, 0f), color = c, uv0 = new Vector4(0f, 0f, 0f, 0f) },
                new UIVertex { position = new Vector3(r.xMin, r.yMax, 0f), color = c, uv0 = new Vector4(0f, 1f, 0f, 0f) },
                new UIVertex { position = new Vector3(r.xMax, r.yMax, 0f), color = c, uv0 = new Vector4(1f, 1f, 0f, 0f) },
                new UIVertex { position = new Vector3(r.xMax, r.yMin, 0f), color = c, uv0 = new Vector4(1f, 0f, 0f, 0f) }
            });
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
        protected bool m_ShouldRecalculateStencil = true;
        protected Material m_MaskMaterial;
        protected int m_StencilValue;

        public bool maskable { get; set; } = true;

        // No stencil masking happens here: the material is used as it is.
        public virtual Material GetModifiedMaterial(Material baseMaterial)
        {
            return baseMaterial;
        }
    }

    public class Image : MaskableGraphic
    {
        public enum Type
        {
            Simple,
            Sliced,
            Tiled,
            Filled
        }

        private Sprite m_Sprite;
        private Type m_Type = Type.Simple;
        private float m_FillAmount = 1f;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set { m_Sprite = value; }
        }

        public Type type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public float fillAmount
        {
            get { return m_FillAmount; }
            set { m_FillAmount = Mathf.Clamp01(value); }
        }

        // Sizes the rect to the sprite's pixels (when the sprite has a size).
        public override void SetNativeSize()
        {
            if (m_Sprite == null)
            {
                return;
            }
            Rect r = m_Sprite.textureRect;
            if (r.width > 0f && r.height > 0f)
            {
                // Only sizeDelta changes here, and the sprite's pixels are used unscaled; Unity's
                // Image divides by pixelsPerUnit and first sets anchorMax to anchorMin so the size
                // applies as the whole size.
                rectTransform.sizeDelta = new Vector2(r.width, r.height);
            }
        }
    }

    public class RawImage : MaskableGraphic
    {
        private Texture m_Texture;

        public Texture texture
        {
            get { return m_Texture; }
            set { m_Texture = value; }
        }

        // Sizes the rect to the texture's pixels (when the texture has a size).
        public override void SetNativeSize()
        {
            if (m_Texture == null)
            {
                return;
            }
            if (m_Texture.width > 0 && m_Texture.height > 0)
            {
                // The texture's full size is used here; Unity's RawImage scales it by the uvRect's
                // width and height and first sets anchorMax to anchorMin.
                rectTransform.sizeDelta = new Vector2(m_Texture.width, m_Texture.height);
            }
        }
    }

    public class Text : MaskableGraphic
    {
        private string m_Text = "";
        private Font m_Font;
        private int m_FontSize = 14;

        public virtual string text
        {
            get { return m_Text; }
            set { m_Text = value ?? ""; }
        }

        public Font font
        {
            get { return m_Font; }
            set { m_Font = value; }
        }

        public int fontSize
        {
            get { return m_FontSize; }
            set { m_FontSize = value; }
        }

        // An estimate: a wide (CJK) character takes fontSize, any other half of it.
        private float LineWidth(string line)
        {
            float w = 0f;
            foreach (char ch in line)
            {
                w += ch >= '\u2E80' ? m_FontSize : m_FontSize * 0.5f;
            }
            return w;
        }

        public virtual float preferredWidth
        {
            get
            {
                float widest = 0f;
                foreach (string line in m_Text.Split('\n'))
                {
                    widest = Math.Max(widest, LineWidth(line));
                }
                return widest;
            }
        }

        // An estimate: one fontSize per line, lines wrapped at the rect's width.
        public virtual float preferredHeight
        {
            get
            {
                if (m_Text.Length == 0)
                {
                    return 0f;
                }
                float width = rectTransform.rect.width;
                int lines = 0;
                foreach (string line in m_Text.Split('\n'))
                {
                    float w = LineWidth(line);
                    lines += width > 0f && w > width ? (int)Math.Ceiling(w / width) : 1;
                }
                return lines * m_FontSize;
            }
        }
    }

    // ---- controls ----

    public class Selectable : UIBehaviour
    {
        private bool m_Interactable = true;
        private Graphic m_TargetGraphic;

        public bool interactable
        {
            get { return m_Interactable; }
            set { m_Interactable = value; }
        }

        // As when the control is added in the editor, the target is by default the Graphic on the
        // same object.
        public Graphic targetGraphic
        {
            get
            {
                if (m_TargetGraphic == null && gameObject != null)
                {
                    m_TargetGraphic = GetComponent<Graphic>();
                }
                return m_TargetGraphic;
            }
            set { m_TargetGraphic = value; }
        }

        // A placeholder control without a graphic is given an Image.
        public Image image
        {
            get
            {
                Image found = targetGraphic as Image;
                if (found == null && targetGraphic == null && gameObject != null && gameObject.m_Placeholder)
                {
                    found = GetComponent<Image>();
                    m_TargetGraphic = found;
                }
                return found;
            }
            set { m_TargetGraphic = value; }
        }

        internal bool CanPress()
        {
            // Canvas groups are not consulted here, unlike Unity, where an enclosing CanvasGroup
            // with interactable off also blocks presses.
            return IsActive() && m_Interactable;
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get { return m_OnClick; }
            set { m_OnClick = value; }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            // Any pointer button clicks here, while Unity's Button ignores every button but the
            // left one.
            if (CanPress())
            {
                m_OnClick.Invoke();
            }
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        private bool m_IsOn;
        private ToggleEvent m_OnValueChanged = new ToggleEvent();

        public ToggleEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (m_IsOn == value)
                {
                    return;
                }
                m_IsOn = value;
                m_OnValueChanged.Invoke(value);
            }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            // Any pointer button toggles here, while Unity's Toggle reacts only to the left one.
            if (CanPress())
            {
                isOn = !isOn;
            }
        }
    }

    public class Slider : Selectable
    {
        [Serializable]
        public class SliderEvent : UnityEvent<float>
        {
        }

        private float m_MinValue;
        private float m_MaxValue = 1f;
        private float m_Value;
        private SliderEvent m_OnValueChanged = new SliderEvent();

        public SliderEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        public float minValue
        {
            get { return m_MinValue; }
            set
            {
                m_MinValue = value;
                this.value = m_Value;
            }
        }

        public float maxValue
        {
            get { return m_MaxValue; }
            set
            {
                m_MaxValue = value;
                this.value = m_Value;
            }
        }

        public virtual float value
        {
            get { return m_Value; }
            set
            {
                float v = Mathf.Clamp(value, m_MinValue, m_MaxValue);
                if (v == m_Value)
                {
                    return;
                }
                m_Value = v;
                m_OnValueChanged.Invoke(v);
            }
        }
    }

    public class Scrollbar : Selectable
    {
        private float m_Value;
        private float m_Size = 0.2f;

        public float value
        {
            get { return m_Value; }
            // No event is raised on a change here; Unity's Scrollbar invokes its onValueChanged
            // when the value changes.
            set { m_Value = Mathf.Clamp01(value); }
        }

        public float size
        {
            get { return m_Size; }
            set { m_Size = Mathf.Clamp01(value); }
        }
    }

    public class InputField : Selectable
    {
        [Serializable]
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        [Serializable]
        public class SubmitEvent : UnityEvent<string>
        {
        }

        private string m_Text = "";
        private int m_CharacterLimit;
        private OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        private SubmitEvent m_OnEndEdit = new SubmitEvent();

        public OnChangeEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        /// <summary>
        /// Nothing here ever invokes onEndEdit, since no editing takes place; Unity raises it when
        /// editing ends.
        /// </summary>
        public SubmitEvent onEndEdit
        {
            get { return m_OnEndEdit; }
            set { m_OnEndEdit = value; }
        }

        // 0 means no limit.
        public int characterLimit
        {
            get { return m_CharacterLimit; }
            set
            {
                m_CharacterLimit = Math.Max(0, value);
                text = m_Text;
            }
        }

        public string text
        {
            get { return m_Text; }
            set
            {
                string v = value ?? "";
                if (m_CharacterLimit > 0 && v.Length > m_CharacterLimit)
                {
                    v = v.Substring(0, m_CharacterLimit);
                }
                if (v == m_Text)
                {
                    return;
                }
                m_Text = v;
                m_OnValueChanged.Invoke(v);
            }
        }
    }

    public class Dropdown : Selectable
    {
        [Serializable]
        public class OptionData
        {
            public OptionData()
            {
            }

            public OptionData(string text)
            {
                this.text = text;
            }

            public string text { get; set; }
        }

        [Serializable]
        public class DropdownEvent : UnityEvent<int>
        {
        }

        private List<OptionData> m_Options = new List<OptionData>();
        private int m_Value;
        private DropdownEvent m_OnValueChanged = new DropdownEvent();

        public DropdownEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        public List<OptionData> options
        {
            get { return m_Options; }
            set
            {
                m_Options = value ?? new List<OptionData>();
            }
        }

        // Set to another index (clamped to the options), the value raises onValueChanged.
        public int value
        {
            get { return m_Value; }
            set
            {
                if (value == m_Value || m_Options.Count == 0)
                {
                    return;
                }
                int v = Mathf.Clamp(value, 0, m_Options.Count - 1);
                if (v == m_Value)
                {
                    return;
                }
                m_Value = v;
                m_OnValueChanged.Invoke(v);
            }
        }

        public void ClearOptions()
        {
            m_Options.Clear();
            m_Value = 0;
        }

        public void AddOptions(List<string> options)
        {
            foreach (string s in options)
            {
                m_Options.Add(new OptionData(s));
            }
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public class ScrollRect : UIBehaviour
    {
        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2>
        {
        }

        private RectTransform m_Content;
        private bool m_Horizontal = true;
        private bool m_Vertical = true;
        private Vector2 m_NormalizedPosition = Vector2.zero;
        private ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        // A placeholder scroll view without content is given the usual Viewport/Content child.
        public RectTransform content
        {
            get
            {
                if (m_Content == null && gameObject != null && gameObject.m_Placeholder)
                {
                    m_Content = (transform.FindExisting("Content") ?? transform.Find("Viewport/Content")) as RectTransform;
                }
                return m_Content;
            }
            set { m_Content = value; }
        }

        public bool horizontal
        {
            get { return m_Horizontal; }
            set { m_Horizontal = value; }
        }

        public bool vertical
        {
            get { return m_Vertical; }
            set { m_Vertical = value; }
        }

        public ScrollRectEvent onValueChanged
        {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        // The scroll position is kept as a value (0..1 on each axis); the content is not moved.
        public Vector2 normalizedPosition
        {
            get { return m_NormalizedPosition; }
            set
            {
                if (value == m_NormalizedPosition)
                {
                    return;
                }
                m_NormalizedPosition = value;
                m_OnValueChanged.Invoke(value);
            }
        }

        public float horizontalNormalizedPosition
        {
            get { return m_NormalizedPosition.x; }
            set { normalizedPosition = new Vector2(value, m_NormalizedPosition.y); }
        }

        public float verticalNormalizedPosition
        {
            get { return m_NormalizedPosition.y; }
            set { normalizedPosition = new Vector2(m_NormalizedPosition.x, value); }
        }
    }

    // ---- layout ----

    [RequireComponent(typeof(RectTransform))]
    public abstract class LayoutGroup : UIBehaviour
    {
    }

    public class GridLayoutGroup : LayoutGroup
    {
        private Vector2 m_CellSize = new Vector2(100f, 100f);
        private Vector2 m_Spacing = Vector2.zero;

        public Vector2 cellSize
        {
            get { return m_CellSize; }
            set { m_CellSize = value; }
        }

        public Vector2 spacing
        {
            get { return m_Spacing; }
            set { m_Spacing = value; }
        }
    }

    // ---- masks ----

    [RequireComponent(typeof(RectTransform))]
    public class Mask : UIBehaviour
    {
        public RectTransform rectTransform
        {
            get { return RectOf.Get(this); }
        }

        // Nothing is hit-tested here: every point counts as inside.
        public virtual bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
        {
            return true;
        }
    }

    [RequireComponent(typeof(RectTransform))]
    public class RectMask2D : UIBehaviour
    {
    }

    public class MaskUtilities
    {
        public static int GetStencilDepth(Transform transform, Transform stopAfter)
        {
            // Always 0 here, unlike Unity, which counts the enabled Masks from transform up to
            // stopAfter.
            return 0;
        }

        // The transform of the topmost Canvas above (or on) start, or null.
        public static Transform FindRootSortOverrideCanvas(Transform start)
        {
            Transform found = null;
            for (Transform t = start; t != null; t = t.parent)
            {
                // Sort overrides are not looked at: the topmost Canvas wins even when a nearer one
                // overrides sorting, where Unity returns the nearest such Canvas.
                if (t.gameObject.GetComponents<Canvas>().Length > 0)
                {
                    found = t;
                }
            }
            return found;
        }
    }

    public static class StencilMaterial
    {
        public static Material Add(Material baseMat, int stencilID, Rendering.StencilOp operation, Rendering.CompareFunction compareFunction, Rendering.ColorWriteMask colorWriteMask, int readMask, int writeMask)
        {
            // The base material comes back unchanged and nothing is counted, so Remove has nothing
            // to release; Unity hands out a shared, reference-counted copy with the stencil
            // settings.
            return baseMat;
        }

        public static void Remove(Material customMat)
        {
        }
    }

    // ---- mesh effects ----

    public abstract class BaseMeshEffect : UIBehaviour
    {
        public abstract void ModifyMesh(VertexHelper vh);
    }

    public class Shadow : BaseMeshEffect
    {
        private Color m_EffectColor = new Color(0f, 0f, 0f, 0.5f);

        public Color effectColor
        {
            get { return m_EffectColor; }
            set { m_EffectColor = value; }
        }

        /// <summary>
        /// Adds no vertices here, and Outline inherits this empty body; in Unity, Shadow adds an
        /// offset copy of the mesh and Outline adds four.
        /// </summary>
        public override void ModifyMesh(VertexHelper vh)
        {
        }
    }

    public class Outline : Shadow
    {
    }

    // Vertices and triangle indices of a UI mesh.
    public class VertexHelper
    {
        private readonly List<UIVertex> m_Vertices = new List<UIVertex>();
        private readonly List<int> m_Indices = new List<int>();

        public int currentVertCount
        {
            get { return m_Vertices.Count; }
        }

        public int currentIndexCount
        {
            get { return m_Indices.Count; }
        }

        public void Clear()
        {
            m_Vertices.Clear();
            m_Indices.Clear();
        }

        public void AddVert(UIVertex v)
        {
            m_Vertices.Add(v);
        }

        public void AddTriangle(int idx0, int idx1, int idx2)
        {
            m_Indices.Add(idx0);
            m_Indices.Add(idx1);
            m_Indices.Add(idx2);
        }

        // Four corners, as two triangles 0-1-2 and 2-3-0.
        public void AddUIVertexQuad(UIVertex[] verts)
        {
            int start = m_Vertices.Count;
            for (int i = 0; i < 4; i++)
            {
                m_Vertices.Add(verts[i]);
            }
            AddTriangle(start, start + 1, start + 2);
            AddTriangle(start + 2, start + 3, start);
        }

        public void SetUIVertex(UIVertex vertex, int i)
        {
            m_Vertices[i] = vertex;
        }

        // The vertices of every triangle in order, three per triangle.
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            if (stream == null)
            {
                return;
            }
            stream.Clear();
            foreach (int i in m_Indices)
            {
                stream.Add(m_Vertices[i]);
            }
        }
    }
}
