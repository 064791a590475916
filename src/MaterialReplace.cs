/*
 * Swaps renderer material arrays between an original set and a replacement set. Start snapshots
 * each renderer's current materials into originMaterial. ReplaceMaterial or ReplaceAllMaterial
 * then assigns replaceMaterial and exchanges the two arrays element by element, so the next call
 * puts the earlier materials back and repeated calls keep toggling.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 材质替换
/// </summary>
public class MaterialReplace : MonoBehaviour
{
    [System.Serializable]
    public class RReplacementList : ReorderableList<Replacement>
    {
    }

    [System.Serializable]
    public class Replacement
    {
        public Renderer render;
        public Material[] replaceMaterial = new Material[0];

        public Material[] originMaterial = new Material[0];
    }

    public RReplacementList replacementList = new RReplacementList();

    protected virtual void Start()
    {
        foreach (var item in replacementList.List)
        {
            GameUtils.ASSERT(item.render != null, "Render null", false);

            // This snapshot is what the swap loops later trade with, so Start must run before any
            // replacement call.
            item.originMaterial = item.render.materials;
        }
    }

    /// <summary>
    /// 材质替换
    /// </summary>
    public void ReplaceMaterial(int i)
    {
        // An index at or past the list count is rejected before any renderer is touched.
        if (!GameUtils.ASSERT(i < replacementList.List.Count, "Out of list", false))
            return;

        var j = 0;
        var item = replacementList.List[i];

        item.render.materials = item.replaceMaterial;

        Debug.Log(item.render.gameObject.name + "changed");

        // The swap runs over replaceMaterial's length, so originMaterial needs at least as many
        // entries; origin [A,B] and replace [X,Y] end as origin [X,Y] and replace [A,B].
        foreach (var mat in item.replaceMaterial)
        {
            GameUtils.Swap(ref item.originMaterial[j], ref item.replaceMaterial[j]);
            j++;
        }


    }

    /// <summary>
    /// 材质替换
    /// </summary>
    public void ReplaceAllMaterial()
    {
        foreach (var item in replacementList.List)
        {
            item.render.materials = item.replaceMaterial;

            Debug.Log(item.render.gameObject.name + "changed");

            var j = 0;
            foreach (var mat in item.replaceMaterial)
            {
                GameUtils.Swap(ref item.originMaterial[j], ref item.replaceMaterial[j]);
                j++;
            }
        }
    }
}
