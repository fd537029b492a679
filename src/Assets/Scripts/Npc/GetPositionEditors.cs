/*
 * Empty MonoBehaviour that adds no behavior to its GameObject.
 */
using UnityEngine;

namespace Assets.Scripts.Npc
{
    public class GetPositionEditors : MonoBehaviour
    {
    }
}
