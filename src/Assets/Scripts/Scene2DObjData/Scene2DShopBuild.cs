using UnityEngine;

namespace Assets.Scripts.Scene2DObjData
{
    /// <summary>
    /// Component with empty Start and Update, so attaching it has no effect yet.
    /// </summary>
    public class Scene2DShopBuild : MonoBehaviour
    {
        // Start is called before the first frame update
        void Start()
        {
            
        }

        // Update is called once per frame
        void Update()
        {
            
        }
    }
}
