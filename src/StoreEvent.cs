/*
 * Bridges store purchase and reward-video close notifications to UI state. When registEvent is
 * set, StoreEventBase subscribes its two handlers to static events in Start and unsubscribes them
 * in OnDestroy. A closed reward video is treated as a purchase notice by default. StoreEventNormal
 * sets how many items a DisplayBar allows from purchase and free-unlock state.
 */
using UnityEngine;

public class StoreEventBase : MonoBehaviour
{
    /// <summary>
    /// Read in both Start and OnDestroy; subscribe and unsubscribe match only when it keeps the
    /// same value between them.
    /// </summary>
    public bool registEvent = true;

    public void Start()
    {
        if (registEvent)
        {
            Store.OnStorePurchasedCallback += OnNotifyPurchased;
            WJUtils.OnGetFreeRewardVideoClose += OnNotifyGetFreeVideoClose;
        }
    }

    public void OnDestroy()
    {
        if (registEvent)
        {
            Store.OnStorePurchasedCallback -= OnNotifyPurchased;
            WJUtils.OnGetFreeRewardVideoClose -= OnNotifyGetFreeVideoClose;
        }
    }

    protected virtual void OnNotifyGetFreeVideoClose(string getFreeLockKey, int rewarded)
    {
        OnNotifyPurchased();
    }

    protected virtual void OnNotifyPurchased()
    {
    }
}

public class StoreEventNormal : StoreEventBase
{
    [Header("DisplayBar")]
    public DisplayBar bar;
    public Store.StoreType type = Store.StoreType.Dance;
    public int lockNum = 3;
    public int getFreeNum = 4;
    public int unLockNum = 9;

    public string getFreeKey = "ItemGetfree";

    /// <summary>
    /// This Start hides the base one, so base.Start is called explicitly to keep the event
    /// subscriptions.
    /// </summary>
    private void Start()
    {
        base.Start();

        if (!bar) bar = GetComponentInChildren<DisplayBar>();

        // The purchase check passes both this store type's IAP id and the GetAll id.
        var state = WJUtils.IsInAppPurchased(StoreTemplate.Tem(type.ToString()).IapId, StoreTemplate.Tem("GetAll").IapId);
        if (state)
            bar.currentItemNum = unLockNum;
        else
            bar.currentItemNum = lockNum;

        // With the defaults: purchased gives 9, not purchased but free-unlocked gives 4, neither
        // gives 3; when not purchased, this branch overwrites the earlier lockNum assignment.
        if (!state)
        {
            var unlocked = WJUtils.IsGetFreeUnlocked(getFreeKey);
            if (unlocked)
                bar.currentItemNum = getFreeNum;
            else
                bar.currentItemNum = lockNum;
        }
    }

    protected override void OnNotifyPurchased()
    {
        var state = WJUtils.IsInAppPurchased(StoreTemplate.Tem(type.ToString()).IapId, StoreTemplate.Tem("GetAll").IapId);
        if (state)
            bar.currentItemNum = unLockNum;
        else

            bar.currentItemNum = lockNum;
    }

    /// <summary>
    /// This override ignores the event's key and reward arguments and rereads the unlock state for
    /// getFreeKey; the base forwarding to OnNotifyPurchased does not run.
    /// </summary>
    protected override void OnNotifyGetFreeVideoClose(string getFreeLockKey, int rewarded)
    {
        var unlocked = WJUtils.IsGetFreeUnlocked(getFreeKey);
        if (unlocked)
            bar.currentItemNum = getFreeNum;
        else
            bar.currentItemNum = lockNum;
    }
}
