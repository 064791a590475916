/*
 * Toggles pairs of GameObjects: each RangeOfGameObject pairs an Origin with a Dest, and a switch
 * deactivates one and activates the other. When autoReplace is on, Awake applies every autoList
 * pair once. The Switch overloads find the first switchList pair whose names match and act on it.
 * They either return a GameObject or write a component found on Dest into a ref parameter.
 */
using UnityEngine;
using System.Collections.Generic;


public class SwitchGameObject : MonoBehaviour
{
    public RRangeGameObjectList switchList = new RRangeGameObjectList();

    public RRangeGameObjectList autoList = new RRangeGameObjectList();
    public bool autoReplace = true;

    void Awake()
    {
        // With autoReplace off, autoList is not used.
        if (autoList.List.Count > 0 && autoReplace)
        {
            foreach (var r in autoList.List)
            {
                SetActive(r.Origin, r.Dest);
            }
        }
    }

    /// <summary>
    /// This overload runs the pair backwards: Dest is deactivated, Origin is reactivated and
    /// returned; Switch("Hat", "Cap") hides Cap and shows Hat.
    /// </summary>
    public GameObject Switch(string originName, string destName)
    {
        GameObject origin = null;
        GameObject dest = null;

        foreach (var r in switchList.List)
        {
            // Matching is by name only, and the first matching pair wins because the loop returns
            // on it.
            if (originName == r.Origin.name && destName == r.Dest.name)
            {
                dest = r.Dest;
                origin = r.Origin;
            }
            else continue;

            SetActive(dest, origin);

            return origin;
        }

        // A match returns inside the loop, so both locals are null here and every miss logs the
        // error and returns null.
        if (!origin && !dest)
            Debug.LogError("Switch Failed " + destName);

        return null;
    }

    /// <summary>
    /// Forward direction: the pair whose Origin name equals obj.name hides Origin, shows Dest and
    /// returns Dest; obj is compared by name, not by reference.
    /// </summary>
    public GameObject Switch(GameObject obj, string destName)
    {
        GameObject origin = null;
        GameObject dest = null;

        foreach (var r in switchList.List)
        {
            if (obj.name == r.Origin.name && destName == r.Dest.name)
            {
                origin = r.Origin;
                dest = r.Dest;
            }
            else continue;

            SetActive(origin, dest);

            return dest;
        }

        if (!origin && !dest)
            Debug.LogError("Switch Failed " + destName);

        return null;
    }

    /// <summary>
    /// The component lookup runs only when change already holds a live component; when Dest lacks a
    /// T, change keeps its old value.
    /// </summary>
    public void Switch<T>(string originName, string destName, ref T change) where T : Component
    {
        GameObject origin = null;
        GameObject dest = null;

        foreach (var r in switchList.List)
        {
            if (originName == r.Origin.name && destName == r.Dest.name)
            {
                origin = r.Origin;
                dest = r.Dest;
            }
            else continue;

            SetActive(origin, dest);

            if (change)
            {
                T getChange = null;
                // The fetched component is stored and its Unity truth value decides the branch in
                // one expression.
                if (getChange = dest.GetComponent<T>())
                {
                    change = getChange;

                    Debug.Log("Switch Succeed");
                }
            }

            return;
        }

        if (!origin && !dest)
            Debug.LogError("Switch Failed " + destName);
    }

    /// <summary>
    /// Same as the string overload, but the origin is matched by obj.name.
    /// </summary>
    public void Switch<T>(GameObject obj, string destName, ref T change) where T : Component
    {
        GameObject origin = null;
        GameObject dest = null;

        foreach (var r in switchList.List)
        {
            if (obj.name == r.Origin.name && destName == r.Dest.name)
            {
                origin = r.Origin;
                dest = r.Dest;
            }
            else continue;

            SetActive(origin, dest);

            if (change)
            {
                T getChange = null;
                if (getChange = dest.GetComponent<T>())
                {
                    change = getChange;

                    Debug.Log("Switch Succeed");
                }
            }

            return;
        }

        if (!origin && !dest)
            Debug.LogError("Switch Failed " + destName);
    }

    private void SetActive(GameObject origin, GameObject dest)
    {
        // When either object of the pair is missing, neither side changes.
        if (origin && dest)
        {
            origin.SetActive(false);

            dest.SetActive(true);
        }
    }
}
