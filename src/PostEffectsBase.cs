using UnityEngine;

/// <summary>
/// Base of the camera effects: the material made from the effect's shader, and the camera it is on.
/// </summary>
public class PostEffectsBase : MonoBehaviour
{
    public Shader shader;

    private Material mTargetMaterial;

    /// <summary>
    /// Null while no shader is set.
    /// </summary>
    protected Material TargetMaterial
    {
        get
        {
            if (mTargetMaterial == null && shader != null)
            {
                mTargetMaterial = new Material(shader);
            }
            return mTargetMaterial;
        }
    }

    protected Camera MainCamera
    {
        get { return GetComponent<Camera>(); }
    }
}
