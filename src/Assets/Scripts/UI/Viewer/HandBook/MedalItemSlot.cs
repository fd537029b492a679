/*
 * Fills one logical column of medal slots in a scroll list. Reset(index) hands each child the
 * shared medalSpace and a flat index of column times slots per column plus position, so with 3
 * slots column 2 covers 6, 7 and 8.
 */
using System.Collections.Generic;
using Assets.Scripts.UI.Component;
using UnityEngine;

namespace Assets.Scripts.UI.Viewer.HandBook
{
    public class MedalItemSlot : UIScrollSlot
    {
        public List<MedalSlot> _lstMedalSlots = new List<MedalSlot>();
        public HandBook_MedalSpace medalSpace;

        [HideInInspector]
        public int indexId;

        public override void Reset(int index)//index为逻辑列
        {
            indexId = index;
            for(int i = 0; i < _lstMedalSlots.Count; i++)
            {
                _lstMedalSlots[i].medalSpace = medalSpace;
                _lstMedalSlots[i].Init(indexId * _lstMedalSlots.Count + i);//每逻辑列有几个奖励物体
            }
        }
    }
}
