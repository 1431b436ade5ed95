using UnityEngine;

namespace milaTor.Widget
{
    /// <summary>
    /// A popup panel that WidgetManager opens from its prefab and stacks; it leaves the stack when it
    /// is popped or destroyed.
    /// </summary>
    public class Widget : MonoBehaviour
    {
        public WidgetName widgetName;

        protected virtual void Awake()
        {
        }

        /// <summary>Takes the widget off the manager's stack and destroys it.</summary>
        public virtual void DestroyWidget()
        {
            WidgetManager.Remove(this);
            if (this != null)
            {
                Destroy(gameObject);
            }
        }
    }
}
