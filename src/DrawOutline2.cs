/*
 * Each frame, pushes the width and colour into TargetMaterial, then queues every submesh of every
 * MeshFilter under each target to be drawn again with that material on MainCamera. Null entries in
 * targets are skipped.
 */
using UnityEngine;

public class DrawOutline2 : PostEffectsBase
{
    public GameObject[] targets;

    [Range(0.0f, 1.0f)]
    public float width = 0.05f;
    public Color color = Color.green;
    MeshFilter[] meshFilters;
    // Update is called once per frame
    void Update()
    {
        if (TargetMaterial != null && targets != null)
        {
            TargetMaterial.SetFloat("_Width", width);
            TargetMaterial.SetColor("_Color", color);
            for (int i = 0; i < targets.Length; i++)
            {
                if (targets[i] == null)
                    continue;
                meshFilters = targets[i].GetComponentsInChildren<MeshFilter>();
                for (int j = 0; j < meshFilters.Length; j++)
                {
                    // DrawMesh draws a single submesh, so it is called once per submesh index.
                    for (int k = 0; k < meshFilters[j].sharedMesh.subMeshCount; k++)
                    {
                        Graphics.DrawMesh(meshFilters[j].sharedMesh, meshFilters[j].transform.localToWorldMatrix, TargetMaterial, 0, MainCamera, k);
                    }
                }
            }
        }
    }
}    
