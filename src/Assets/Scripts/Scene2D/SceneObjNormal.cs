using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    /// <summary>
    /// 普通场景物件
    /// </summary>
    public class SceneObjNormal : SceneObjBase
    {
        
    }
}
