using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// 其他数据...
    /// </summary>
    public class DataOthers : UserDataBase
    {
    }
}
