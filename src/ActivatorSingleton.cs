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
                // Unity does not support creating MonoBehaviour components with Activator, so this
                // instance is not attached to a GameObject.
                sInstance = System.Activator.CreateInstance<T>();
            }

            return sInstance;
        }
    }
}
