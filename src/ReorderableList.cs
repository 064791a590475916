/*
 * Serializable wrapper around a List<T>, with concrete non-generic subclasses that Unity's
 * serializer can store on components. The List property recreates the backing list when it is
 * null, so callers never receive null.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 方便编辑器的list
/// </summary>
[Serializable]
public class ReorderableList<T>
{
    public List<T> List
    {
        get
        {
            if (m_List == null)
                m_List = new List<T>();
            return m_List;
        }
    }
    [SerializeField]
    private List<T> m_List = new List<T>();
}

[Serializable]
public class RRangeGameObject : ReorderableList<RangeOfGameObject>
{
}

[Serializable]
public class RRangeGameObjectList : ReorderableList<RangeOfGameObject>
{
}

[Serializable]
public class RGameObjectList : ReorderableList<GameObject>
{
}

[Serializable]
/// <summary>
/// 两个之间的切换
/// </summary>
public class RangeOfGameObject
{
    public GameObject Origin;
    public GameObject Dest;
}
