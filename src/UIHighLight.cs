/*
 * Every frame, in edit mode too, gives the Image its own copy of the default material once, then
 * sets that material's color to (Light, Light, Light, 1), with Light held to 0.5–3 in the
 * Inspector.
 */
using UnityEngine;

/// <summary>
/// 点击人物图片襟微发光  使用图片资源是真彩色的
/// </summary>
[ExecuteInEditMode] //在编辑状态立即执行Update函数
public class UIHighLight : MonoBehaviour
{
    [Range(0.5f, 3)]
    public float Light = 1;
    void Start()
    {
    }

    void Update()
    {
        UnityEngine.UI.Graphic graphic = gameObject.GetComponent<UnityEngine.UI.Image>();
        if (graphic.material == graphic.defaultMaterial)
            graphic.material = new Material(graphic.material);
        graphic.material.color = new Color(Light, Light, Light, 1);
    }
}
