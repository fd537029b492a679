/*
 * Contract for a guest skill that Init binds to a panel, client item, special and skill id.
 * Execute runs it for a track event, with an optional completion callback and extra data. The
 * flags tell how it behaves.
 */
using Assets.Scripts.KitchensPanelClient;
using Assets.Scripts.kitchensPanel;
using System;

namespace Assets.Scripts.kitchensPanelNew.Skill
{
    public interface IGuestSkill
    {
        void Init(kitchensPanel.KitchensPanelNew panel, KitchensClientItemNew item, KitchensClientSpecialNew special, string skillID);

        void Execute(EnumTrackEvent trackevent, Action completeAction = null, params object[] datas);

        string SkillID { get; }

        Class_skill SkillData { get; }


        bool PlayEspeciallyHappyWhenComplete { get;}


        bool SequenceOrder { get;  }


        bool SatisfactionDownEnable { get; }

    }
}
