/*
 * Builds a small pen-mould scene by hand: a next button with empty lists, a game manager with a
 * hidden cashier, fruit 1 chosen, then the syrup, topping and sprinkle steps, each part made as a
 * row of three by Row. The topping and sprinkle steps start inactive and hold references to the
 * syrup, next and fruit scripts, so a test first sets the choices those steps read and then turns
 * one on. The root is activated last, so every component starts with its fields already set.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The syrup lolly in a pen mould, on a small scene of its three steps.
/// </summary>
public class SyrupTests : EngineTest
{
    readonly NexBtnSunshineGameplay next;
    readonly SyrupBottlesManager syrup;
    readonly ToppingSceneScript topping;
    readonly SprinkleSceneScript sprinkle;
    readonly SpoonTriggerScript lollyTrigger;

    /// <summary>
    /// Builds objects name0 to name2 at x 0, 100 and 200 on y 0, inactive unless asked, so the same
    /// index picks matching objects across rows.
    /// </summary>
    static GameObject[] Row(string name, GameObject parent, bool active = false)
    {
        return Enumerable.Range(0, 3).Select(i => SunshineScene.Make(name + i, parent, 100 * i, 0, active)).ToArray();
    }

    public SyrupTests()
    {
        GameObject root = SunshineScene.Make("PenMouldScene", null, active: false);
        SunshineScene.Sounds(root);
        next = SunshineScene.Make("NextButton", root, active: false).AddComponent<NexBtnSunshineGameplay>();
        next.nextBtn = next.gameObject;
        // All four arrays share one empty array, so a next click has nothing to switch, move or
        // place.
        next.thingToOn = next.thingsToOff = next.thingsToMoveNScale = next.thingsPlace = new GameObject[0];
        next.gameManager = SunshineScene.Make("GameManager", root).AddComponent<WaterMelon.GameManager>();
        next.gameManager.cashier = SunshineScene.Make("Cashier", root, active: false);
        FruitsManager fruits = SunshineScene.Make("Fruits", root).AddComponent<FruitsManager>();
        // Fruit 1 is fixed here, so both the topping and sprinkle steps are expected to show
        // fruitChunks[1].
        fruits.selectedFruit = 1;

        GameObject step = SunshineScene.Make("SyrupStep", root);
        syrup = SunshineScene.Make("BottleScroll", step, 0, 100).AddComponent<SyrupBottlesManager>();
        syrup.syrupBottles = Row("Bottle", syrup.gameObject, true);
        syrup.syrupBottleOnTable = Row("TableBottle", step);
        syrup.filledSyrup = Row("FilledSyrup", step);
        for (int i = 0; i < 3; i++)
        {
            // Each table bottle gets its three clips, a Cap as child 0 and a Stream as child 1
            // with its animator off; the bottle test reads them by those indexes.
            SunshineScene.Clips(syrup.syrupBottleOnTable[i], "SelectedSyrupAnimation", "TiltBottleAnimation", "SendBackBottleAnimation");
            SunshineScene.Make("Cap", syrup.syrupBottleOnTable[i]);
            SunshineScene.Make("Stream", syrup.syrupBottleOnTable[i]).AddComponent<Animator>().enabled = false;
            SunshineScene.Clips(syrup.filledSyrup[i], "FillSyrupAnimation");
        }
        syrup.mouldCover = SunshineScene.Make("MouldCover", step);
        syrup.mouldStick = SunshineScene.Make("MouldStick", step);
        syrup.mouldNewCover = SunshineScene.Make("MouldNewCover", step, active: false);
        syrup.mouldNewCover.AddComponent<Animator>().enabled = false;
        // The bottle scroll is expected to end at ScrollAway's y of -800.
        syrup.scrollNewPosition = SunshineScene.Make("ScrollAway", step, 0, -800).transform;

        step = SunshineScene.Make("ToppingStep", root, active: false);
        topping = step.AddComponent<ToppingSceneScript>();
        topping.syrupBottleScript = syrup;
        topping.nextBtnScript = next;
        topping.fruitScript = fruits;
        topping.jars = Row("Jar", step, true);
        topping.spoons = Row("Spoon", step);
        topping.pouring = Row("Pouring", step);
        topping.toppingOnIcelolly = Row("Topping", step);
        topping.syrupFlavors = Row("Syrup", step);
        topping.fruitChunks = Row("Fruit", step);
        for (int i = 0; i < 3; i++)
        {
            // Each jar's child 0 is a lid with its animator off, and each spoon gets the
            // BoxCollider2D that Pour hands to the lolly trigger.
            SunshineScene.Make("Lid", topping.jars[i]).AddComponent<Animator>().enabled = false;
            topping.spoons[i].AddComponent<Animator>();
            topping.spoons[i].AddComponent<BoxCollider2D>();
        }
        lollyTrigger = SunshineScene.Make("LollyTrigger", step).AddComponent<SpoonTriggerScript>();
        lollyTrigger.spoonScript = topping;

        step = SunshineScene.Make("SprinkleStep", root, active: false);
        sprinkle = step.AddComponent<SprinkleSceneScript>();
        sprinkle.syrupBottleScript = syrup;
        sprinkle.nextBtnScript = next;
        sprinkle.toppingScript = topping;
        sprinkle.fruitScript = fruits;
        sprinkle.toppingOnIcelolly = Row("Topping", step);
        sprinkle.syrupFlavors = Row("Syrup", step);
        sprinkle.fruitChunks = Row("Fruit", step);
        sprinkle.sprinkles = Row("Sprinkle", step);
        foreach (GameObject template in sprinkle.sprinkles)
        {
            // The sprinkle step is each mover's parent, and the test later expects clones to be
            // placed under it.
            template.AddComponent<SunshineMoveSprinkleScript>().parent = step;
        }
        root.SetActive(true);
        // The 0.1 s run lets the activated scene act once before any test drives it.
        Engine.Run(0.1f);
    }

    [Fact]
    public void ChosenBottleComesToTheTablePoursAndGoesBack()
    {
        // The picked bottle scales to 1.1 by 0.1 s and back to 1 by 0.4 s, and by 0.8 s the scroll
        // sits at y -800.
        syrup.syrupBottleClicked(1);
        Engine.Run(0.1f);
        Assert.Equal(1.1, syrup.syrupBottles[1].transform.localScale.x, 3);
        Engine.Run(0.3f);
        Assert.Equal(1, syrup.syrupBottles[1].transform.localScale.x, 3);
        Engine.Run(0.4f);
        Assert.Equal(-800, syrup.transform.position.y, 3);
        GameObject bottle = syrup.syrupBottleOnTable[1];
        // Only table bottle 1 shows, playing SelectedSyrupAnimation with the old cover still on.
        // By 1.5 s the cover and stick give way to the new cover with its animator on.
        Assert.Equal(new[] { false, true, false }, syrup.syrupBottleOnTable.Select(b => b.activeSelf));
        Assert.True(bottle.GetComponent<Animation>().IsPlaying("SelectedSyrupAnimation"));
        Assert.True(syrup.mouldCover.activeSelf);
        Engine.Run(0.7f);
        Assert.False(syrup.mouldCover.activeSelf || syrup.mouldStick.activeSelf);
        Assert.True(syrup.mouldNewCover.activeSelf && syrup.mouldNewCover.GetComponent<Animator>().enabled);

        // The bottle's cap goes, the bottle tilts, its stream animator starts and syrup 1 fills,
        // with the pouring sound.
        syrup.selectedSyrupClicked();
        Assert.False(bottle.transform.GetChild(0).gameObject.activeSelf);
        Assert.True(bottle.GetComponent<Animation>().IsPlaying("TiltBottleAnimation"));
        Assert.True(bottle.transform.GetChild(1).GetComponent<Animator>().enabled);
        Assert.True(syrup.filledSyrup[1].GetComponent<Animation>().isPlaying);
        Assert.Contains("pouring", Played());
        // stopPouring must play no sound, hide the stream and send the bottle back.
        syrup.stopPouring();
        Assert.Empty(Played());
        Assert.False(bottle.transform.GetChild(1).gameObject.activeSelf);
        Assert.True(bottle.GetComponent<Animation>().IsPlaying("SendBackBottleAnimation"));
    }

    /// <summary>
    /// The player picks a jar, and its spoon, once shown, touches the lolly.
    /// </summary>
    void Pour(int jar)
    {
        topping.toppingJarClicked(jar);
        Engine.Run(1.4f);
        // SendMessage calls OnTriggerEnter2D on the trigger with the spoon's collider. The 1.4 s
        // before it lets the spoon appear, and the 0.1 s after it lets the pour react.
        lollyTrigger.gameObject.SendMessage("OnTriggerEnter2D", topping.spoons[jar].GetComponent<BoxCollider2D>());
        Engine.Run(0.1f);
    }

    [Fact]
    public void ToppingShowsTheChosenSyrupAndFruitAndANewToppingReplacesTheEarlierOne()
    {
        // Syrup 2 is chosen before the step turns on, so activation shows syrup 2 and fruit 1 and
        // nothing else.
        syrup.selectedSyrup = 2;
        topping.gameObject.SetActive(true);
        Assert.True(topping.syrupFlavors[2].activeSelf && topping.fruitChunks[1].activeSelf);
        Assert.False(topping.syrupFlavors[0].activeSelf || topping.fruitChunks[0].activeSelf);

        Pour(0);
        Assert.True(topping.jars[0].transform.GetChild(0).GetComponent<Animator>().enabled);
        Assert.True(topping.spoons[0].activeSelf);
        Assert.False(topping.spoons[0].GetComponent<Animator>().enabled);
        Assert.True(topping.pouring[0].activeSelf && topping.toppingOnIcelolly[0].activeSelf);
        Assert.True(next.gameObject.activeSelf);
        // A pour from jar 1 hides topping 0, and topping 1 becomes the only entry in tempTopping.
        Pour(1);
        Assert.Equal(new[] { false, true, false }, topping.toppingOnIcelolly.Select(t => t.activeSelf));
        Assert.Equal(new[] { topping.toppingOnIcelolly[1] }, topping.tempTopping);
    }

    [Fact]
    public void SprinklesShowOnTheLollyThenCloneAndHandItToTheCashier()
    {
        syrup.selectedSyrup = 2;
        // The syrup and topping are both chosen before activation, so the sprinkle step shows
        // syrup 2, fruit 1 and topping 1.
        topping.selectedTopping = 1;
        sprinkle.gameObject.SetActive(true);
        Assert.True(sprinkle.syrupFlavors[2].activeSelf && sprinkle.fruitChunks[1].activeSelf && sprinkle.toppingOnIcelolly[1].activeSelf);

        sprinkle.sprinkleBtnClicked(1);
        Assert.True(sprinkle.sprinkles[1].activeSelf);
        Assert.Empty(sprinkle.sprinkesToAdd);
        Assert.Equal("Cashier", next.tag);
        Assert.True(next.gameObject.activeSelf);
        // The second click adds one clone under the sprinkle step itself, the parent each mover
        // was given.
        sprinkle.sprinkleBtnClicked(1);
        GameObject clone = Assert.Single(sprinkle.sprinkesToAdd);
        Assert.Equal(sprinkle.transform, clone.transform.parent);
        Assert.True(clone.activeSelf);
        next.nextBtnClicked();
        Assert.True(next.gameManager.cashier.activeSelf);
    }
}
