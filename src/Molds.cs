/*
 * Handles the lock state of a mould item. Start unlocks the item if the PlayerPrefs value under
 * "SunShineScene" plus numberInArray is 1 or the item is available by default. Otherwise it shows
 * the lock icon and disables the Button. clickOnLock passes the item's index to unlockItemManager,
 * and unlockItem removes the lock and stores the flag.
 */
using UnityEngine;

public class Molds : Item
{
    void Start()
    {
        // Example: numberInArray 3 reads the key "SunShineScene3". A missing key returns 0, which
        // keeps the item locked unless isByDefaultAvailable is set. Sprinkle uses the same prefix,
        // so a Molds and a Sprinkle with equal numberInArray share one flag.
        if (PlayerPrefs.GetInt("SunShineScene" + numberInArray) == 1 || isByDefaultAvailable)
        {
            isLocked = false;
            lockIcon.SetActive(false);
            this.gameObject.GetComponent<UnityEngine.UI.Button>().enabled = true;
        }
        else
        {
            lockIcon.SetActive(true);
            this.gameObject.GetComponent<UnityEngine.UI.Button>().enabled = false;
            isLocked = true;
        }
    }

    public override void clickOnLock()
    {
        unlockItemManager.selectedItemNumberInArray = numberInArray;
        // The index is stored on the manager first, so clickOnLockButton runs with this item
        // selected.
        unlockItemManager.clickOnLockButton();
    }

    public override void unlockItem()
    {
        lockIcon.SetActive(false);
        isLocked = false;
        this.gameObject.GetComponent<UnityEngine.UI.Button>().enabled = true;
        // The value 1 written here is the one Start checks on later loads.
        PlayerPrefs.SetInt("SunShineScene" + numberInArray, 1);
    }
    
}
