/*
 * Lazily creates the single T on a new unnamed GameObject the first time Instance is read, then
 * returns it.
 */
using UnityEngine;

public class CustomSingleton<T> : MonoBehaviour where T : CustomSingleton<T>
{

    private static T sInstance;

    public static T Instance
    {
        get
        {
            if (sInstance == null)
            {
                var go = new GameObject();

                sInstance = go.AddComponent<T>();
            }

            return sInstance;
        }
    }
}
