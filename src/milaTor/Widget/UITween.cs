global using UITween = milaTor.Widget.UITween;
using System.Collections.Generic;

namespace milaTor.Widget
{
    /// <summary>
    /// Plays the show or hide tween of the UI objects registered under an id (UITweenItem).
    /// </summary>
    public static class UITween
    {
        private static readonly Dictionary<string, List<UITweenItem>> items = new Dictionary<string, List<UITweenItem>>();

        internal static void Register(UITweenItem item)
        {
            List<UITweenItem> list;
            if (!items.TryGetValue(item.tweenId, out list))
            {
                items[item.tweenId] = list = new List<UITweenItem>();
            }
            list.RemoveAll(i => i == null);
            if (!list.Contains(item))
            {
                list.Add(item);
            }
        }

        private static IEnumerable<UITweenItem> Find(string id)
        {
            List<UITweenItem> list;
            if (!items.TryGetValue(id, out list))
            {
                return new UITweenItem[0];
            }
            list.RemoveAll(i => i == null);
            return list.ToArray();
        }

        /// <param name="setActive">the object is activated before it shows</param>
        public static void ShowTween(string id, bool setActive = false)
        {
            foreach (UITweenItem item in Find(id))
            {
                item.Show(setActive);
            }
        }

        /// <param name="setActive">the object is deactivated once hidden</param>
        public static void HideTween(string id, bool setActive = false)
        {
            foreach (UITweenItem item in Find(id))
            {
                item.Hide(setActive);
            }
        }

        /// <summary>Snaps to the hidden state without a tween.</summary>
        public static void SetTweenHide(string id)
        {
            foreach (UITweenItem item in Find(id))
            {
                item.SetHidden();
            }
        }
    }
}
