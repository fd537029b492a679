/*
 * Holds two inspector-filled lists of Transforms, one for dungeon positions and one for gift
 * positions.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.Viewer.DungeonMap
{
    public class DungeonSlotPosSpace : MonoBehaviour
    {
        public List<Transform> _lstDungeonPos = new List<Transform>();
        public List<Transform> _lstGiftPos = new List<Transform>();
    }
}
