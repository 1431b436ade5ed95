using UnityEngine;

/// <summary>
/// Keeps only the Renderers among its GameObjectSelector's results, for tools that work on renderers.
/// </summary>
[RequireComponent(typeof(GameObjectSelector))]
public class SelectorRendererCondition : MonoBehaviour
{
    public GameObjectSelector targetSelector;

    void Reset()
    {
        targetSelector = gameObject.GetComponent<GameObjectSelector>();
    }

    [ContextMenu("SearchRenderers")]
    public void SearchRenderers()
    {
        targetSelector.SearchType();
        targetSelector.results.RemoveAll(c => !(c is Renderer));
    }
}
