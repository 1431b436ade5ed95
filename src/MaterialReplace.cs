using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 智能更換材質球
/// </summary>
[RequireComponent(typeof(SelectorRendererCondition))]
public class MaterialReplace : MonoBehaviour
{
    public SelectorRendererCondition selector;
    public List<Material> oldMaterials = new List<Material>();
    public List<Material> newMaterials = new List<Material>();

    void Reset()
    {
        selector = gameObject.GetComponent<SelectorRendererCondition>();
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    [ContextMenu("Replace")]//右键执行普通函数  
    public void Replace()
    {

        List<Component> list = selector.targetSelector.results;
        for (int i = 0; i < list.Count; i++)
        {
            // Every result is assumed to be a Renderer; any other component casts to null.
            Renderer r = list[i] as Renderer;
            Material[] array = r.sharedMaterials;
            // Pairs old and new materials by index, so newMaterials needs at least as many entries
            // as oldMaterials.
            for (int j = 0; j < oldMaterials.Count; j++)
            {
                ReplaceMaterial(ref array, oldMaterials[j], newMaterials[j]);
            }
            // Writes back sharedMaterials, which changes the renderer's shared slots rather than
            // per-instance copies.
            r.sharedMaterials = array;
        }

    }

    public void ReplaceMaterial(ref Material[] array, Material oldMaterial, Material newMaterial)
    {
        for (int i = 0; i < array.Length; i++)
        {
            if (array[i] == oldMaterial)
            {
                array[i] = newMaterial;
            }
        }
    }
}
