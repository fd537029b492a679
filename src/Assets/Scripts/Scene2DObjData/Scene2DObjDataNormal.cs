/*
 * Scene object record adding nothing to the fields of Scene2DObjDataBase.
 */
namespace Assets.Scripts.Scene2DObjData
{
    public class Scene2DObjDataNormal:Scene2DObjDataBase
    {
         
    }
}
