/*
 * Swaps materials on the renderers that a SelectorRendererCondition's target selector has
 * collected: each entry in oldMaterials is replaced by the entry at the same index in
 * newMaterials. The work runs from the Replace context menu, and Reset takes the selector from the
 * same object.
 */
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

        // Uses the selector's last results as they are, so its search must have run first.
        List<Component> results = selector.targetSelector.results;
        for (int i = 0; i < results.Count; i++)
        {
            Renderer renderer = results[i] as Renderer;
            Material[] materials = renderer.sharedMaterials;
            // Pairs are applied in order to the same array, so A→B followed by B→C turns A into C.
            // newMaterials needs at least as many entries as oldMaterials.
            for (int j = 0; j < oldMaterials.Count; j++)
            {
                ReplaceMaterial(ref materials, oldMaterials[j], newMaterials[j]);
            }
            // sharedMaterials hands back a copy, so the edited array must be assigned back for the
            // change to take effect.
            renderer.sharedMaterials = materials;
        }

    }

    /// <summary>
    /// Every slot equal to oldMaterial, including repeats, gets newMaterial.
    /// </summary>
    public void ReplaceMaterial(ref Material[] materials, Material oldMaterial, Material newMaterial)
    {
        for (int i = 0; i < materials.Length; i++)
        {
            if (materials[i] == oldMaterial)
            {
                materials[i] = newMaterial;
            }
        }
    }
}
