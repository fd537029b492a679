/*
 * A mesh effect that spreads UI text by shifting each character's quad right by _textSpacing times
 * the character's index, so the first character stays put.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Tools
{
    [AddComponentMenu("UI/Effects/TextSpacing")]
    public class TextSpacing : BaseMeshEffect
    {
        public float _textSpacing = 1 ;//间距值


        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive() || vh.currentVertCount == 0)
                return;
            List<UIVertex> verts = new List<UIVertex>();
            vh.GetUIVertexStream(verts);
            int count = vh.currentIndexCount;
            // The stream holds six vertices per character while the mesh keeps four per quad, so
            // stream index i belongs to character i/6. Stream vertices 0, 1 and 2 map to quad
            // vertices 0, 1 and 2, and stream vertex 4 maps to quad vertex 3. For example, i = 10
            // is character 1 and is written to mesh vertex 4*1 + 3 = 7.
            int i = 6;//使第1个文字不发生变化
            for (; i < count; i += 1)
            {
                UIVertex vert = verts[i];
                vert.position += new Vector3(_textSpacing * (i / 6), 0, 0);
                verts[i] = vert;
                if(i % 6 <= 2)
                {
                     vh.SetUIVertex(vert, (i/6)*4 + i % 6);                    
                }
                if (i % 6 == 4)
                {
                    vh.SetUIVertex(vert, ((i / 6) * 4) + (i % 6) - 1);
                }
                
               //改变第i个字体
            }
        }
    }
}
