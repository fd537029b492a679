/*
 * Rebuilds a row of RawImages inside imageGrid from a list of material keys. Each call destroys
 * the clones from the previous call, then clones the imageSlot template once per key whose
 * Class_material row is non-null. Each clone's texture is spawned from the given pool.
 */
using Assets.Scripts.FrameWork.Managers;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component
{

    public class ShowRawImageArray : MonoBehaviour
    {
        [HideInInspector]
        public List<RawImage> _lstImageSlots = new List<RawImage>();
        public RawImage imageSlot;
        public Transform imageGrid;

        public void Init(string[] strs,string poolName)
        {
            // The template is activated before cloning so the clones start active, and it is
            // hidden again at the end so only the clones show.
            imageSlot.gameObject.SetActive(true);
            foreach (RawImage slot in _lstImageSlots)
            {
                Destroy(slot.gameObject);
            }
            _lstImageSlots.Clear();

            foreach (var str in strs)
            {
                // A key whose row is null is skipped, so the number of images can be lower than
                // strs.Length.
                var data = Class_material.Data[str];
                if (data != null)
                {
                    RawImage newSlot = GameObject.Instantiate(imageSlot);
                    newSlot.transform.SetParent(imageGrid);
                    newSlot.texture = TSingleBehaviour<PoolManager>.Instance.Spawn(data.ResourceName, poolName, typeof(Texture)) as Texture;
                    // Sizes the image to its texture; scale and position are then reset, which
                    // SetParent alone does not do.
                    newSlot.SetNativeSize();
                    newSlot.transform.localScale = Vector3.one;
                    newSlot.transform.localPosition = Vector3.zero;
                    _lstImageSlots.Add(newSlot);
                }
            }
            imageSlot.gameObject.SetActive(false);
        }
    }
}
