/*
 * Finds the T already placed in the scene on first access instead of creating one, logging an
 * error and returning null when none exists.
 */
using UnityEngine;

public class PrefabSingleton<T> : MonoBehaviour where T : PrefabSingleton<T>
{
    private static T sInstance;

    public static T Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = FindObjectOfType<T>();
            }

            if (!sInstance)
            {
                Debug.LogError("No Instance");
            }
            return sInstance;
        }
    }
}
