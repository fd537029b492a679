/*
 * Holds one ad callback's outcome: its label, a success flag and an error message.
 */
namespace Assets.Scripts.UpSDK
{
    public class DataADCallBack
    {
        /// <summary>
        /// 广告唯一标识
        /// </summary>
        public string AdLabel;
        public bool Result;
        public string ErrorMsg;
    }
}
