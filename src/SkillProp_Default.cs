/*
 * A skill prop whose Use and Unity callbacks are empty, so using it has no effect.
 */
using UnityEngine;
using Assets.Scripts.kitchensPanelNew;

public class SkillProp_Default : Assets.Scripts.kitchensPanelNew.SkillProp.SkillPropBase
{
    void Start()
    {

    }

    public override void Use()
    {
    }

    void Update()
    {

    }
}
