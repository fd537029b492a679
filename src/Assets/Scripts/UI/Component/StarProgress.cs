/*
 * Draws a row of stars from a hidden StarSlot template. LoadStars destroys the old stars, clones
 * max new ones into starSpace and lights the first cur of them. It then widens bkImage to fit the
 * grid. ResetStars can later change how many are lit without rebuilding.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component
{

    public class StarProgress : MonoBehaviour
    {
        [HideInInspector]
        public List<StarSlot> _lstStarSlots = new List<StarSlot>();

        public Image bkImage;
        public StarSlot starSlot;
        public Transform starSpace;
        public float addLength = 20.0f;

        public void LoadStars(int max, int cur)
        {
            ClearStars();
            starSlot.gameObject.SetActive(true);
            for (int index = 0; index < max; index++)
            {
                StarSlot newSlot = GameObject.Instantiate(starSlot);
                newSlot.transform.SetParent(starSpace);
                newSlot.transform.localScale = Vector3.one;
                _lstStarSlots.Add(newSlot);
            }
            ResetStars(cur);

            GridLayoutGroup originalGridLay = starSpace.GetComponent<GridLayoutGroup>();
            // Width is cells plus the gaps between them plus padding; with cellSize.x 40,
            // spacing.x 10, max 3 and addLength 20, that gives 120+20+20=160. With max 0, the
            // width becomes addLength minus spacing.x.
            float length = originalGridLay.cellSize.x * max + originalGridLay.spacing.x * (max - 1) + addLength;
            float height = bkImage.rectTransform.rect.height;
            // Only the width changes; the current rect height is kept.
            bkImage.GetComponent<RectTransform>().sizeDelta = new Vector2(length, height);
            starSlot.gameObject.SetActive(false);
        }

        public void ResetStars(int cur)
        {
            for (int j = 0; j < _lstStarSlots.Count; j++)
            {
                // Slot j is lit when j < cur, so cur 2 of 5 lights slots 0 and 1; cur at or below
                // 0 lights none, and cur above the count lights all.
                _lstStarSlots[j].Reset(cur > j);
            }
        }

        public void ClearStars()
        {
            foreach (var item in _lstStarSlots)
            {
                Destroy(item.gameObject);
            }
            _lstStarSlots.Clear();
        }
    }
}
