// Stand-in for EnhancedScroller (EnhancedUI.EnhancedScroller), in the game's customised form (public activeCellViews,
// DragEndEvent): ReloadData asks the delegate for every cell (no recycling by visibility), lays them out one after
// another in a container, and keeps a scroll position that drags, jumps and snapping move.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace EnhancedUI.EnhancedScroller
{
    public enum TweenType { immediate, linear }

    public class EnhancedScroller : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public enum ScrollDirectionEnum { Vertical, Horizontal }

        public ScrollDirectionEnum scrollDirection;
        public float spacing;
        public bool snapping;
        public float snapWatchOffset = 0.5f, snapJumpToOffset = 0.5f, snapCellCenterOffset = 0.5f;
        public TweenType snapTweenType = TweenType.immediate;
        public float snapTweenTime;

        /// <summary>The cell views made for the data, in data order.</summary>
        public List<EnhancedScrollerCellView> activeCellViews = new List<EnhancedScrollerCellView>();
        [NonSerialized] public CellViewVisibilityChangedDelegate cellViewVisibilityChanged;
        [NonSerialized] public ScrollerSnappedDelegate scrollerSnapped;
        [NonSerialized] public DragEndDelegate DragEndEvent;

        [NonSerialized] IEnhancedScrollerDelegate scrollerDelegate;
        [NonSerialized] bool reloadPending;
        [NonSerialized] readonly List<EnhancedScrollerCellView> recycled = new List<EnhancedScrollerCellView>();
        [NonSerialized] readonly List<float> offsets = new List<float>(), sizes = new List<float>();
        [NonSerialized] float scrollPosition, contentSize;
        [NonSerialized] Transform container;

        public IEnhancedScrollerDelegate Delegate { get => scrollerDelegate; set { scrollerDelegate = value; reloadPending = true; } }
        public int NumberOfCells => scrollerDelegate?.GetNumberOfCells(this) ?? 0;
        public float ScrollRectSize => transform is RectTransform rt ? (scrollDirection == ScrollDirectionEnum.Vertical ? rt.rect.height : rt.rect.width) : 0f;
        public float ScrollSize => Mathf.Max(0f, contentSize - ScrollRectSize);
        public bool IsTweening { get; private set; }

        public float ScrollPosition
        {
            get => scrollPosition;
            set
            {
                scrollPosition = Mathf.Clamp(value, 0f, ScrollSize);
                Container.localPosition = scrollDirection == ScrollDirectionEnum.Vertical ? new Vector3(0, scrollPosition) : new Vector3(-scrollPosition, 0);
            }
        }

        // The content the cells are laid out in: a "Container" child, made on first use.
        public Transform Container
        {
            get
            {
                if (container == null) container = transform.Find("Container");
                if (container == null)
                {
                    var go = new GameObject("Container");
                    container = go.AddComponent<RectTransform>();
                    container.SetParent(transform, false);
                }
                return container;
            }
        }

        void Update() { if (reloadPending) ReloadData(); }

        /// <summary>Asks the delegate for every cell again; the old views are put aside (inactive) for GetCellView to reuse.</summary>
        public void ReloadData(float scrollPositionFactor = 0f)
        {
            reloadPending = false;
            foreach (EnhancedScrollerCellView old in activeCellViews)
            {
                if (old == null) continue;
                old.active = false;
                old.gameObject.SetActive(false);
                recycled.Add(old);
                cellViewVisibilityChanged?.Invoke(old);
            }
            activeCellViews.Clear(); offsets.Clear(); sizes.Clear();
            int count = NumberOfCells;
            float offset = 0f;
            for (int i = 0; i < count; i++)
            {
                float size = scrollerDelegate.GetCellViewSize(this, i);
                EnhancedScrollerCellView view = scrollerDelegate.GetCellView(this, i, i);
                view.dataIndex = i; view.cellIndex = i; view.active = true;
                view.transform.SetParent(Container, false);
                view.transform.SetAsLastSibling();
                view.transform.localPosition = scrollDirection == ScrollDirectionEnum.Vertical ? new Vector3(0, -offset) : new Vector3(offset, 0);
                view.gameObject.SetActive(true);
                activeCellViews.Add(view); offsets.Add(offset); sizes.Add(size);
                offset += size + spacing;
                cellViewVisibilityChanged?.Invoke(view);
            }
            contentSize = count > 0 ? offset - spacing : 0f;
            ScrollPosition = scrollPositionFactor * ScrollSize;
        }

        /// <summary>A view of the prefab's kind: a put-aside one with the same cellIdentifier, else a new copy in the container.</summary>
        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            recycled.RemoveAll(v => v == null);
            EnhancedScrollerCellView view = recycled.Find(v => v.cellIdentifier == cellPrefab.cellIdentifier);
            if (view != null) recycled.Remove(view);
            else view = Instantiate(cellPrefab, Container, false);
            return view;
        }

        public EnhancedScrollerCellView GetCellViewAtDataIndex(int dataIndex) => activeCellViews.Find(v => v != null && v.dataIndex == dataIndex);

        public void RefreshActiveCellViews() { foreach (EnhancedScrollerCellView v in activeCellViews) if (v != null) v.RefreshCellView(); }

        /// <summary>Scrolls so the cell's point at cellOffset (0..1 of its size) sits at scrollerOffset (0..1) of the visible area.</summary>
        public void JumpToDataIndex(int dataIndex, float scrollerOffset = 0f, float cellOffset = 0f, bool useSpacing = true,
            TweenType tweenType = TweenType.immediate, float tweenTime = 0f, Action jumpComplete = null)
        {
            if (offsets.Count == 0) { jumpComplete?.Invoke(); return; }
            int i = Mathf.Clamp(dataIndex, 0, offsets.Count - 1);
            float cellSize = sizes[i] + (useSpacing ? spacing : 0f);
            float target = Mathf.Clamp(offsets[i] + cellOffset * cellSize - scrollerOffset * ScrollRectSize, 0f, ScrollSize);
            if (tweenType == TweenType.immediate || tweenTime <= 0f) { ScrollPosition = target; jumpComplete?.Invoke(); }
            else StartCoroutine(Tween(ScrollPosition, target, tweenTime, jumpComplete));
        }

        IEnumerator Tween(float from, float to, float time, Action done)
        {
            IsTweening = true;
            for (float t = 0f; t < time; t += Time.unscaledDeltaTime)
            {
                ScrollPosition = Mathf.Lerp(from, to, t / time);
                yield return null;
            }
            ScrollPosition = to;
            IsTweening = false;
            done?.Invoke();
        }

        /// <summary>The data index of the cell under the snap watch point.</summary>
        public int GetDataIndexAtSnapPoint()
        {
            float watch = scrollPosition + snapWatchOffset * ScrollRectSize;
            int i = offsets.Count - 1;
            while (i > 0 && offsets[i] > watch) i--;
            return i;
        }

        /// <summary>Jumps to the cell under the watch point and reports it through scrollerSnapped.</summary>
        public void Snap()
        {
            int i = GetDataIndexAtSnapPoint();
            if (i < 0) return;
            JumpToDataIndex(i, snapJumpToOffset, snapCellCenterOffset, true, snapTweenType, snapTweenTime,
                () => scrollerSnapped?.Invoke(this, i, i, activeCellViews[i]));
        }

        public void OnBeginDrag(PointerEventData data) { StopAllCoroutines(); IsTweening = false; }
        public void OnDrag(PointerEventData data)
            => ScrollPosition += scrollDirection == ScrollDirectionEnum.Vertical ? data.delta.y : -data.delta.x;
        /// <summary>After a drag: snaps if asked, then raises DragEndEvent with the data index the drag ended on.</summary>
        public void OnEndDrag(PointerEventData data)
        {
            if (snapping) Snap();
            int i = GetDataIndexAtSnapPoint();
            if (i >= 0) DragEndEvent?.Invoke(i);
        }
    }
}
