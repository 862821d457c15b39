/*
 * Drives the Sunshine lolly through its steps on the full scene that SunshineScene builds, with
 * one test per step plus a walk of the next button's tags. Each test jumps to a step with After,
 * which sets the tag of the step just finished and clicks next. Timed checks come in pairs of
 * Engine.Run calls that bracket when a delayed change must have happened. The mould chosen through
 * mouldSelection.selectedMouldNum carries through pouring, freezer, topping and sprinkles.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The Sunshine lolly's steps, on the example's scene.
/// </summary>
public class SunshineTests : EngineTest
{
    readonly SunshineScene scene;
    /// <summary>
    /// One pointer event serves every press and drag; drag tests set its position or
    /// Input.mousePosition before each call.
    /// </summary>
    readonly PointerEventData pointer = new PointerEventData();

    public SunshineTests()
    {
        scene = new SunshineScene();
        // The 0.1 s run lets whatever the scene does in its first tenth of a second finish before
        // a test acts.
        Engine.Run(0.1f);
    }

    /// <summary>
    /// The next button clicked on the step with this tag.
    /// </summary>
    void After(string tag)
    {
        // Setting the tag first lets a test begin at any step without clicking through the steps
        // before it.
        scene.next.tag = tag;
        scene.next.nextBtnClicked();
    }

    static bool Playing(GameObject gameObject, string clip)
    {
        return gameObject.GetComponent<Animation>().IsPlaying(clip);
    }

    bool NextShown()
    {
        return scene.next.gameObject.activeSelf;
    }

    [Fact]
    public void NextButtonWalksTheStepsInTagOrderAndFillsTheFreezer()
    {
        // order[0] is the starting tag, and each click must move the tag one entry on, hide
        // scenes[step] and show scenes[step + 1]. So scenes[step] is the step named order[step -
        // 1]: scenes[1] is Cutting and scenes[11] is Topping.
        string[] order = { "Cutting", "Slices", "Tap", "Boiling", "BoiledPouring", "ShowBeater", "Blending", "SelectMould", "Pouring", "Freezer", "Topping" };
        // Mould 1 is chosen first, so after the Freezer step only iceLollyShapes[1] is expected
        // on.
        scene.mouldSelection.selectedMouldNum = 1;
        for (int step = 1; step < order.Length; step++)
        {
            // The button is shown again each round because every click must hide it.
            scene.next.showNextBtn();
            scene.next.nextBtnClicked();
            Assert.Equal(order[step], scene.next.tag);
            Assert.False(NextShown());
            Assert.False(scene.scenes[step].activeSelf);
            Assert.True(scene.scenes[step + 1].activeSelf);
        }
        Assert.Equal(new[] { false, true, false }, scene.freezer.iceLollyShapes.Select(lolly => lolly.activeSelf));
    }

    [Fact]
    public void ToppingStaysToppingUntilASprinkleSetsCashier()
    {
        // Two clicks while the tag is Topping leave it on Topping, because only a sprinkle choice
        // sets Cashier, so the cashier stays hidden.
        After("Topping");
        After("Topping");
        Assert.Equal("Topping", scene.next.tag);
        // scenes[12] is the step after Topping; the first click shows it and the second leaves it
        // shown.
        Assert.True(scene.scenes[12].activeSelf);
        Assert.False(scene.gameManager.cashier.activeSelf);
    }

    [Fact]
    public void SaladAndCarrotAppear()
    {
        // The knife must pop up with its tutorial line at once, while the salad items are still
        // hidden and only all show by 0.5 s.
        scene.salad.showSaladObjects();
        Assert.True(scene.knife.GetComponent<Animation>().enabled && Playing(scene.knife.gameObject, "KnifePopupAnimation"));
        Assert.True(scene.knife.tutorialLine.activeSelf);
        Assert.False(scene.salad.saladObj[0].activeSelf);
        Engine.Run(0.5f);
        Assert.All(scene.salad.saladObj, salad => Assert.True(salad.activeSelf));
        scene.carrotOnBoard.showCarrotOnBoard();
        Assert.True(scene.knife.carrot.activeSelf);
        // The order of the three clips is checked, not only their number.
        Assert.Equal(new[] { "pop_Up", "knifePop", "pop_Up" }, Played());
    }

    [Fact]
    public void KnifeCutsSevenSlicesOneAfterAnotherThenShowsNext()
    {
        // The first press hides the carrot image, shows every slice and moves the knife under
        // knife.parent.
        scene.knife.OnPointerDown(pointer);
        Assert.False(scene.knife.carrot.GetComponent<Image>().enabled);
        Assert.All(scene.carrotSlices, slice => Assert.True(slice.activeSelf));
        Assert.Equal(scene.knife.parent.transform, scene.knife.transform.parent);
        // For each of the seven cuts, the trigger turns off and the knife locks at once. After 2 s
        // the knife is free again, the used trigger sits at y 150 with its first child hidden, and
        // the next trigger and its child come on only for i below 6, so triggers[7] stays off.
        for (int i = 0; i < 7; i++)
        {
            scene.Cut(scene.triggers[i]);
            Assert.False(scene.knife.isMoveAble);
            Assert.False(scene.triggers[i].GetComponent<BoxCollider2D>().enabled);
            Engine.Run(2f);
            Assert.True(scene.knife.isMoveAble);
            Assert.Equal(150, scene.triggers[i].transform.position.y, 3);
            Assert.False(scene.triggers[i].transform.GetChild(0).gameObject.activeSelf);
            Assert.Equal(i < 6, scene.triggers[i + 1].GetComponent<BoxCollider2D>().enabled);
            Assert.Equal(i < 6, scene.triggers[i + 1].transform.GetChild(0).gameObject.activeSelf);
            // Next appears only after the seventh cut, when i is 6.
            Assert.Equal(i == 6, NextShown());
        }
        // Within 0.3 s the knife must be back under oldParent at x 650.
        scene.knife.placeItemOnOriginalPosition();
        Engine.Run(0.3f);
        Assert.Equal(scene.knife.oldParent.transform, scene.knife.transform.parent);
        Assert.Equal(650, scene.knife.transform.position.x, 3);
    }

    [Fact]
    public void KnifeFirstTouchShowsTheSlicesOnlyOnceAndDragMovesItOnlyWhileMovable()
    {
        scene.salad.showSaladObjects();
        // The first press hides the tutorial line. The line is then turned back on, and a second
        // press must leave it on, with pickItems heard exactly once, so the first-touch work runs
        // only once.
        scene.knife.OnPointerDown(pointer);
        Assert.False(scene.knife.tutorialLine.activeSelf);
        scene.knife.tutorialLine.SetActive(true);
        scene.knife.OnPointerDown(pointer);
        Assert.True(scene.knife.tutorialLine.activeSelf);
        Assert.Single(Played(), "pickItems");

        // With the mouse at (100, 100) the knife must land at y 130, which is 30 above the
        // pointer.
        Input.mousePosition = new Vector3(100, 100, 0);
        scene.knife.OnDrag(pointer);
        Assert.Equal(130, scene.knife.transform.position.y, 3);
        // Once isMoveAble is false, a drag toward (200, 200) is ignored and y stays at 130.
        scene.knife.isMoveAble = false;
        Input.mousePosition = new Vector3(200, 200, 0);
        scene.knife.OnDrag(pointer);
        Assert.Equal(130, scene.knife.transform.position.y, 3);

        scene.knife.disableKnifeAnimator();
        Assert.False(scene.knife.GetComponent<Animation>().isPlaying);
    }

    [Fact]
    public void SlicesLeaveTheBoardForTheBowl()
    {
        After("Cutting");
        // Without any delay, showNextBtn must put every slice under the bowl with its animator
        // off, send the cutting board back and show next.
        scene.slicesToBowl.showNextBtn();
        Assert.All(scene.carrotSlices, slice => Assert.Equal(scene.bowl.transform, slice.transform.parent));
        Assert.All(scene.carrotSlices, slice => Assert.False(slice.GetComponent<Animator>().enabled));
        Assert.True(Playing(scene.slicesToBowl.cuttingBoard, "SendCuttingBoardBackAnimation"));
        Assert.True(NextShown());
    }

    [Fact]
    public void TapWaterFillsTheKettleAndTheWaterBoils()
    {
        After("Slices");
        // The tap water must still be hidden at 1.4 s and shown with its animator on by 1.5 s.
        Engine.Run(1.4f);
        Assert.False(scene.tapWater.water1.activeSelf);
        Engine.Run(0.1f);
        Assert.True(scene.tapWater.water1.activeSelf && scene.tapWater.water1.GetComponent<Animator>().enabled);
        scene.tapWater.showKettleWater();
        Assert.True(scene.tapWater.kettleWater.activeSelf);
        // The next button is due 1.5 s after showNextBtn: it is hidden at 1.4 s and shown at 1.5
        // s.
        scene.waterFilling.showNextBtn();
        Engine.Run(1.4f);
        Assert.False(NextShown());
        Engine.Run(0.1f);
        Assert.True(NextShown());

        After("Tap");
        // Boiling's delay is 3 s, bracketed by runs of 2.9 s and 0.1 s.
        scene.boiling.showNextBtn();
        Engine.Run(2.9f);
        Assert.False(NextShown());
        Engine.Run(0.1f);
        Assert.True(NextShown());
    }

    [Fact]
    public void BoiledWaterIsPouredIntoTheBowl()
    {
        After("Boiling");
        GameObject kettle = scene.kettlePouring.kettle;
        // Child 0 of the kettle is the one that showKettleHelpArrow turns on; a click hides it,
        // shows child 1 and starts the pouring clip.
        scene.kettlePouring.showKettleHelpArrow();
        Assert.True(kettle.transform.GetChild(0).gameObject.activeSelf);
        scene.kettlePouring.kettleClicked();
        Assert.False(kettle.transform.GetChild(0).gameObject.activeSelf);
        Assert.True(kettle.transform.GetChild(1).gameObject.activeSelf);
        Assert.True(Playing(kettle, "WaterPouringKettleAnimation"));
        // The water in the bowl starts animating only after a delay, which must end within 0.2 s.
        Assert.False(scene.kettlePouring.waterInBowl.GetComponent<Animator>().enabled);
        Engine.Run(0.2f);
        Assert.True(scene.kettlePouring.waterInBowl.GetComponent<Animator>().enabled);
        // stopWaterPouring must hide child 1 and play no sound at all.
        scene.kettleStop.stopWaterPouring();
        Assert.False(kettle.transform.GetChild(1).gameObject.activeSelf);
        Assert.Empty(Played());
        Assert.True(Playing(kettle, "StopWaterPouringKettleAnimation 1"));
        scene.kettlePouring.showNextBtn();
        Assert.True(NextShown());
    }

    [Fact]
    public void BeaterAndJarsComeOut()
    {
        After("BoiledPouring");
        // All three clips are played in this order, and next is shown at once.
        scene.beater.showNextButtonBeaterScene();
        Assert.Equal(new[] { "button", "beeterPlace", "nextButtonAppearance" }, Played());
        Assert.True(NextShown());
        scene.pinkJar.showPinkJar();
        scene.vanillaJar.showVanillaJar();
        Assert.True(scene.pinkJar.strawberryJar.activeSelf && scene.vanillaJar.vanillaJar.activeSelf);
    }

    [Fact]
    public void BeaterBlendsTheSlicesAndStops()
    {
        After("ShowBeater");
        GameObject beater = scene.blending.beater;
        // A click hides the beater's first child, starts BlendingAnimation and hides every carrot
        // slice at once. Within 0.1 s the beater switches to BlendingAnim with the BeaterRunning
        // sprite, and the mixture shows.
        scene.blending.beaterClicked();
        Assert.False(beater.transform.GetChild(0).gameObject.activeSelf);
        Assert.True(Playing(beater, "BlendingAnimation"));
        Assert.All(scene.carrotSlices, slice => Assert.False(slice.activeSelf));
        Engine.Run(0.1f);
        Assert.True(Playing(beater, "BlendingAnim"));
        Assert.Equal("BeaterRunning", beater.GetComponent<Image>().sprite.name);
        Assert.True(scene.blending.mixture.activeSelf);
        Assert.Contains("blender", Played());

        // The second Played() list holds only nextButtonAppearance, not the blender clip read
        // before it, so each call reports only the clips played since the previous call.
        scene.stopBlending.stopBlending();
        Assert.True(scene.stopBlending.finalMixture.activeSelf);
        Assert.True(Playing(beater, "PutBlenderBackAnimation"));
        Assert.Equal("BeaterIdle", beater.GetComponent<Image>().sprite.name);
        Assert.Equal(new[] { "nextButtonAppearance" }, Played());
        // Next must show between 0.15 s and 0.2 s after blending stops.
        Engine.Run(0.15f);
        Assert.False(NextShown());
        Engine.Run(0.05f);
        Assert.True(NextShown());
    }

    [Fact]
    public void MouldChoiceShowsTheMouldThenNext()
    {
        After("Blending");
        // Mould 2 must show between 0.2 s and 0.25 s, with no other mould shown. Next follows by
        // 0.5 s, and by 0.9 s the scroll sits at x -1000.
        scene.mouldSelection.mouldShapeClicked(2);
        Engine.Run(0.2f);
        Assert.False(scene.mouldSelection.selectedMould[2].activeSelf);
        Engine.Run(0.05f);
        Assert.Equal(new[] { false, false, true }, scene.mouldSelection.selectedMould.Select(mould => mould.activeSelf));
        Assert.False(NextShown());
        Engine.Run(0.25f);
        Assert.True(NextShown());
        Engine.Run(0.4f);
        Assert.Equal(-1000, scene.mouldSelection.scroll.transform.position.x, 3);
    }

    [Fact]
    public void MixtureIsPouredIntoTheChosenMould()
    {
        // The mould is chosen before After, so the pouring step shows only selectedMould[1].
        scene.mouldSelection.selectedMouldNum = 1;
        After("SelectMould");
        GameObject mould = scene.mixturePouring.selectedMould[1];
        Assert.True(mould.activeSelf);
        Assert.False(scene.mixturePouring.selectedMould[0].activeSelf);
        // At 1 s the mould's image is off, its first child covers it and the jug is hidden; by 2 s
        // the jug is back.
        Engine.Run(1f);
        Assert.False(mould.GetComponent<Image>().enabled);
        Assert.True(Playing(mould.transform.GetChild(0).gameObject, "MouldCoverAnimation"));
        Assert.False(scene.mixturePouring.jug.activeSelf);
        Engine.Run(1f);
        Assert.True(scene.mixturePouring.jug.activeSelf);
    }

    [Fact]
    public void FreezerFreezesTheLollyAndLetsItOut()
    {
        scene.mouldSelection.selectedMouldNum = 2;
        After("Pouring");
        SunshineFreezerDoorScript door = scene.freezerDoor;
        GameObject hand = scene.tutorial.hand;
        // With mould 2 chosen, the tutorial hand must reach y 500 and start its click animator
        // within 0.5 s of the Pouring step ending.
        Engine.Run(0.5f);
        Assert.Equal(500, hand.transform.position.y, 3);
        Assert.True(hand.activeSelf && hand.GetComponent<Animator>().enabled);

        // A door click hides the hand and disables both the door button object and its Button, and
        // the power-on button follows within 0.3 s.
        door.doorClicked();
        Assert.False(hand.activeSelf);
        Assert.False(door.doorBtnObj.activeSelf || door.doorBtnObj.GetComponent<Button>().enabled);
        Assert.True(Playing(door.door, "FreezerDoorAnimation"));
        Engine.Run(0.3f);
        Assert.True(door.powerOnBtn.activeSelf);
        door.powerOnClicked();
        Assert.True(door.powerOffBtn.activeSelf && door.progressBar.activeSelf && door.progressBarShadow.activeSelf);
        Assert.False(door.powerOnBtn.activeSelf);
        // playSound is started here, and 21 freezer clips over the 8 s run is the count pinned, so
        // changing the repeat timing or the run length changes it.
        scene.tickBar.playSound();
        Engine.Run(8f);
        Assert.Equal(21, Played().Count(clip => clip == "freezer"));
        scene.tickBar.showTick();
        Assert.True(door.tick.activeSelf);

        // Power off after the tick opens the door, and next shows within 1 s. The chosen lolly,
        // iceLollyShapes[2], is then drawn with override sorting at order 1 and plays its freezer
        // clip, while the power-on button stays disabled.
        door.powerOffClicked();
        Assert.False(door.powerOffBtn.activeSelf);
        Assert.True(Playing(door.door, "FreezerDoorOpenAnimation"));
        Assert.False(NextShown());
        Engine.Run(1f);
        Assert.True(NextShown());
        GameObject lolly = scene.freezer.iceLollyShapes[2];
        Assert.True(lolly.GetComponent<Canvas>().overrideSorting);
        Assert.Equal(1, lolly.GetComponent<Canvas>().sortingOrder);
        Assert.True(Playing(lolly, "IceLollyInFreezerAnimation"));
        Assert.False(door.powerOnBtn.GetComponent<Button>().enabled);
    }

    [Fact]
    public void PowerOffBeforeTheTickGoesBackToPowerOn()
    {
        After("Pouring");
        SunshineFreezerDoorScript door = scene.freezerDoor;
        door.doorClicked();
        Engine.Run(0.3f);
        door.powerOnClicked();
        // Power off straight after power on, before any tick, must undo power on: power-on is
        // shown again, the off button and both progress bar parts are hidden, and next stays
        // hidden.
        door.powerOffClicked();
        Assert.True(door.powerOnBtn.activeSelf);
        Assert.False(door.powerOffBtn.activeSelf || door.progressBar.activeSelf || door.progressBarShadow.activeSelf);
        Assert.False(NextShown());
    }

    [Fact]
    public void SpoonFromTheChosenJarPutsExactlyThatToppingOnTheChosenMould()
    {
        scene.mouldSelection.selectedMouldNum = 1;
        After("Freezer");
        SunshineToppingSceneScript topping = scene.topping;
        SpoonTouchHnadler spoon = scene.spoons[2];
        Assert.True(topping.mouldShapes[1].activeSelf);
        // Child 0 of the topping on lolly 1 is forced on first, so the later check proves that
        // topping 2 turns it off.
        topping.toppingOnIcelolly[1].transform.GetChild(0).gameObject.SetActive(true);
        topping.toppingJarClicked(2);
        Assert.True(topping.jars[2].transform.GetChild(0).GetComponent<Animator>().enabled);
        // The spoon is shown with its animator on at 0.9 s, and the animator is off again by 1.4
        // s.
        Engine.Run(0.9f);
        Assert.True(spoon.gameObject.activeSelf && spoon.GetComponent<Animator>().enabled);
        Engine.Run(0.5f);
        Assert.False(spoon.GetComponent<Animator>().enabled);

        // Once the spoon is dropped on the lolly, it grows to 1.1 under spoon.parent and
        // pouring[2] shows. Within 0.05 s only child 2 of topping 1 is on, and next is shown.
        scene.Pour(spoon);
        Assert.Equal(1.1f, spoon.transform.localScale.x, 3);
        Assert.Equal(spoon.parent.transform, spoon.transform.parent);
        Assert.True(topping.pouring[2].activeSelf);
        Engine.Run(0.05f);
        Transform shown = topping.toppingOnIcelolly[1].transform;
        Assert.Equal(new[] { false, false, true }, Enumerable.Range(0, 3).Select(i => shown.GetChild(i).gameObject.activeSelf));
        Assert.True(NextShown());

        // Within 0.3 s the spoon must be back under oldParent at scale 1 and y 200.
        spoon.placeItemOnOriginalPosition();
        Engine.Run(0.3f);
        Assert.Equal(spoon.oldParent.transform, spoon.transform.parent);
        Assert.Equal(1, spoon.transform.localScale.x, 3);
        Assert.Equal(200, spoon.transform.position.y, 3);
    }

    [Fact]
    public void PickingAnotherJarHidesTheOtherSpoonsAndSendsThemBack()
    {
        After("Freezer");
        SpoonTouchHnadler first = scene.spoons[0];
        scene.topping.toppingJarClicked(0);
        Engine.Run(1.4f);
        // Spoon 0's child is forced on, and the spoon is pressed and dragged, so it has left its
        // place before another jar is picked.
        first.transform.GetChild(0).gameObject.SetActive(true);
        first.OnPointerDown(pointer);
        Input.mousePosition = new Vector3(50, 50, 0);
        first.OnDrag(pointer);

        // Within 0.9 s, picking jar 1 must show spoon 1 and hide spoon 0, its child and its
        // animator; 0.3 s later spoon 0 is back under oldParent at x 100.
        scene.topping.toppingJarClicked(1);
        Engine.Run(0.9f);
        Assert.True(scene.spoons[1].gameObject.activeSelf);
        Assert.False(first.gameObject.activeSelf || first.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(first.GetComponent<Animator>().enabled);
        Engine.Run(0.3f);
        Assert.Equal(first.oldParent.transform, first.transform.parent);
        Assert.Equal(100, first.transform.position.x, 3);
    }

    [Fact]
    public void SprinklesShowThenCloneAndDragOnlyInsideTheLolly()
    {
        scene.mouldSelection.selectedMouldNum = 1;
        // Mould 1 and topping 2 are chosen before the Topping step ends, so the sprinkle step
        // shows mould 1 with child 2 of its topping.
        scene.topping.selectedTopping = 2;
        After("Topping");
        SunshineSprinkleSceneScript sprinkle = scene.sprinkle;
        Assert.True(sprinkle.moulds[1].activeSelf);
        Assert.True(sprinkle.toppingOnIcelolly[1].transform.GetChild(2).gameObject.activeSelf);

        // The first click only shows the sprinkle template and help text, clones nothing and sets
        // next's tag to Cashier with the button shown.
        sprinkle.sprinkleBtnClicked(0);
        Assert.True(sprinkle.sprinkles[0].activeSelf && sprinkle.helpText.activeSelf);
        Assert.Empty(sprinkle.sprinkesToAdd);
        Assert.Equal("Cashier", scene.next.tag);
        Assert.True(NextShown());
        // A second click on the same button adds exactly one clone under the mover's parent.
        sprinkle.sprinkleBtnClicked(0);
        GameObject clone = Assert.Single(sprinkle.sprinkesToAdd);
        Assert.Equal(scene.sprinkles[0].parent.transform, clone.transform.parent);
        Assert.True(clone.activeSelf);

        SunshineMoveSprinkleScript mover = scene.sprinkles[0];
        // When the drag begins, the animator turns off. The template follows the pointer to x 450
        // and hides the help text, but a point at x 700 is refused, so x stays at 450.
        mover.OnBeginDrag(pointer);
        Assert.False(mover.GetComponent<Animator>().enabled);
        pointer.position = new Vector2(450, 400);
        mover.OnDrag(pointer);
        Assert.Equal(450, mover.transform.position.x, 3);
        Assert.False(sprinkle.helpText.activeSelf);
        pointer.position = new Vector2(700, 400);
        mover.OnDrag(pointer);
        Assert.Equal(450, mover.transform.position.x, 3);
    }

    [Fact]
    public void NextWithTagCashierHandsTheLollyToTheCashier()
    {
        After("Topping");
        // The sprinkle click sets the tag to Cashier, so this next click hands over the lolly
        // instead of advancing a step.
        scene.sprinkle.sprinkleBtnClicked(0);
        scene.next.nextBtnClicked();
        Assert.False(NextShown());
        Assert.True(scene.next.thingToOn[0].activeSelf);
        Assert.False(scene.next.thingsToOff[0].activeSelf);
        Assert.True(scene.gameManager.cashier.activeSelf);
        // The return cash must come out as 7.5, and purseOut must be played.
        Assert.Equal(7.5, scene.currency.getReturnCash());
        Assert.Contains("purseOut", Played());
        // Within 0.3 s the lolly is scaled to 0.68 and moved to x 200.
        Engine.Run(0.3f);
        Transform lolly = scene.next.thingsToMoveNScale[0].transform;
        Assert.Equal(0.68, lolly.localScale.x, 3);
        Assert.Equal(200, lolly.position.x, 3);
    }

    [Fact]
    public void FinalTruckComesOut()
    {
        // truckToShow appears at once, the character only within 0.4 s, and by then truckToHide is
        // gone.
        scene.truck.showFinalTruck();
        Assert.True(scene.truck.truckToShow.activeSelf);
        Assert.False(scene.truck.character.activeSelf);
        Engine.Run(0.4f);
        Assert.True(scene.truck.character.activeSelf);
        Assert.False(scene.truck.truckToHide.activeSelf);
    }
}
