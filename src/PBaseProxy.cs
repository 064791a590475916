/*
 * Helper attached to a PBase page, notified at awake, start and load.
 */
using UnityEngine;

public abstract class PBaseProxy : MonoBehaviour
{
    public PBase Host { get; set; }

    virtual public void OnNotifySuperAwake() { }
    virtual public void OnNotifySuperStart() { }
    virtual public void OnNotifyLoaded() { }
}
