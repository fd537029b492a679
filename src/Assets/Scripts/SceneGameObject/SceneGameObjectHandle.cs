/*
 * Shows one effect child object at a time and records the choice in the saved scene data. Start
 * indexes the inspector list by GameObject name. InitObjEffect reapplies the type saved under this
 * object's name. SetEffect turns on the object named "effect_" + type, hides the previous one and
 * saves the type back. InitObjEffect should run after Start; before that the dictionary is empty,
 * so every lookup fails and logs an error.
 */
using Assets.Scripts.FrameWork.Managers;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.SceneGameObject
{
    public class SceneGameObjectHandle : MonoBehaviour
    {
        public List<GameObject> effects = new List<GameObject>();

        private Dictionary<string, GameObject> dicEffects = new Dictionary<string, GameObject>();

        private GameObject currentEffect = null;

        private void Start()
        {
            if (effects != null)
            {
                foreach (GameObject efc in effects)
                {
                    // When names repeat, only the first object with that name is kept.
                    if (!dicEffects.ContainsKey(efc.name))
                    {
                        dicEffects.Add(efc.name, efc);
                    }
                }
            }
        }

        public void InitObjEffect()
        {
            if(TSingleBehaviour<GameDataManager>.Instance.ExUserData.Scene.objsEffect.ContainsKey(gameObject.name))
            {
                SetEffect(TSingleBehaviour<GameDataManager>.Instance.ExUserData.Scene.objsEffect[gameObject.name]);
            }
        }

        public void SetEffect(string type)
        {
            // "0" or an empty type means no effect: it returns without hiding the current effect
            // or touching saved data.
            if (type == "0" || string.IsNullOrEmpty(type)) {
                return;
            }
            // Example: type "2" looks up the child named "effect_2".
            string keyName = "effect_" + type;
            if (dicEffects.ContainsKey(keyName))
            {
                dicEffects[keyName].SetActive(true);
                // The new effect is shown before the old one is hidden; choosing the same object
                // again leaves it on.
                if (currentEffect != null && currentEffect != dicEffects[keyName])
                {
                    currentEffect.SetActive(false);
                }
                currentEffect = dicEffects[keyName];
                // The type is saved only when its effect object was found.
                TSingleBehaviour<GameDataManager>.Instance.ExUserData.Scene.ChangeObjEffectType(gameObject.name,type);
            }
            else {
                Debug.LogError("类型" + type + "的特效的gameObjec没有挂在:" + gameObject.name + "的SceneGameObjectHandle组件上，请检查！");
            }
        }

        private void Update()
        {
        }

    }
}
