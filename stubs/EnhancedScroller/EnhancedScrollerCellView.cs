// Stand-in for EnhancedScroller's EnhancedScrollerCellView: the base of a cell's view, told which data and cell it shows.
using System;
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScrollerCellView : MonoBehaviour
    {
        public string cellIdentifier;
        [NonSerialized] public int cellIndex;
        [NonSerialized] public int dataIndex;
        [NonSerialized] public bool active;

        public virtual void RefreshCellView() { }
    }
}
