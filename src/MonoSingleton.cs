/*
 * Lazily adds the single T as a component on the WJApplication.AppInstance object, so it lives as
 * long as that object.
 */
using UnityEngine;

public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{

    private static T sInstance;

    public static T Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = WJApplication.AppInstance.gameObject.AddComponent<T>();
            }

            return sInstance;
        }
    }
}
