/*
 * Holds one level task's settings as public fields on a component so they show in the Unity
 * inspector. Init fills part of them from a Class_task, and turns two numeric codes into Chinese
 * display labels. Init leaves the other fields, such as wait_time, the drops and the theme values,
 * as they were.
 */
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Editortool
{
    public class EditorKitchensInfo : MonoBehaviour
    {
        public string ID;

        public string Difficult_Type;

        public string End_Type;

        public int End_Parameter;

        public int Level_type;

        public int Level_goal;

        public int Challenge_type;

        public int Challenge_goal;

        public float[] wait_time;

        public string need_id;

        public string Library_id;

        public string Drop1;

        public string Drop2;

        public string Melt_time;

        public int start_guest;

        public int IsRookie;

        public string ThemeName;

        public string ThemeEffect;

        public string LoadingEffect;

        public int ChapterId;

        public string LevelShow;

        public int SpecialConditions;

        public int LevelMode;

        public int ModeParm1;

        public int ModeParm2;

        public int ModeParm3;

        public int RaceId;

        public int ToolMaxLevel;

        public string LevelUpgrade;

        public Struct_Burst2Int CollectionGet;

        public int ApReduce;

        public int Level_Exp;

        public int[] Item_Canuse;

        public int Recommend_props;

        public void Init(Class_task task)
        {
            // A null task leaves every field unchanged.
            if ((task != null))
            {
                ID = task.ID;

                // Only code 1 gives the normal label. Any other value, such as 0 or 2, gives the
                // hard label.
                Difficult_Type = ((task.Difficult_Type == 1) ? "普通" : "困难");

                // Code 1 gives the time-mode label. Any other value gives the customer-mode label,
                // so End_Parameter is read against that mode.
                End_Type = ((task.End_Type == 1) ? "时间模式" : "顾客模式");

                End_Parameter = task.End_Parameter;

                Level_type = task.Level_type;

                Level_goal = task.Level_goal;

                Challenge_type = task.Challenge_type;

                Challenge_goal = task.Challenge_goal;

                need_id = task.need_id;

                Library_id = task.Library_id;

                start_guest = task.start_guest;

                IsRookie = task.IsRookie;

                ChapterId = task.ChapterId;
            }
        }
    }
}
