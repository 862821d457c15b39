/*
 * Collects shared string names and integer codes in one class so other code can refer to fields
 * instead of repeating literals. The class holds only static fields and no methods. Some are
 * readonly and fixed once the type initializes, while the rest are ordinary static fields that any
 * code can reassign. Each field's value, not its name, is the text in effect, and several pairs
 * differ in spelling or wording, so renaming a field leaves what it holds unchanged.
 */
using UnityEngine;

public class GameConstants
{

    /// <summary>
    /// These are mutable static strings, so assigning to one at runtime changes the name that every
    /// later reader of the field sees.
    /// </summary>
    public static string isCoinsGiven = "IsCoinsGiven";
    public static string gameMode = "GameMode";
    public static string soundStatus = "SoundStatus";
    public static string musicStatus = "MusicStatus";
    public static string totalCoins = "TotalCoins";
    public static string ticketTutorial = "ticketTutorial";
    public static string pressTotalForTicketMode = "PressTotalForTicketMode";
    public static string stampTutorial  = "StampTotorial";
    public static string stampClickTutorial  = "StampClickTutorial";
    public static string resturenItemToturial = "ResturentItemTotrila";
    public static string gamePlayNumber = "GamePlayNumber";
    public static string starsOfGamePlay = "StarsOfGamePlay";
    public static string currentLevelOfCategoryNumber = "CurrentLevelOfCategoryNumber";
    public static string unlockCrediteCardMachine = "unlockedCrediteCardMachine";
    public static string unlockScannerMachine = "unlockedScannerMachine";
    public static string unlockScanningMachine = "unlockedMobileScanningMachine";
    public static string tutorialStatus = "TutorialStatus";
	public static string isRobotDialogueShown = "isRobotDialogueShown";
	public static string isCandyDialogueShown = "isCandyDialogueShown";
	public static string rateUsDialogueStatus = "rateUsStatusDialogue";
    public static readonly string isRemoveAds = "isAdsRemoved";
    public static readonly string isunlockAll = "isunlockAll";


    // Player Steps
    public static readonly string stateOfPlayer = "State";
    /// <summary>
    /// Nine distinct integer codes from 0 to 8: movement in four directions, idle facing the same
    /// four directions, then idle at the cashier. Keeping each value unique lets any one of them be
    /// told apart from the others.
    /// </summary>
    public static readonly int Front = 0;
    public static readonly int Back = 1;
    public static readonly int Left = 2;
    public static readonly int Right = 3;
    /// <summary>
    /// Idle codes start at 4, so a code below 4 is a movement direction and 4 or above is an idle
    /// pose. The idle order is front, left, right, back, which differs from the movement order.
    /// </summary>
    public static readonly int IdleFront = 4;
    public static readonly int IdleLeft = 5;
    public static readonly int IdleRight = 6;
    public static readonly int IdleBack = 7;
    public static readonly int IdleOnCashier = 8;



    #region In-App_Products_ids
    /// <summary>
    /// Fields ending in Preferences hold short lowercase values, separate from the reverse-domain
    /// product ids below.
    /// </summary>
    public static string removeAdsPreferences = "removeadsPreference";
    public static string unlockEverythingPreferences = "unlockEverythingPreference";
    public static string coinPackOf100Preferences = "coins100Preference";
    public static string coinPackOf300Preferences = "coins300Preference";
    public static string coinPackOf700Preferences = "coins700Preference";
    public static string coinPackOf1500Preferences = "coins1500Preference";
    /// <summary>
    /// Product ids in reverse-domain form. The coin amounts here (300, 1000, 1500) are not the same
    /// set as in the preference names above (100, 300, 700, 1500).
    /// </summary>
    public static string removeAds = "com.melrovik.ice.candy.maker.store.cashier.removeads";
    public static string unlockEverything = "com.melrovik.ice.candy.maker.store.cashier.unlockeverything";
    public static string coinPackOf300 = "com.melrovik.ice.candy.maker.store.cashier.coins300";
    public static string coinPackOf1000 = "com.melrovik.ice.candy.maker.store.cashier.coins1000";
    public static string coinPackOf1500 = "com.melrovik.ice.candy.maker.store.cashier.coins1500";



    #endregion

    #region Advertising
    public static string checkForWatchVideo = "CheckForRewardedVideo";

    #endregion



    /// <summary>
    /// Readonly names for level selection and play progress, which stay fixed after the type
    /// initializes, unlike the mutable fields above.
    /// </summary>
    public static readonly string levelStar = "StarsOfLevel";
    public static readonly string shouldLevelScreenActive ="ShouldLevelScreenActive";
    public static readonly string scrolValueConstant ="ScrolValueConstant";
    public static readonly string levelNumber = "LevelNumber";
    public static readonly string levelNumberItemUnlock = "LevelNumberItemUnlock";
    public static readonly string levelNumberItemUnlockIndex = "LevelNumberItemUnlockIndex";
    public static readonly string selectedLevelTimeOfCustomer = "SelectedLevelTimeOfCustomer";
    public static readonly string selectedLevelTargetCustomers = "SelectedLevelTargetCustomers";
    public static readonly string selectedLevelTotalCustomers = "SelectedLevelTotalCustomers";
    public static readonly string categoryNumber = "NumberForGiveDataToGP";
    public static readonly string modeNumber = "EnvoinmentEffectNumber";
    public static readonly string adsCounter = "AdsCounter";
    public static readonly string dialogueCounter = "DialogueCounter";

    public static readonly string totalScore = "TotalScore";
    public static readonly string customerServe = "ServeCustomer";

    public static readonly string customerCounter = "CustomerCounter";

    public static readonly string isGameFinished = "isGameFinished";
    public static readonly string isCustomerServed = "isCustomerServed";


    public static readonly string customerNumberForBod = "CustomeRNumberForBody";
    public static readonly string timeOfCustomerRuning = "CTimeOfCustomerRunning";
    public static readonly string timeOfCustomerConstant = "CTimeOfCustomerConstant";

}
