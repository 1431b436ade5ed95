using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace milaTor.Widget
{
    /// <summary>
    /// The stack of open popups: Push opens a widget from its prefab "Widget/&lt;name&gt;" on top, Pop
    /// closes the top one.
    /// </summary>
    public class WidgetManager : wSingleton<WidgetManager>
    {
        public float tweenTime = 0.2f;

        private readonly List<Widget> stack = new List<Widget>();

        public int nowStackSize
        {
            get
            {
                stack.RemoveAll(w => w == null);
                return stack.Count;
            }
        }

        /// <param name="isWithTween">the widget scales in</param>
        /// <param name="isHidePrevious">the widget below is hidden while this one is on top</param>
        /// <param name="isPopPrevious">the top widget is closed first</param>
        /// <param name="isAllowRepeat">a widget already open is opened again; else it only comes to the top</param>
        public void Push(WidgetName name, bool isWithTween = true, bool isHidePrevious = true, bool isPopPrevious = false, bool isAllowRepeat = false)
        {
            if (isPopPrevious && nowStackSize > 0)
            {
                Pop(isWithTween);
            }
            Widget open = GetWidget(name);
            if (open != null && !isAllowRepeat)
            {
                stack.Remove(open);
                stack.Add(open);
                return;
            }
            if (isHidePrevious && nowStackSize > 0)
            {
                stack[stack.Count - 1].gameObject.SetActive(false);
            }
            GameObject prefab = Resources.Load<GameObject>("Widget/" + name);
            GameObject widgetObject = Instantiate(prefab, transform, false);
            Widget widget = widgetObject.GetComponent<Widget>() ?? widgetObject.AddComponent<Widget>();
            widget.widgetName = name;
            stack.Add(widget);
            if (isWithTween)
            {
                widgetObject.transform.localScale = Vector3.zero;
                widgetObject.transform.DOScale(Vector3.one, tweenTime).SetUpdate(true);
            }
        }

        /// <summary>Closes the top widget; the one below shows again.</summary>
        public void Pop(bool isWithTween = false)
        {
            if (nowStackSize == 0)
            {
                return;
            }
            Widget top = stack[stack.Count - 1];
            stack.RemoveAt(stack.Count - 1);
            if (stack.Count > 0)
            {
                stack[stack.Count - 1].gameObject.SetActive(true);
            }
            if (isWithTween)
            {
                top.transform.DOScale(Vector3.zero, tweenTime).SetUpdate(true).OnComplete(top.DestroyWidget);
            }
            else
            {
                top.DestroyWidget();
            }
        }

        /// <summary>Closes that widget: as Pop while it is on top; under another, it only leaves the stack.</summary>
        public void Pop(Widget widget, bool isWithTween = false)
        {
            if (nowStackSize > 0 && stack[stack.Count - 1] == widget)
            {
                Pop(isWithTween);
            }
            else
            {
                widget.DestroyWidget();
            }
        }

        /// <summary>The open widget of that name, or null.</summary>
        public Widget GetWidget(WidgetName name)
        {
            return stack.Find(w => w != null && w.widgetName == name);
        }

        internal static void Remove(Widget widget)
        {
            if (instance != null)
            {
                instance.stack.Remove(widget);
            }
        }
    }
}
