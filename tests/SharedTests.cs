/*
 * Checks the shared sound manager, the tutorial hand and ListBank on a root made inactive in the
 * constructor. xUnit makes a fresh instance for each test, so every test gets its own root, adds
 * its parts under it and only then activates it. Sound checks compare the clip names that Played()
 * returns, and the GameConstants status keys in PlayerPrefs switch effects and music.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The sound service, the tutorial hand and ListBank.
/// </summary>
public class SharedTests : EngineTest
{
    readonly GameObject root;

    public SharedTests()
    {
        root = SunshineScene.Make("Shared", null, active: false);
    }

    [Fact]
    public void FirstSoundManagerStaysTheSharedOneAndPlaysEffectsAndMusic()
    {
        // Two managers are made before activation, and the first one must still be in _instance
        // once the root is on.
        SoundManager first = SunshineScene.Sounds(root);
        SunshineScene.Sounds(root);
        root.SetActive(true);
        Assert.Same(first, SoundManager._instance);

        first.popUpSound(1);
        first.buttonSound(1);
        Assert.Equal(new[] { "pop_Up", "button" }, Played());
        first.stopSound();
        Assert.False(first.soundSource.isPlaying);
        AudioClip track = new AudioClip { name = "Track" };
        first.changeTrack(track);
        Assert.Equal(new[] { track }, first.musicSource.played);
        first.stopMusic();
        Assert.False(first.musicSource.isPlaying);
    }

    [Fact]
    public void EffectsAndMusicStaySilentWhenTurnedOff()
    {
        SoundManager sound = SunshineScene.Sounds(root);
        root.SetActive(true);
        // Both keys are set to 0 after activation, just before the play calls, so these calls must
        // find effects and music off.
        PlayerPrefs.SetInt(GameConstants.soundStatus, 0);
        PlayerPrefs.SetInt(GameConstants.musicStatus, 0);
        sound.popUpSound(1);
        sound.purseInSound(1);
        AudioClip track = new AudioClip { name = "Track" };
        sound.changeTrack(track);
        Assert.False(sound.soundSource.isPlaying || sound.musicSource.isPlaying);
        // The muted music source still takes the new clip, and that clip is what playMusic starts
        // once the music key is back at 1.
        Assert.Same(track, sound.musicSource.clip);
        PlayerPrefs.SetInt(GameConstants.musicStatus, 1);
        sound.playMusic();
        Assert.True(sound.musicSource.isPlaying && !sound.soundSource.isPlaying);
    }

    [Fact]
    public void TutorialHandMovesOntoTheTargetAndClicksUntilTurnedOff()
    {
        Tutorial tutorial = SunshineScene.Make("Tutorial", root).AddComponent<Tutorial>();
        tutorial.hand = SunshineScene.Make("Hand", root, active: false);
        tutorial.hand.AddComponent<Animator>().enabled = false;
        root.SetActive(true);
        Tutorial.instance.MoveHandOnPositionAndClick(SunshineScene.Make("Target", root, 200, 100));
        // The two runs split the move: at 0.25 s the hand is shown with its animator off, and by
        // 0.5 s it stands on the target's x of 200 with the animator on.
        Engine.Run(0.25f);
        Assert.True(tutorial.hand.activeSelf);
        Assert.False(tutorial.hand.GetComponent<Animator>().enabled);
        Engine.Run(0.25f);
        Assert.Equal(200, tutorial.hand.transform.position.x, 3);
        Assert.True(tutorial.hand.GetComponent<Animator>().enabled);

        Tutorial.instance.MoveHandOnPositionAndClick(SunshineScene.Make("Other", root, 0, 0));
        // Calling offTutorial right after starting a move toward (0, 0) must hide the hand and
        // stop that move, so the hand stays at x 200.
        Tutorial.instance.offTutorial();
        Engine.Run(0.5f);
        Assert.False(tutorial.hand.activeSelf);
        Assert.Equal(200, tutorial.hand.transform.position.x, 3);
    }

    [Fact]
    public void ListBankHoldsOneToTen()
    {
        SunshineScene.Make("ListBank", root).AddComponent<ListBank>();
        root.SetActive(true);
        Assert.Equal(10, ListBank.Instance.getListLength());
        Assert.Equal("1", ListBank.Instance.getListContent(0));
        Assert.Equal("10", ListBank.Instance.getListContent(9));
        // Index 10 is one past the last entry and must throw rather than return a value.
        Assert.Throws<IndexOutOfRangeException>(() => ListBank.Instance.getListContent(10));
    }
}
