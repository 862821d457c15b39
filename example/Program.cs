/*
 * Plays the Sunshine lolly scene from the first carrot cut to the cashier by calling the game
 * scripts' handlers in the order a player's taps, drags and contacts would reach them. After each
 * stage, Engine.Run advances engine time so that tweens and timed steps finish before the next
 * call reads their result, and Show prints the state. The scene, one shared PointerEventData and
 * the running total paid are used by every stage. The stages must keep this order, since each one
 * acts on what the stage before it left shown.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

// Plays one Sunshine lolly session to the cashier as a player would. This does the host's part
// only: the animation events, taps, drags and trigger contacts that Unity would deliver, and the
// waits; the game's own classes do the rest. Arguments: mould, topping and sprinkle (0 if left out).
int mould = args.Length > 0 ? int.Parse(args[0]) : 0;
// Each choice indexes arrays that SunshineScene sizes at 3, so a value outside 0 to 2 throws where
// it is first used.
int toppingNumber = args.Length > 1 ? int.Parse(args[1]) : 0;
int sprinkleNumber = args.Length > 2 ? int.Parse(args[2]) : 0;

Engine.Reset();
SunshineScene scene = new SunshineScene();
PointerEventData pointer = new PointerEventData();
double paid = 0;

void Show(string what)
{
    // The highest index of an active step root. Step0, the table, stays active, so 0 means that no
    // later step is shown.
    int step = Array.FindLastIndex(scene.scenes, root => root.activeSelf);
    Console.WriteLine($"[{scene.next.tag}] step {step}, next {(scene.next.gameObject.activeSelf ? "shown" : "hidden")}: {what}");
}

// Clicks the next button, then gives its transition 0.1 s to run.
void Next()
{
    scene.next.nextBtnClicked();
    Engine.Run(0.1f);
}

int Shown(Transform holder)
{
    // Returns the index of the first active child, or -1 when every child is hidden. For a topping
    // holder, that index is the number of the topping shown.
    for (int i = 0; i < holder.childCount; i++)
    {
        if (holder.GetChild(i).gameObject.activeSelf)
        {
            return i;
        }
    }
    return -1;
}

Engine.Run(0.1f);
scene.salad.showSaladObjects();
scene.carrotOnBoard.showCarrotOnBoard();
Engine.Run(0.6f);
Show("salad and carrot on the board");

scene.knife.OnPointerDown(pointer);
// Only triggers with an enabled collider are cut. The check runs as the loop reaches each trigger,
// so a trigger enabled by an earlier cut in this same loop is still caught. Only trigger 0 starts
// enabled.
foreach (CarrotTriggerScript trigger in scene.triggers)
{
    if (trigger.GetComponent<BoxCollider2D>().enabled)
    {
        scene.Cut(trigger);
        // Two seconds per cut lets the cut's tweens end before the next trigger is checked.
        Engine.Run(2f);
    }
}
scene.knife.placeItemOnOriginalPosition();
scene.knife.disableKnifeAnimator();
Engine.Run(0.4f);
Show($"carrot cut {scene.triggerManager.carrotUnderSliced} times");

Next();
scene.slicesToBowl.showNextBtn();
// The bowl also holds WaterInBowl, so one child is taken off the count.
Show($"{scene.bowl.transform.childCount - 1} slices in the bowl");

Next();
Engine.Run(1.5f);
scene.tapWater.showKettleWater();
scene.waterFilling.showNextBtn();
Engine.Run(1.5f);
Show("kettle filled at the tap");

Next();
scene.boiling.showNextBtn();
Engine.Run(3f);
Show("water boiled");

Next();
scene.kettlePouring.showKettleHelpArrow();
scene.kettlePouring.kettleClicked();
Engine.Run(0.5f);
scene.kettleStop.stopWaterPouring();
scene.kettlePouring.showNextBtn();
Show("boiled water poured into the bowl");

Next();
scene.beater.playSound();
scene.pinkJar.showPinkJar();
scene.vanillaJar.showVanillaJar();
scene.beater.showNextButtonBeaterScene();
Show("beater and jars out");

Next();
scene.blending.beaterClicked();
Engine.Run(0.5f);
scene.stopBlending.stopBlending();
Engine.Run(0.3f);
Show("mixture blended");

Next();
scene.mouldSelection.mouldShapeClicked(mould);
Engine.Run(0.6f);
Show($"mould {scene.mouldSelection.selectedMouldNum} chosen");

Next();
Engine.Run(2.1f);
// The jug's pouring clip ends with an event that shows the next button.
scene.next.showNextBtn();
Show("mixture poured into the mould");

Next();
Show($"lolly in the freezer: mould {Array.FindIndex(scene.freezer.iceLollyShapes, lolly => lolly.activeSelf)}");
scene.freezerDoor.doorClicked();
Engine.Run(0.4f);
scene.freezerDoor.powerOnClicked();
scene.tickBar.playSound();
Engine.Run(7.5f);
scene.tickBar.showTick();
scene.freezerDoor.powerOffClicked();
Engine.Run(1.1f);
Show("frozen lolly out of the freezer");

Next();
scene.topping.toppingJarClicked(toppingNumber);
Engine.Run(1.5f);
// The spoon index is the same as the jar index, so the spoon dipped is the one for the chosen
// topping.
scene.Pour(scene.spoons[toppingNumber]);
Engine.Run(0.1f);
scene.spoons[toppingNumber].placeItemOnOriginalPosition();
Engine.Run(0.4f);
Show($"topping {Shown(scene.topping.toppingOnIcelolly[mould].transform)} on mould {mould}");

Next();
scene.sprinkle.sprinkleBtnClicked(sprinkleNumber);
scene.sprinkle.sprinkleBtnClicked(sprinkleNumber);
scene.sprinkles[sprinkleNumber].OnBeginDrag(pointer);
pointer.position = new Vector2(420, 350);
scene.sprinkles[sprinkleNumber].OnDrag(pointer);
Engine.Run(0.1f);
Show($"sprinkle {sprinkleNumber} added {1 + scene.sprinkle.sprinkesToAdd.Count} times on topping {Shown(scene.sprinkle.toppingOnIcelolly[mould].transform)}");

Next();
Engine.Run(0.3f);
Show($"at the cashier: bill {scene.currency.billAmount}");

// Each note's value is added to paid before it is clicked. With the two 10 notes, paid ends at 20
// against the 12.5 bill.
foreach (WaterMelon.RecieveCurrencyClick note in scene.customerNotes)
{
    paid += note.GetComponent<CurrencyValue>().currencyValue;
    note.OnPointerClick(pointer);
    Engine.Run(0.4f);
    Show($"paid {paid} of bill {scene.currency.billAmount}, change owed {scene.currency.getReturnCash()}, till {(scene.currency.returnCurrency.activeSelf ? "open" : "closed")}");
}
void GiveChange(WaterMelon.ReturnCurrencyClick note)
{
    double value = note.GetComponent<CurrencyValue>().currencyValue;
    note.OnPointerClick(pointer);
    Engine.Run(0.4f);
    Show($"till note {value} {(note.transform.parent == null ? "given" : "refused")}: change owed {scene.currency.getReturnCash()}, purse {(scene.purse.activeSelf ? "open" : "closed")}");
}

// The till's largest note is more than the change owed, and is refused.
GiveChange(scene.tillNotes[0]);
// getReturnCash is read again for each note, so a note larger than what is still owed is skipped.
// No note is given once the purse has closed. GiveChange waits 0.4 s, which outlasts the 0.3 s
// move after which ReturnCurrency may close the purse, so the purse state is current at each
// check.
foreach (WaterMelon.ReturnCurrencyClick note in scene.tillNotes)
{
    if (scene.purse.activeSelf && note.GetComponent<CurrencyValue>().currencyValue <= scene.currency.getReturnCash())
    {
        GiveChange(note);
    }
}

scene.truck.showFinalTruck();
Engine.Run(0.5f);
Show($"final truck {(scene.truck.truckToShow.activeSelf ? "out" : "missing")}, customer {(scene.truck.character.activeSelf ? "served" : "waiting")}");
