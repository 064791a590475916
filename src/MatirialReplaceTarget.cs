/*
 * Builds MaterialReplace's replacement list at runtime. Every child renderer, except those on
 * GameObjects in notReplaceList, gets all of its material slots filled with targetMaterial. Start
 * fills the list before calling base.Start, so the base snapshot of original materials covers
 * these generated entries.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 替换一个特定目标目标材质
/// </summary>
public class MatirialReplaceTarget : MaterialReplace
{
    public Material targetMaterial;

    List<Renderer> trueRenders = new List<Renderer>();

    //chuan ju zhong n ge bu xu yao de  wu jian
    public RGameObjectList notReplaceList = new RGameObjectList();

    protected override void Start()
    {
        GameUtils.ASSERT((targetMaterial != null), "TargetMaterial null", false);

        Renderer[] rs = GetComponentsInChildren<Renderer>();
        foreach (var r in rs)
        {
            if (!notReplaceList.List.Contains(r.gameObject))
                trueRenders.Add(r);
        }

        // Each new entry gets an array sized to its renderer's slot count, which keeps the base
        // class's index-by-index swap in range.
        for (var i = 0; i < trueRenders.Count; i++)
        {
            replacementList.List.Add(new Replacement());
            replacementList.List[i].replaceMaterial = new Material[trueRenders[i].materials.Length];
        }

        int j = 0;
        foreach (var item in replacementList.List)
        {
            item.render = trueRenders[j];

            for (var i = 0; i < item.replaceMaterial.Length; i++)
            {
                item.replaceMaterial[i] = targetMaterial;
            }
            j++;
        }

        base.Start();
    }
}
