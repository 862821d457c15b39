using UnityEngine;

/// <summary>
/// An item that can be locked: it opens from saved data, and its lock hands it to the unlock
/// manager, which calls unlockItem once it is paid for.
/// </summary>
public abstract class Item : MonoBehaviour
{
    public int numberInArray;
    public bool isByDefaultAvailable;
    public bool isLocked;
    public GameObject lockIcon;
    public UnlockItemManager unlockItemManager;

    public abstract void clickOnLock();
    public abstract void unlockItem();
}
