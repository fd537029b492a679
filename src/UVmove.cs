using UnityEngine;
//贴图流动
public partial class UVmove : MonoBehaviour
{
    public float offset_x; //x上贴图的流动速度
    public float offset_y; //y上贴图的流动速度
    float tTime;

    // Use this for initialization
    void Start()
    {
        // Renderer.materials returns per-renderer instances, so other objects sharing the material
        // do not scroll.
        materials = GetComponent<Renderer>().materials; // 材质球
    }

    // Update is called once per frame
    void Update()
    {
        tTime = Time.time;
        for (int i = 0; i < materials.Length; i++)
        {
            // Offset grows with elapsed time, so speeds are UV units per second. The same offset
            // is applied to every material.
            Offset.x = tTime * offset_x;
            Offset.y = tTime * offset_y;
            materials[i].mainTextureOffset = Offset; //贴图位置offset
        }
    }

    void  OnDestroy()
    {
        materials = null;
    }
}
