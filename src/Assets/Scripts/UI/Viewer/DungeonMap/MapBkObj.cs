/*
 * Marks a map background prefab. It lists the special slots, end effects and upgrade slots that
 * MapBkSlot registers with the panel, and in Awake it starts its own effect in the DungeonMapPanel
 * pool group when an effect name is set.
 */
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.UI.Component.Effect;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.Viewer.DungeonMap
{
    public class MapBkObj : MonoBehaviour
    {
        public List<SpecialDungeonSlot> _lstSpecialDungeonSlot = new List<SpecialDungeonSlot>();
        public List<DungeonMapEndEffect> _lstEndEffectSlot = new List<DungeonMapEndEffect>();
        public List<DungeonUpgradeSlot> _lstDungeonUpgradeSlot = new List<DungeonUpgradeSlot>();
        [HideInInspector]
        public TemplateEffectCachePlay effect;

        void Awake()
        {
            effect = GetComponent<TemplateEffectCachePlay>();
            if (effect.effectName != string.Empty)
            {
                effect.SetGroupName(EnumPoolGroupName.PoolGroup_DungeonMapPanel, 0);
                effect.showEffect(true);
            }
        }
    }
}
