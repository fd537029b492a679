/*
 * Recycles a small pool of views to show a grid of cells inside a ScrollRect. On the first
 * refresh, setupAdapterView reads the cell size and spacing from a child GridLayoutGroup, removes
 * its children and builds the pool. Each refresh then sizes the content for the current cell count
 * and redraws the visible lines. Scrolling sends the normalized offset through dealMove: calcRange
 * turns it into the first and last visible line, Range keeps only the lines not yet drawn, and
 * showContent binds each of those cells to a pooled view through getView and places it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


[RequireComponent(typeof(ScrollRect))]
public abstract partial class AdapterView<D, V> : UIView where D : UIData where V : UIView
{
    /// <summary>
    /// Prefab that genView clones for each pooled view; it must carry a V component.
    /// </summary>
    public GameObject template;

    #region field

    private RectTransform contentRect; // content view
    private ScrollRect mScrollRect; // ScrollRect componet
    /// <summary>
    /// blockSize is one cell plus its spacing, the step between lines and columns; curOffset holds
    /// the last normalized scroll position so refresh can redraw at the same place.
    /// </summary>
    private Vector2 cellSize, spacing, blockSize, contentSize, curOffset; // grid cell, its spacing, cell + spacing, content size, scroll offset

    /// <summary>
    /// Cells per line across the scroll direction, computed in setupAdapterView; it stays 1 until
    /// then.
    /// </summary>
    private int batchNum = 1; // per batch show cell number
    /// <summary>
    /// Number of lines needed for cellNum cells, set by refresh; calcRange clamps line indices to
    /// it.
    /// </summary>
    private int maxLine; // current line (rect transform will show)  



    [HideInInspector]
    public V[] viewCaches; // view caches of current rects
    /// <summary>
    /// When set, the pool gets cellNum + 1 views, counted once at setup, and the ScrollRect
    /// component is disabled.
    /// </summary>
    public bool isFixed; // whether content overshoot the content rect, it very important to the performance


    #region refresh addendum
    /// <summary>
    /// Content length minus viewport length along the scroll axis, set by refresh; multiplied by
    /// the normalized offset it gives the scrolled distance in pixels.
    /// </summary>
    private float deltaDist; // overshoot scroll distance
    private Range _range;
    private Range range
    {
        get
        {
            if (_range == null)
            {
                _range = new Range();
            }
            return _range;
        }
    }

    #endregion

    /// <summary>
    /// Makes setupAdapterView build the pool only once; clear resets it so the next refresh
    /// rebuilds.
    /// </summary>
    private bool isInited = false; // whether initial the adapter view

    private GameObject contentObj;

    #endregion  



    #region plublic

    public int cellNum
    {
        get { return getCount(); }
    }

    public abstract int getCount();
    public abstract D getItem(int position);
    public abstract int getItemId(int position);
    /// <summary>
    /// Receives the pooled view picked for a position and returns the view that showContent then
    /// activates and places.
    /// </summary>
    public abstract V getView(int position, V view);
    public abstract bool isEmpty();


    #endregion



    #region promperity abbreviation


    protected RectTransform viewRect
    {
        get { return transform as RectTransform; }
    }

    public bool horizontal
    {
        get { return scrollRect.horizontal; }
    }

    protected ScrollRect scrollRect
    {
        get
        {
            if (mScrollRect == null)
                mScrollRect = GetComponent<ScrollRect>();
            return mScrollRect;
        }
    }

    #endregion



    protected AdapterView()
    {
        // Normalized (0,1) is the top for a vertical ScrollRect and the left for a horizontal one,
        // so the first refresh starts there.
        curOffset = new Vector2(0f, 1f);
    }

    protected void Awake()
    {
        // init is the subclass hook and may call refresh; the listener then stores each new offset
        // so a later refresh redraws at the same position.
        init(this);
        scrollRect.onValueChanged.AddListener((offset) =>
        {
            curOffset = offset;
            dealMove(offset);
        });
    }

    protected virtual void OnScrollMove() { }

    /// <summary>
    /// deal with the onScrollChange event, dynamic refresh the nearby range view
    /// </summary> 
    private void dealMove(Vector2 offset)
    {
        int begin = 0, end = 0;
        calcRange(offset, out begin, out end);
        // Range works in lines, so its bounds are multiplied by batchNum to get cell indices for
        // showContent.
        if (range.test(begin, end))
        {
            showContent(batchNum * range.addBegin, batchNum * range.addEnd);
        }

        OnScrollMove();
    }


    /// <summary>
    /// calc the range first index## last index #
    /// </summary>
    /// <param name="offset">the content rect offset</param>
    /// <param name="startIdx">the first index</param>
    /// <param name="endIdx">the last index</param>
    private void calcRange(Vector2 offset, out int startIdx, out int endIdx)
    {
        float dist;
        if (scrollRect.vertical)
        {
            dist = deltaDist * (1 - offset.y);
            startIdx = ensureRange((int)(dist / blockSize.y));
            dist += viewRect.rect.height;
            endIdx = ensureRange((int)(dist / blockSize.y));
        }
        else
        {
            // Horizontal normalized x is 0 at the left, so it is used as is.
            dist = deltaDist * (offset.x);
            startIdx = ensureRange((int)(dist / blockSize.x));
            dist += viewRect.rect.width;
            endIdx = ensureRange((int)(dist / blockSize.x));
        }



    }



    /// <summary>
    /// ensure the range index 
    /// </summary>
    /// <param name="idx"></param>
    /// <returns></returns>
    private int ensureRange(int idx)
    {
        // Clamps to [0, maxLine - 1]; with maxLine 0 any input returns -1.
        if (idx < 0)
        {
            idx = 0;
        }
        else if (idx >= maxLine)
        {
            idx = maxLine - 1;
        }

        return idx;
    }



    /// <summary>
    /// show things which within the rect range
    /// </summary>
    /// <param name="start">start index</param>
    /// <param name="end">end index</param>
    private void showContent(int start, int end)
    {
        if (start < 0)
        {
            start = 0;
        }
        if (end > cellNum)
        {
            end = cellNum;
        }

        // Takes one extra cell past end when the span is smaller than the pool and another cell
        // exists.
        if ((end - start) < viewCaches.Length && end + 1 <= cellNum)
        {
            end = end + 1;
        }

        Vector2 pos = Vector2.zero;
        for (int num = start; num < end; num++)
        {
           
            try
            {
                int line = num / batchNum;
                int idx = num % batchNum;

                V temp = viewCaches[num % viewCaches.Length];

              

                temp = getView(num, temp);
                if (!temp.gameObject.activeSelf) temp.gameObject.SetActive(true);

                // Pooled views use a top-left anchor and pivot, so x grows to the right and y goes
                // negative downward.
                if (horizontal)
                {
                    pos.x = line * blockSize.x;
                    pos.y = -idx * blockSize.y;
                }
                else
                {
                    pos.x = idx * blockSize.x;
                    pos.y = -line * blockSize.y;
                }

                temp.rectTrans.localScale = Vector3.one;
                temp.rectTrans.anchoredPosition = pos;
            }
            catch (Exception e)
            {
                // A failure in one cell is logged and the loop moves on to the next cell.
                UnityEngine.Debug.LogError(string.Format("Num: {0} => {1}", num, e));
            }
        }
    }



    /// <summary>
    /// set up the container, calc width & height & blockSize
    /// </summary>
    /// <returns></returns>
    private bool setupAdapterView()
    {
        if (isInited) return true;
        isInited = true;  
        

        // A GridLayoutGroup in the children is required. Its sizes are read, then in play mode it
        // is disabled so it stops placing the pooled views, which are placed here by hand.
        var layout = transform.GetComponentInChildren<GridLayoutGroup>();

        // The grid's object becomes the content that holds every pooled view.
        contentObj = layout.gameObject;

        contentRect = layout.transform as RectTransform;

        contentSize = contentRect.rect.size; //  calc content size

        cellSize = layout.cellSize;

        blockSize = layout.cellSize + layout.spacing; //  calc the blockSize include spacing

        spacing = layout.spacing;

        // Content is anchored left-middle for horizontal or top-center for vertical; with equal
        // min and max anchors, the sizeDelta set in refresh is the content's real size.
        var pivot = horizontal ? new Vector2(0f, 0.5f) : new Vector2(0.5f, 1f);

        contentRect.anchorMin = pivot;
        contentRect.anchorMax = pivot;
        contentRect.pivot = pivot;




        if (Application.isPlaying)
        {
            layout.enabled = false;
        }
        // Children already under the grid are destroyed before the pool is built, so only pooled
        // views remain.
        for (int num = contentObj.transform.childCount - 1; num >= 0; num--)
        {
            DestroyImmediate(contentObj.transform.GetChild(num).gameObject);
        }

        // horizontal or vertical  maxlines can calc
        if (scrollRect.vertical)
        {
            // Spacing is added once because the last cell has no trailing gap; e.g. width 500,
            // spacing 10 and block 100 give 510 / 100 = 5 cells per line.
            batchNum = (int)((contentSize.x + spacing.x) / blockSize.x);
        }
        else
        {
            batchNum = (int)((contentSize.y + spacing.y) / blockSize.y);
        }


        Vector2 rectSize = viewRect.rect.size;
        int count = 0;
        if (isFixed)
        {
            count = cellNum;
        }
        else
        {
            if (horizontal)
            {
                count = (int)(rectSize.x / blockSize.x);
                count += (rectSize.x - blockSize.x * count) > spacing.x * 2 ? 2 : 1;
            }
            else
            {
                // Whole visible lines, plus 2 when the leftover exceeds two spacings or else plus
                // 1; e.g. height 450, block 100 and spacing 10 give 4 + 2 = 6 lines, times
                // batchNum 5 = 30.
                count = (int)(rectSize.y / blockSize.y);
                count += (rectSize.y - blockSize.y * count) > spacing.y * 2 ? 2 : 1;
            }
            count *= batchNum;
        }
        // One spare view, making 31 in that example.
        count++;

        viewCaches = new V[count];
        for (int num = 0; num < count; num++)
        {
            // genView uses contentRect and cellSize, so it must run after they are read above.
            viewCaches[num] = genView(template);
        }
       
        if (isFixed)
        {
            mScrollRect.enabled = false;
        }

        return true;
    }



    /// <summary>
    /// to a specified index grid
    /// </summary>
    /// <param name="index">the grid index</param>
    public void scrollToIndex(int index)
    {
        if (scrollRect.vertical)
        {
            float offset = (index / batchNum) * blockSize.y;
            if (offset < 0) offset = 0;
            else if (offset > contentRect.rect.height - viewRect.rect.height)
                offset = contentRect.rect.height - viewRect.rect.height;
            // Turned back into the normalized form calcRange expects, 1 at the top.
            curOffset = new Vector2(0, deltaDist > 0 ? 1 - offset / deltaDist : 1);
            // A positive y moves the top-anchored content up.
            contentRect.anchoredPosition = new Vector2(0, offset);
        }
        else
        {
            float offset = (index / batchNum) * blockSize.x;
            if (offset < 0) offset = 0;
            else if (offset > contentRect.rect.width - viewRect.rect.width)
                offset = contentRect.rect.width - viewRect.rect.width;
            curOffset = new Vector2(deltaDist > 0 ? offset / deltaDist : 0, 0);
            // A negative x moves the left-anchored content to the left.
            contentRect.anchoredPosition = new Vector2(-offset, 0);
        }
        // Called directly so the visible cells update at once.
        dealMove(curOffset);
    }



    /// <summary>
    /// refresh the view
    /// </summary>
    public void refresh()
    {
        if (!setupAdapterView())
            return;

        foreach (var cache in viewCaches)
        {
            // Every pooled view is hidden; dealMove then shows only the cells it binds.
            if (cache.gameObject.activeSelf) cache.gameObject.SetActive(false);
        }

        // Rounded-up line count; e.g. 16 cells with batchNum 5 give 3 + 1 = 4 lines.
        maxLine = cellNum / batchNum + ((cellNum % batchNum > 0) ? 1 : 0); // need to show in grid lines  

        if (horizontal)
        {
            contentSize.x = blockSize.x * maxLine;
            contentSize.y = blockSize.y * batchNum;
            deltaDist = contentSize.x - viewRect.rect.width; // overshoot width 
        }
        else
        {
            contentSize.x = blockSize.x * batchNum;
            contentSize.y = blockSize.y * maxLine;
            deltaDist = contentSize.y - viewRect.rect.height; // overshoot height
        }

        // The trailing spacing is removed along the scroll axis only; e.g. 4 vertical lines with
        // block 100 and spacing 10 give height 390, while the width keeps batchNum × block.x.
        var sizeDelta = contentSize - spacing;
        if (horizontal)
        {
            sizeDelta.y = contentSize.y;
        }
        else
        {
            sizeDelta.x = contentSize.x;
        }

        contentRect.sizeDelta = sizeDelta;

        // After reset the next test treats the whole visible span as new, so it is redrawn.
        range.reset();

        dealMove(curOffset);
    }


    /// <summary>
    /// clear the view when stop using
    /// </summary> 
    public void clear()
    {
        // Looks the grid up again so it works even if setup never ran.
        contentObj = transform.GetComponentInChildren<GridLayoutGroup>().gameObject;
        for (int num = contentObj.transform.childCount - 1; num >= 0; num--)
        {
            DestroyImmediate(contentObj.transform.GetChild(num).gameObject);
        }

        isInited = false;
    }


    /// <summary>
    /// generate the item
    /// </summary>
    /// <param name="original"></param>
    /// <returns></returns>
    protected V genView(GameObject original)
    {
        GameObject obj = GameObject.Instantiate(original);
        if (obj.activeInHierarchy)
            obj.SetActive(false);
        // Removes the suffix that Instantiate adds to the name.
        obj.name = obj.name.Replace("(Clone)", "");
        // false keeps the prefab's local layout values instead of its world position.
        obj.transform.SetParent(contentRect, false);

        RectTransform objRect = obj.GetComponent<RectTransform>();
        objRect.sizeDelta = cellSize;
        // Top-left anchor and pivot match the positions showContent computes.
        var pivot = new Vector2(0f, 1f);
        objRect.anchorMin = pivot;
        objRect.anchorMax = pivot;
        objRect.pivot = pivot;
        objRect.localScale = Vector3.one;

        V entry = obj.GetComponent<V>();
        // Gives the view this adapter as its parent.
        entry.init(this);
        return entry;
    }


    #region private class

    /// <summary>
    /// Remembers the last visible line span and, on each test, works out the half-open span
    /// [addBegin, addEnd) of lines that newly came into view.
    /// </summary>
    class Range
    {
        private int b;
        private int e;

        private int begin;
        private int end;

        public Range()
        {
            reset();
        }

        public void reset()
        {
            begin = -1;
            end = -1;
        }

        public bool test(int _begin, int _end)
        {
            bool change = false;
            if (begin == -1 && end == -1)
            {
                // First test after a reset: the whole span is new.
                change = true;
                b = _begin;
                e = _end + 1;
            }
            else if (_begin > begin || _end > end)
            {
                // Scrolled forward: only lines past the old end; e.g. old 0-4 and new 1-5 give [5,
                // 6).
                change = true;
                b = Math.Max(end + 1, _begin);
                e = _end + 1;
            }
            else if (_begin < begin || _end < end)
            {
                // Scrolled back: lines before the old begin; e.g. old 1-5 and new 0-4 give [0, 1).
                change = true;
                b = _begin;
                e = begin;
            }
            begin = _begin;
            end = _end;
            if (change)
            {
                // Caps the span at the visible line count; e.g. a jump from 10-14 back to 0-4
                // gives [0, 10), trimmed to [0, 5).
                int range = _end - _begin + 1;
                if (e - b > range)
                {
                    e = b + range;
                }
            }
            // False when the span is unchanged or empty.
            return change && (b != e);
        }

        public int addBegin
        {
            get { return b; }
        }

        public int addEnd
        {
            get { return e; }
        }
    }

    #endregion
}
