using UnityEngine;

namespace Assets.Scripts.UI.Viewer.MainInter
{
    public class NGPBtnCtr : MonoBehaviour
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
