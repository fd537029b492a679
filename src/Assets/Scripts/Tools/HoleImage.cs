/*
 * An Image whose stencil test is the reverse of the stock one, so it draws only where the
 * enclosing masks have not marked the stencil and the mask shapes become holes in it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;
using UnityEngine.EventSystems;
namespace Assets.Scripts.Tools
{
    public class HoleImage : Image
    {
        public override Material GetModifiedMaterial(Material baseMaterial)
        {
            Material toUse = baseMaterial;
            if (m_ShouldRecalculateStencil)
            {
                Transform rootCanvas = MaskUtilities.FindRootSortOverrideCanvas(transform);
                m_StencilValue = maskable ? MaskUtilities.GetStencilDepth(transform, rootCanvas) : 0;
                m_ShouldRecalculateStencil = false;
            }

            var maskComponent = GetComponent<Mask>();

            if (m_StencilValue > 0)
            {
                // When this object carries its own active Mask, the base material is returned
                // unchanged.
                if (maskComponent == null || !maskComponent.IsActive())
                {
                    // With stencil depth 2, the reference and read mask are both 3, so a pixel is
                    // drawn only where the stencil differs from 3. A write mask of 0 leaves the
                    // stencil untouched.
                    var maskMat = StencilMaterial.Add(toUse, (1 << m_StencilValue) - 1, StencilOp.Keep, CompareFunction.NotEqual,
                        ColorWriteMask.All, (1 << m_StencilValue) - 1, 0);
                    // The previous stencil material is released from the StencilMaterial cache
                    // before the new one replaces it.
                    StencilMaterial.Remove(m_MaskMaterial);
                    m_MaskMaterial = maskMat;
                    toUse = m_MaskMaterial;
                }
            }
            return toUse;
        }
    }
}
