using UnityEngine;

/// <summary>
/// Unlocks the item whose lock was clicked with the coins saved under GameConstants.totalCoins.
/// An item's numberInArray is its index in items.
/// </summary>
public class UnlockItemManager : MonoBehaviour
{
    public Item[] items;
    public int selectedItemNumberInArray;
    public int unlockPrice;

    public void clickOnLockButton()
    {
        int totalCoins = PlayerPrefs.GetInt(GameConstants.totalCoins);
        // With too few coins nothing changes.
        if (totalCoins >= unlockPrice)
        {
            PlayerPrefs.SetInt(GameConstants.totalCoins, totalCoins - unlockPrice);
            SoundManager._instance.coinsDeductSound(1);
            SoundManager._instance.itemUnlockSound(1);
            items[selectedItemNumberInArray].unlockItem();
        }
        else
        {
            SoundManager._instance.wrongPickSound(1);
        }
    }
}
