using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Locked items open from saved data and are unlocked with coins.
/// </summary>
public class ItemTests : EngineTest
{
    /// <summary>
    /// A shop scene with these items of one type, loaded as a scene is: built inactive, then
    /// activated and run past Start.
    /// </summary>
    static Item[] Load(Type type, params bool[] byDefault)
    {
        GameObject shop = SunshineScene.Make("Shop", null, active: false);
        SunshineScene.Sounds(shop);
        UnlockItemManager manager = SunshineScene.Make("UnlockItemManager", shop).AddComponent<UnlockItemManager>();
        manager.unlockPrice = 100;
        manager.items = new Item[byDefault.Length];
        for (int i = 0; i < byDefault.Length; i++)
        {
            GameObject gameObject = SunshineScene.Make(type.Name + i, shop);
            gameObject.AddComponent<Button>();
            Item item = (Item)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(gameObject, null);
            item.numberInArray = i;
            item.isByDefaultAvailable = byDefault[i];
            item.lockIcon = SunshineScene.Make("Lock", gameObject, active: false);
            item.unlockItemManager = manager;
            manager.items[i] = item;
        }
        shop.SetActive(true);
        Engine.Run(0.1f);
        return manager.items;
    }

    static bool IsOpen(Item item)
    {
        Assert.Equal(item.isLocked, item.lockIcon.activeSelf);
        Assert.Equal(item.isLocked, !item.GetComponent<Button>().enabled);
        return !item.isLocked;
    }

    [Theory]
    [InlineData(typeof(Molds), "SunShineScene", "PenMoldeScene")]
    [InlineData(typeof(Sprinkle), "SunShineScene", "PenMoldeScene")]
    [InlineData(typeof(Syrup), "PenMoldeScene", "SunShineScene")]
    [InlineData(typeof(SprikleIceLolly), "PenMoldeScene", "SunShineScene")]
    public void ItemsOpenFromTheirOwnSavedKeyOrByDefault(Type type, string key, string otherModuleKey)
    {
        PlayerPrefs.SetInt(key + "1", 1);
        PlayerPrefs.SetInt(otherModuleKey + "2", 1);

        Item[] items = Load(type, false, false, false, true);

        Assert.False(IsOpen(items[0]));
        Assert.True(IsOpen(items[1]));
        Assert.False(IsOpen(items[2]));
        Assert.True(IsOpen(items[3]));
    }

    [Theory]
    [InlineData(typeof(Molds))]
    [InlineData(typeof(Sprinkle))]
    [InlineData(typeof(Syrup))]
    [InlineData(typeof(SprikleIceLolly))]
    public void UnlockingWithEnoughCoinsPaysOpensAndSurvivesIntoANewCopy(Type type)
    {
        PlayerPrefs.SetInt(GameConstants.totalCoins, 150);
        Item[] items = Load(type, false, false);

        items[1].clickOnLock();

        Assert.True(IsOpen(items[1]));
        Assert.False(IsOpen(items[0]));
        Assert.Equal(50, PlayerPrefs.GetInt(GameConstants.totalCoins));
        Assert.Equal(new[] { "coinsDeduct", "itemUnlock" }, Played());
        Engine.Reset();
        SoundManager._instance = null;
        Assert.True(IsOpen(Load(type, false, false)[1]));
    }

    [Fact]
    public void UnlockingWithTooFewCoinsChangesNothing()
    {
        PlayerPrefs.SetInt(GameConstants.totalCoins, 99);
        Item[] items = Load(typeof(Syrup), false, false);

        items[1].clickOnLock();

        Assert.False(IsOpen(items[1]));
        Assert.Equal(99, PlayerPrefs.GetInt(GameConstants.totalCoins));
        Assert.Equal(new[] { "wrongPick" }, Played());
    }
}
