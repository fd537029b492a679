/*
 * Serializable record pairing an integer id with an array of message objects.
 */
using System;

namespace Assets.Scripts.FrameWork.Data
{
    [Serializable]
    public class GameEventData
    {
        public int id = 0;

        public Object[] msgs;
    }
}
