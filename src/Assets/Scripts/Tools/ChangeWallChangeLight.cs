/*
 * Applies one light-map texture to the first material of every object tagged "floor". While
 * enabled, the component listens for Game_ChangeWallLightMap and reapplies the texture on enable
 * and on each such event. It stops listening on disable and on destroy. The tagged objects are
 * searched again on every apply, so floors created later are picked up.
 */
using Assets.Scripts.Event;
using UnityEngine;

namespace Assets.Scripts.Tools
{
    public class ChangeWallChangeLight : MonoBehaviour
    {
        public GameObject[] floor;
        public Texture2D lightMap;

        void Start()
        {

        }

        private void OnDestroy()
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Game_ChangeWallLightMap, OnChangeLightMap);
            floor = null;
            lightMap = null;
        }

        private void OnEnable()
        {
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Game_ChangeWallLightMap, OnChangeLightMap);
            ChangeFloorLightMap();
        }

        private void OnDisable()
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Game_ChangeWallLightMap, OnChangeLightMap);
        }

        private void OnChangeLightMap(CoreEvent<bool> e)
        {
            ChangeFloorLightMap();
        }

        private void ChangeFloorLightMap()
        {
            floor = GameObject.FindGameObjectsWithTag("floor");
            if (floor != null)
            {
                int len = floor.Length;
                for (int i = 0; i < len; ++i)
                {
                    MeshRenderer t = floor[i].GetComponent<MeshRenderer>();
                    if (t != null)
                    {
                        // Reading Renderer.materials gives this renderer its own material
                        // instances, so the texture change does not reach other renderers sharing
                        // that material.
                        t.materials[0].SetTexture("_LightMap", lightMap);
                    }
                }
            }
        }
    }
}
