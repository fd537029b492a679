/*
 * Contract for a skill prop that Init configures from SkillPropData and Use triggers.
 */
using UnityEngine;
using Assets.Scripts.kitchensPanel;
namespace Assets.Scripts.kitchensPanelNew.SkillProp
{
    public interface ISkillProp
    {
        string SkillID { get; }

        int SkillPropID { get; }


        void Init(SkillPropData tmpData);

        void Use();
    }
}
