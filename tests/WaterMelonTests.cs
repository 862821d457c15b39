/*
 * Tests the watermelon slicing and the blender on a root built inactive with a sound manager, a
 * game manager and a hidden next button. Each test adds its own parts and then activates the root.
 * The slicing test sends OnTriggerEnter2D messages and follows each slice to its spot, and the
 * blender test goes through move, blend, splash and next, checking state at set times.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using WaterMelon;
using Xunit;

/// <summary>
/// The watermelon module's slicing and blender, on small scenes of their own.
/// </summary>
public class WaterMelonTests : EngineTest
{
    readonly GameObject root;
    readonly WaterMelon.GameManager gameManager;

    public WaterMelonTests()
    {
        root = SunshineScene.Make("WaterMelonScene", null, active: false);
        SunshineScene.Sounds(root);
        gameManager = SunshineScene.Make("GameManager", root).AddComponent<WaterMelon.GameManager>();
        gameManager.nextButton = SunshineScene.Make("NextButton", root, active: false);
    }

    /// <summary>
    /// A slice counts as on when its collider is enabled, and each call also asserts that its child
    /// marker agrees with the collider.
    /// </summary>
    static bool On(WaterMelonSlices slice)
    {
        Assert.Equal(slice.GetComponent<BoxCollider2D>().enabled, slice.transform.GetChild(0).gameObject.activeSelf);
        return slice.GetComponent<BoxCollider2D>().enabled;
    }

    [Fact]
    public void SlicesMoveToTheSpotsInOrderAndOnlyUncutOnesComeBackOn()
    {
        WaterMelonSlicesManager manager = SunshineScene.Make("Slices", root).AddComponent<WaterMelonSlicesManager>();
        manager.gameManager = gameManager;
        // Spot i is at (100 * i, 500), so the n-th slice cut should end at x 100 * n, whichever
        // slice it is.
        manager.chopSlicePositions = Enumerable.Range(0, 3).Select(i => SunshineScene.Make("Spot" + i, root, 100 * i, 500).transform).ToArray();
        manager.waterMelonSlices = new WaterMelonSlices[3];
        for (int i = 0; i < 3; i++)
        {
            manager.waterMelonSlices[i] = SunshineScene.Make("Slice" + i, root, 100 * i, 100).AddComponent<WaterMelonSlices>();
            manager.waterMelonSlices[i].waterMelonSlicesManager = manager;
            manager.waterMelonSlices[i].gameObject.AddComponent<BoxCollider2D>().enabled = false;
            SunshineScene.Make("Marker", manager.waterMelonSlices[i].gameObject, active: false);
        }
        root.SetActive(true);
        manager.enableBoxColliderofSlices();
        Assert.All(manager.waterMelonSlices, slice => Assert.True(On(slice)));

        // The slices are cut in the order 2, 0, 1. Right after each cut every slice is off; after
        // 0.3 s the cut slice sits on its spot, and only the slices not yet cut come back on.
        int[] cutOrder = { 2, 0, 1 };
        for (int spot = 0; spot < 3; spot++)
        {
            WaterMelonSlices slice = manager.waterMelonSlices[cutOrder[spot]];
            slice.gameObject.SendMessage("OnTriggerEnter2D", new BoxCollider2D());
            Assert.True(slice.isTrigger);
            Assert.All(manager.waterMelonSlices, other => Assert.False(On(other)));
            Engine.Run(0.3f);
            Assert.Equal(100 * spot, slice.transform.position.x, 3);
            Assert.Equal(500, slice.transform.position.y, 3);
            Assert.All(manager.waterMelonSlices, other => Assert.Equal(!other.isTrigger, On(other)));
        }
        // Next must show between 1.9 s and 2.0 s after the last cut, and timeForChangeScene must
        // be 2.
        Engine.Run(1.6f);
        Assert.False(gameManager.nextButton.activeSelf);
        Engine.Run(0.1f);
        Assert.True(gameManager.nextButton.activeSelf);
        Assert.Equal(2, gameManager.timeForChangeScene);
    }

    [Fact]
    public void BlenderBlendsTheScoopsThenSplashesUntilNextClearsThem()
    {
        Tutorial tutorial = SunshineScene.Make("Tutorial", root).AddComponent<Tutorial>();
        tutorial.hand = SunshineScene.Make("Hand", root, active: false);
        tutorial.hand.AddComponent<Animator>().enabled = false;
        GameObject stand = SunshineScene.Make("BlenderStand", root, 1000, 0);
        // The Blender sits on Jar, under Blender, under BlenderStand, all at x 1000; the stand is
        // expected to move to BlenderPlace at x 400.
        Blender blender = SunshineScene.Make("Jar", SunshineScene.Make("Blender", stand, 1000, 0), 1000, 0).AddComponent<Blender>();
        blender.gameManager = gameManager;
        blender.button = SunshineScene.Make("BlenderButton", root, 400, 100);
        blender.button.AddComponent<Button>().enabled = false;
        blender.button.AddComponent<Image>();
        blender.parentOfScoop = SunshineScene.Make("Scoops", root);
        for (int i = 0; i < 3; i++)
        {
            SunshineScene.Make("Scoop" + i, blender.parentOfScoop).AddComponent<Image>();
        }
        blender.splash = new[] { SunshineScene.Make("Splash", root, active: false) };
        blender.splash[0].AddComponent<Image>();
        blender.splashParent = SunshineScene.Make("Splashes", root);
        blender.positions = new[] { SunshineScene.Make("Shake", root, 5, 5).transform };
        blender.splashPsoitions = new[] { SunshineScene.Make("SplashTarget", root, 300, 300).transform };
        blender.blenderOriginalPosition = SunshineScene.Make("BlenderPlace", root, 400, 0).transform;
        // Once blending ends, the last of the three sprites, Mixed, must be the one shown.
        blender.images = new[] { new Sprite { name = "Mixing0" }, new Sprite { name = "Mixing1" }, new Sprite { name = "Mixed" } };
        blender.splashImage = new Sprite { name = "SplashDrop" };
        blender.imagesToChange = SunshineScene.Make("Mixture", root).AddComponent<Image>();
        blender.splashImag = SunshineScene.Make("SplashFill", root).AddComponent<Image>();
        blender.blenderAnimation = SunshineScene.Clips(stand, "BlenderShake");
        blender.time = 1;
        root.SetActive(true);

        // Within 1 s the stand reaches x 400, and then the button is enabled and the tutorial hand
        // shows.
        blender.moveBlenderOnPosition();
        Engine.Run(1f);
        Assert.Equal(400, stand.transform.position.x, 3);
        Assert.True(blender.button.GetComponent<Button>().enabled && tutorial.hand.activeSelf);
        // Switching the blender on hides the hand, disables the button, sets its image alpha to 0
        // and starts BlenderShake.
        blender.onBlender();
        Assert.False(tutorial.hand.activeSelf || blender.button.GetComponent<Button>().enabled);
        Assert.Equal(0, blender.button.GetComponent<Image>().color.a);
        Assert.True(blender.blenderAnimation.isPlaying);
        Engine.Run(0.3f);
        Transform scoops = blender.parentOfScoop.transform;
        // At 0.3 s each scoop must already be partly faded.
        Assert.All(Enumerable.Range(0, 3), i => Assert.True(scoops.GetChild(i).GetComponent<Image>().color.a < 1));
        // By 1.5 s the shake has stopped, the mixture shows Mixed, the splash fill is above 0.8
        // and next is shown.
        Engine.Run(1.2f);
        Assert.False(blender.blenderAnimation.isPlaying);
        Assert.Equal("Mixed", blender.imagesToChange.sprite.name);
        Assert.True(blender.splashImag.fillAmount > 0.8f);
        Assert.True(gameManager.nextButton.activeSelf);
        // Over 5 more seconds, at least two splashes appear under splashParent.
        Engine.Run(5f);
        Assert.True(blender.splashParent.transform.childCount >= 2);

        // The next click must clear every splash within 0.1 s, and no new splash may appear over
        // the next 5 s.
        blender.clickedOnNextButton();
        Engine.Run(0.1f);
        Assert.Equal(0, blender.splashParent.transform.childCount);
        Engine.Run(5f);
        Assert.Equal(0, blender.splashParent.transform.childCount);
    }
}
