/*
 * Base for scene controllers: Start finds a PMiniGame when pbase is unset, then calls init, the
 * hook that subclasses override.
 */
using UnityEngine;

public class SceneBase : MonoBehaviourBase
{
    public PMiniGame pbase;

    protected virtual void Awake()
    {
    }

    protected virtual void Start()
    {
        if (!pbase)
            pbase = FindObjectOfType<PMiniGame>();

        init();
    }

    /*子类的入口*/
    protected virtual void init()
    {
    }
}
