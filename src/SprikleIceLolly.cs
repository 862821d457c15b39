/*
 * Handles the lock state of an item keyed by "PenMoldeScene" plus numberInArray. Start unlocks it
 * when that PlayerPrefs value is 1 or the item is available by default; otherwise it shows
 * lockIcon and disables the Button. Locked clicks go to unlockItemManager, and unlockItem removes
 * the lock and stores the flag.
 */
using UnityEngine;

public class SprikleIceLolly : Item
{
    void Start()
    {
        // Example: numberInArray 2 reads "PenMoldeScene2". A missing key yields 0, which keeps the
        // item locked unless isByDefaultAvailable is set.
        if (PlayerPrefs.GetInt("PenMoldeScene" + numberInArray) == 1 || isByDefaultAvailable)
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
        // The value 1 written here is what Start checks on the next load.
        PlayerPrefs.SetInt("PenMoldeScene" + numberInArray, 1);
    }
    
}
