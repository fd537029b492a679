using UnityEngine;

/// <summary>
/// The other half of UVmove: the renderer's materials and the texture offset given to them.
/// </summary>
public partial class UVmove
{
    private Material[] materials;

    private Vector2 Offset;
}
