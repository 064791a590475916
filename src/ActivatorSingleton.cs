using UnityEngine;



public class ActivatorSingleton<T> : MonoBehaviour where T : ActivatorSingleton<T>
{

    private static T sInstance;

    public static T Instance
    {
        get
        {
            if (sInstance == null)
            {
                // A MonoBehaviour lives only as a component, so the instance gets its own GameObject.
                sInstance = new GameObject(typeof(T).Name).AddComponent<T>();
            }

            return sInstance;
        }
    }
}
