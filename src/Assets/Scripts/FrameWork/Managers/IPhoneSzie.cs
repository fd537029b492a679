/*
 * Holds a device model name with its screen height and width, all set by the constructor.
 */
using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers
{
    public struct IPhoneSzie
    {
        public string model;
        public int height;
        public int width;
        public IPhoneSzie(string _model, int _height, int _width)
        {
            model = _model;
            height = _height;
            width = _width;
        }
    }
}
