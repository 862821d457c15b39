/*
 * Keeps the lock state of a syrup item. It is unlocked if PlayerPrefs holds 1 under a key built
 * from numberInArray, or if it is available by default; otherwise its button is disabled behind a
 * lock icon.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class Syrup : Item
{

    void Start()
    {
        if (PlayerPrefs.GetInt("PenMoldeScene" + numberInArray, 0) == 1 || isByDefaultAvailable) //Unlocked Status
        {
            isLocked = false;
            lockIcon.SetActive(false);
            gameObject.GetComponent<UnityEngine.UI.Button>().enabled = true;
        }
        else
        {
            lockIcon.SetActive(true);
            gameObject.GetComponent<UnityEngine.UI.Button>().enabled = false;
            isLocked = true;
        }
    }

    public override void clickOnLock()//Step1
    {
        // The index is set before the manager call so the manager knows which item is meant.
        unlockItemManager.selectedItemNumberInArray = numberInArray;
        unlockItemManager.clickOnLockButton();
    }
    public override void unlockItem()//Step2
    {
        lockIcon.SetActive(false);
        isLocked = false;
        gameObject.GetComponent<UnityEngine.UI.Button>().enabled = true;
        // Saving 1 keeps it unlocked on later Starts.
        PlayerPrefs.SetInt("PenMoldeScene" + numberInArray, 1);
    }
}
