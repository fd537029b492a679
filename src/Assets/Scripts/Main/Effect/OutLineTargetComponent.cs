using UnityEngine;

namespace Assets.Scripts.Main.Effect
{
    /// <summary>
    /// 高亮显示目标
    /// Outline of one target, added on demand by FocusOutlineCtrl. Between StartRender and StopRender
    /// each frame draws every submesh of the target's meshes again with the outline material, the way
    /// DrawOutline2 does, width and color going to the shader's _Width and _Color.
    /// </summary>
    public class OutLineTargetComponent : MonoBehaviour
    {
        /// <summary>
        /// Shader of the outline material shared by every target.
        /// </summary>
        public static string OutlineShaderName = "Custom/Outline";

        private static Material sOutlineMaterial;

        public float width = 0.05f;
        public Color color = Color.yellow;

        private bool mIsRendering;
        private MeshFilter[] mMeshFilters;

        public bool IsRendering
        {
            get { return mIsRendering; }
        }

        private static Material OutlineMaterial
        {
            get
            {
                if (sOutlineMaterial == null)
                {
                    Shader shader = Shader.Find(OutlineShaderName);
                    if (shader != null)
                    {
                        sOutlineMaterial = new Material(shader);
                    }
                }
                return sOutlineMaterial;
            }
        }

        /// <summary>
        /// Starts outlining; the meshes are those under the target now.
        /// </summary>
        public void StartRender()
        {
            mMeshFilters = GetComponentsInChildren<MeshFilter>();
            mIsRendering = true;
        }

        public void StopRender()
        {
            mIsRendering = false;
            mMeshFilters = null;
        }

        private void Update()
        {
            if (!mIsRendering || mMeshFilters == null)
            {
                return;
            }
            Material material = OutlineMaterial;
            if (material == null)
            {
                return;
            }
            material.SetFloat("_Width", width);
            material.SetColor("_Color", color);
            for (int i = 0; i < mMeshFilters.Length; i++)
            {
                // A mesh destroyed since StartRender is skipped.
                if (mMeshFilters[i] == null || mMeshFilters[i].sharedMesh == null)
                {
                    continue;
                }
                Mesh mesh = mMeshFilters[i].sharedMesh;
                for (int k = 0; k < mesh.subMeshCount; k++)
                {
                    Graphics.DrawMesh(mesh, mMeshFilters[i].transform.localToWorldMatrix, material, gameObject.layer, null, k);
                }
            }
        }
    }
}
