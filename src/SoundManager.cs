/*
 * Keeps one persistent audio object that other code reaches through the static _instance to play
 * music and short effects. Music runs on musicSource and effects on soundSource, and stopMusic and
 * stopSound each stop only their own source. Every effect method reads the sound setting from
 * PlayerPrefs under GameConstants.soundStatus, and playMusic reads GameConstants.musicStatus. A
 * missing key counts as 1, so audio stays on until another value is saved. Effects go through
 * PlayOneShot with the caller's volume scale, and methods backed by an array pick one clip at
 * random on each call.
 */
using UnityEngine;
using UnityEngine.UI;
using System;


public class SoundManager : MonoBehaviour 
{

    /// <summary>
    /// Set by the first SoundManager to run Awake; callers use it directly, so it is null until
    /// that Awake has run.
    /// </summary>
    public static SoundManager _instance;
    /// <summary>
    /// Shared channel for all effects; PlayOneShot lets several effects overlap on this one source
    /// instead of cutting each other off.
    /// </summary>
    public AudioSource soundSource;
    /// <summary>
    /// Holds the current music clip; changeTrack swaps the clip and playMusic starts whatever clip
    /// is assigned here.
    /// </summary>
    public AudioSource musicSource;
    public AudioClip[] GamePlay; 
    public AudioClip[] MaimMenu; 
    public AudioClip[] LevelSelection; 
    public AudioClip coinsAdd; 
    public AudioClip coinsDeduct; 
    public AudioClip coinsCounting; 
    public AudioClip cashCounter; 
    /// <summary>
    /// Clip arrays like this one are sampled with Random.Range(0, Length), so each needs at least
    /// one clip assigned. With an empty array the range returns 0 and the index throws whenever
    /// sound is on.
    /// </summary>
    public AudioClip[] button; 
    public AudioClip[] pop_Up; 
    public AudioClip[] pop_Down; 
    /// <summary>
    /// levelCompleteSound1 plays element 0 and levelCompleteSound plays element 1, so this array
    /// needs at least two clips.
    /// </summary>
    public AudioClip[] levelComplete; 
    public AudioClip levelFail; 
    public AudioClip timerClock; 
    public AudioClip wrongPick; 
    public AudioClip currencyNote; 
    public AudioClip drawerOpen; 
    public AudioClip reciptOut; 
    public AudioClip purseOut; 
    public AudioClip purseIn;
    public AudioClip customerGone; 
    public AudioClip GameManagerAll;
    public AudioClip[] customerCome; 
    public AudioClip ticketOut; 
    public AudioClip calculator; 
    public AudioClip creditCardswip; 
    public AudioClip creditCardOut; 
    public AudioClip mobileOut; 
    public AudioClip mobileSwip; 
    public AudioClip pickItems; 
    public AudioClip stampPaste; 
    public AudioClip timeStop; 
    public AudioClip timeRefresh; 
    public AudioClip[] itemRecieve; 
    public AudioClip itemUnlock;

    /// <summary>
    /// Customer voice sets: each male and female array feeds one method that draws a random clip
    /// per call.
    /// </summary>
    public AudioClip thinking;
    public AudioClip[] maleWait;
    public AudioClip[] maleAngry;
    public AudioClip[] maleHappy;

    public AudioClip[] femaleWait;
    public AudioClip[] femaleAngry;
    public AudioClip[] femaleHappy;
    public AudioClip[] femaleLoading;
    public AudioClip[] femaleOnClick;

    /// <summary>
    /// Each single clip from here down maps to one method that plays it unchanged at the caller's
    /// volume, with no random choice.
    /// </summary>
    public AudioClip walk;
    public AudioClip truck;
    public AudioClip steam;
    public AudioClip nextButtonAppearance;

    public AudioClip boilingBubles;
    public AudioClip knifePop;
    public AudioClip waterBuble;
    public AudioClip drop;
    public AudioClip pouring;
    public AudioClip blender;
    public AudioClip freezer;

    public AudioClip knifeCutting;
    public AudioClip carrotBowl;
    public AudioClip beeterPlace;
    

   





    // Use this for initialization
    void Start ()
    {
    }

    
    /// <summary>
    /// Only the first instance claims _instance and is marked DontDestroyOnLoad so it survives
    /// scene loads. Any later copy leaves _instance pointing at the first one.
    /// </summary>
    void Awake()
    {
        if (_instance == null)
        {
            _instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }



    public void playMusic()
    {
        // The default of 1 means music plays when the setting was never saved, and any other
        // stored value keeps it silent. It starts musicSource's current clip, so a clip must
        // already be assigned.
        if (PlayerPrefs.GetInt((GameConstants.musicStatus), 1) == 1)
        {
            musicSource.Play();
        }

    }
    /// <summary>
    /// Stopping, then assigning, then calling playMusic makes the new clip start from its
    /// beginning. With music turned off the clip is still stored, so a later playMusic call picks
    /// it up.
    /// </summary>
    public void changeTrack(AudioClip track)
    {
        stopMusic();
        musicSource.clip = track;
        playMusic();
    }
    /// <summary>
    /// Affects only musicSource; effects already sounding on soundSource keep playing.
    /// </summary>
    public void stopMusic()
    {
        musicSource.Stop();
    }
    /// <summary>
    /// Halts the shared effects channel without touching music.
    /// </summary>
    public void stopSound()
    {
        soundSource.Stop();
    }


    /// <summary>
    /// Pattern for every effect method below: check the sound setting, then PlayOneShot on
    /// soundSource with vloume as the volume scale. Random.Range with int bounds excludes the upper
    /// bound, so for a three-clip array the index is 0, 1 or 2.
    /// </summary>
    public void buttonSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            int randomIndex = UnityEngine.Random.Range(0, button.Length);
            soundSource.PlayOneShot(button[randomIndex], vloume);
        }
    }
    public void popUpSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            int randomIndex = UnityEngine.Random.Range(0, pop_Up.Length);
            soundSource.PlayOneShot(pop_Up[randomIndex], vloume);
        }
    }
    public void popDownSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            int randomIndex = UnityEngine.Random.Range(0, pop_Down.Length);
            soundSource.PlayOneShot(pop_Down[randomIndex], vloume);
        }
    }
    /// <summary>
    /// Coin add and deduct use separate single clips, so they can sound different for gains and
    /// losses.
    /// </summary>
    public void coinsAddSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(coinsAdd, vloume);
        }
    }
    public void coinsDeductSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(coinsDeduct, vloume);
        }
    }

    
    public void levelCompleteSound1(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            int randomIndex = UnityEngine.Random.Range(0, levelComplete.Length);
            // Plays the first levelComplete clip on every call, whatever the draw above yields.
            soundSource.PlayOneShot(levelComplete[0], vloume);
        }
    }
    public void levelCompleteSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            int randomIndex = UnityEngine.Random.Range(0, levelComplete.Length);
            // Plays the second levelComplete clip on every call, so this and levelCompleteSound1
            // give two distinct fixed cues.
            soundSource.PlayOneShot(levelComplete[1], vloume);
        }
    }
    public void levelFailSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(levelFail, vloume);
        }
    }
    
    /// <summary>
    /// PlayOneShot does not loop, so a ticking timer needs this called once per tick by the caller.
    /// </summary>
    public void timerClockSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(timerClock, vloume);
        }
    }
    public void wrongPickSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(wrongPick, vloume);
        }
    }
    
    //TillSounds

    public void currencyNoteSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(currencyNote, vloume);
        }
    }
    public void drawerOpenSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(drawerOpen, vloume);
        }
    }
    public void reciptOutSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(reciptOut, vloume);
        }
    }
    public void purseOutSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(purseOut, vloume);
        }
    }
    public void purseInSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(purseIn, vloume);
        }
    }
    public void customerGoneSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(customerGone, vloume);
        }
    }



    /// <summary>
    /// Draws a fresh random arrival clip on each call, so two customers in a row may get the same
    /// clip.
    /// </summary>
    public void customerComeSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            int randomIndex = UnityEngine.Random.Range(0, customerCome.Length);
            soundSource.PlayOneShot(customerCome[randomIndex], vloume);
        }
    }

    
    public void ticketOutSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(ticketOut, vloume);
        }
    }
    public void calculatorSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(calculator, vloume);
        }
    }
    public void creditCardswipSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(creditCardswip, vloume);
        }
    }
    public void creditCardOutSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(creditCardOut, vloume);
        }
    }
    public void mobileOutSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(mobileOut, vloume);
        }
    }
    public void mobileSwipSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(mobileSwip, vloume);
        }
    }
    
    public void pickItemsSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(pickItems, vloume);
        }
    }
    public void stampPasteSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(stampPaste, vloume);
        }
    }
    public void timeStopSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(timeStop, vloume);
        }
    }
    public void timeRefreshSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(timeRefresh, vloume);
        }
    }
    /// <summary>
    /// Same random pick as customerComeSound, drawing from the itemRecieve array.
    /// </summary>
    public void itemRecieveSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {

            int randomIndex = UnityEngine.Random.Range(0, itemRecieve.Length);
            soundSource.PlayOneShot(itemRecieve[randomIndex], vloume);
        }
    }

    public void itemUnlockSound(float vloume)
    {
        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(itemUnlock, vloume);
        }
    }

    /// <summary>
    /// Plays the coinsCounting clip. cashCounterSound further down plays the separate cashCounter
    /// clip, so the two can be set independently.
    /// </summary>
    public void coinsCountingSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(coinsCounting, vloume);
        }
    }

    public void thinkingSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(thinking, vloume);
        }
    }

    /// <summary>
    /// The male and female mood methods differ only in the array they sample. Each draw is
    /// independent, so the same clip can repeat on back-to-back calls.
    /// </summary>
    public void maleWaitSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            int randomIndex = UnityEngine.Random.Range(0, maleWait.Length);
            soundSource.PlayOneShot(maleWait[randomIndex], vloume);
        }
    }

    public void maleAngrySound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            int randomIndex = UnityEngine.Random.Range(0, maleAngry.Length);
            soundSource.PlayOneShot(maleAngry[randomIndex], vloume);
        }
    }
    public void maleHappySound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            int randomIndex = UnityEngine.Random.Range(0, maleHappy.Length);
            soundSource.PlayOneShot(maleHappy[randomIndex], vloume);
        }
    }
    public void femaleWaitSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            int randomIndex = UnityEngine.Random.Range(0, femaleWait.Length);
            soundSource.PlayOneShot(femaleWait[randomIndex], vloume);
        }
    }

    public void femaleAngrySound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            int randomIndex = UnityEngine.Random.Range(0, femaleAngry.Length);
            soundSource.PlayOneShot(femaleAngry[randomIndex], vloume);
        }
    }
    public void femaleHappySound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            int randomIndex = UnityEngine.Random.Range(0, femaleHappy.Length);
            soundSource.PlayOneShot(femaleHappy[randomIndex], vloume);
        }
    }

    public void femaleOnClickSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            int randomIndex = UnityEngine.Random.Range(0, femaleOnClick.Length);
            soundSource.PlayOneShot(femaleOnClick[randomIndex], vloume);
        }
    }
    /// <summary>
    /// Same random-pick pattern, drawing from femaleLoading; an empty array here throws like the
    /// others.
    /// </summary>
    public void femaleLoadingSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            int randomIndex = UnityEngine.Random.Range(0, femaleLoading.Length);
            soundSource.PlayOneShot(femaleLoading[randomIndex], vloume);
        }
    }

    /// <summary>
    /// Plays the whole walk clip once per call; continuous walking needs the caller to call again.
    /// </summary>
    public void walkSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(walk, vloume);
        }
    }
    public void truckSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(truck, vloume);
        }
    }
    public void steamSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(steam, vloume);
        }
    }

    /// <summary>
    /// Plays the cue for the next button appearing; it is gated by the effects setting, not the
    /// music setting.
    /// </summary>
    public void nextButtonAppearanceSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(nextButtonAppearance, vloume);
        }
    }

    public void boilingBublesSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(boilingBubles, vloume);
        }
    }
    public void knifePopSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(knifePop, vloume);
        }
    }
    public void waterBubleSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(waterBuble, vloume);
        }
    }

    public void dropSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(drop, vloume);
        }
    }

    /// <summary>
    /// Uses the cashCounter clip declared with the coin clips near the top of the class.
    /// </summary>
    public void cashCounterSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(cashCounter, vloume);
        }
    }

    public void pouringSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(pouring, vloume);
        }
    }

    public void freezerSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(freezer, vloume);
        }
    }

    public void blenderSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(blender, vloume);
        }
    }

    /// <summary>
    /// The method name drops a letter, knifeCuttinSound, while the field is knifeCutting, so search
    /// for both spellings when renaming.
    /// </summary>
    public void knifeCuttinSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(knifeCutting, vloume);
        }
    }

    public void carrotBowlSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(carrotBowl, vloume);
        }
    }

    /// <summary>
    /// Plays the clip stored in beeterPlace; the field and method are spelled differently, so
    /// search for both names when renaming.
    /// </summary>
    public void beaterPlaceSound(float vloume)
    {

        if (PlayerPrefs.GetInt((GameConstants.soundStatus), 1) == 1)
        {
            soundSource.PlayOneShot(beeterPlace, vloume);
        }
    }



    // Update is called once per frame
    void Update ()
    {
		
	}
}
