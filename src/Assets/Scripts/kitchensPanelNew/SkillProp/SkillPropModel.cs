/*
 * Base for skill props. Init copies the skill id and prop id from a SkillPropData into read-only
 * properties, and subclasses override the empty Use.
 */
using UnityEngine.Events;

namespace Assets.Scripts.kitchensPanelNew.SkillProp
{
    public class SkillPropBase : UnityEngine.MonoBehaviour, ISkillProp
    {
        private string _skillId;

        public string SkillID => _skillId;

        private int _skillPropId;

        public int SkillPropID => _skillPropId;

        /// <summary>
        /// Read SkillID and SkillPropID only after Init; before it they are null and 0.
        /// </summary>
        public void Init(SkillPropData tmpData)
        {
            _skillId = tmpData.skillId;
            _skillPropId = tmpData.skillPropId;
        }

        public virtual void Use()
        {
          
        }
    
        void Start()
        {
        
        }

        void Update()
        {
        
        }
    }

    public class SkillPropData
    {
        public string skillId;         /**<  技能Id > */
        public int skillPropId;
    }
}
