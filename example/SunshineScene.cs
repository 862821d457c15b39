/*
 * Builds the Sunshine lolly scene in code and holds every part that the driving program pokes. The
 * constructor makes an inactive root, creates the thirteen step roots and wires each game script's
 * fields through the Build methods. It activates the root last, so a script's Awake runs only
 * after its fields are set. Make, Clips and Sounds create objects, placeholder clips and the sound
 * manager. Cut, Pour and PointAt recreate a drag that ends in a trigger contact: the mouse is
 * placed first, then the drag runs, then OnTriggerEnter2D is sent.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using WaterMelon;

/// <summary>
/// The Sunshine module's scene as its scene file would build it: the objects inactive, the fields
/// wired, then activated. Art is blank: clips and sprites are named placeholders. scenes[n] is the
/// root of step n; scenes[0] is the table that stays.
/// </summary>
public class SunshineScene
{
    /// <summary>
    /// These sizes set the per-choice arrays built below. The mould, topping and sprinkle numbers
    /// passed in must be below them.
    /// </summary>
    public const int Moulds = 3, Toppings = 3, Sprinkles = 3;

    public GameObject root;
    public Camera mainCamera;
    public SoundManager sound;
    public Tutorial tutorial;
    public NexBtnSunshineGameplay next;
    /// <summary>
    /// Step0 and Step1 start active; the others start hidden until the next button shows them.
    /// </summary>
    public GameObject[] scenes = new GameObject[13];

    public ShowSaladAnimations salad;
    public ShowCarrotOnBoard carrotOnBoard;
    public CarrotKnife knife;
    /// <summary>
    /// There are nine slices but eight triggers, so the last slice gets no marker, collider or
    /// trigger script.
    /// </summary>
    public GameObject[] carrotSlices = new GameObject[9];
    public CarrotTriggerScript[] triggers = new CarrotTriggerScript[8];
    public CarrotTriggerManager triggerManager;
    public ShowNextButtonCarrotSlices slicesToBowl;
    public GameObject bowl;
    public PlayWaterAnimations tapWater;
    public WaterFillingNextBtn waterFilling;
    public StopWaterShowNext boiling;
    public BoilWaterPouringScript kettlePouring;
    public StopWaterPouringScript kettleStop;
    public showNextBtnBeater beater;
    public ShowPinkJar pinkJar;
    public ShowVanillaJar vanillaJar;
    public CarrotBlendingScene blending;
    public StopBlendingScript stopBlending;
    public MouldSelectionScript mouldSelection;
    public MixturePouringInMouldScript mixturePouring;
    public SunshineFreezerSceneScript freezer;
    public SunshineFreezerDoorScript freezerDoor;
    public ShowTickOnBar tickBar;
    public SunshineToppingSceneScript topping;
    public SpoonTouchHnadler[] spoons = new SpoonTouchHnadler[Toppings];
    public SunshineSpoonTriggerScript lollyTrigger;
    public SunshineSprinkleSceneScript sprinkle;
    public SunshineMoveSprinkleScript[] sprinkles = new SunshineMoveSprinkleScript[Sprinkles];

    public WaterMelon.GameManager gameManager;
    public CurrencyManager currency;
    public RecieveCurrencyClick[] customerNotes;
    public ReturnCurrencyClick[] tillNotes;
    public GameObject purse;
    public ShowAnimatedTruck truck;

    /// <summary>
    /// A new object under parent (a root when parent is null) at the given world position.
    /// </summary>
    public static GameObject Make(string name, GameObject parent, float x = 0, float y = 0, bool active = true)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent == null ? null : parent.transform);
        gameObject.transform.position = new Vector3(x, y, 0);
        gameObject.SetActive(active);
        return gameObject;
    }

    /// <summary>
    /// An Animation holding placeholder clips under these names.
    /// </summary>
    public static Animation Clips(GameObject gameObject, params string[] names)
    {
        Animation animation = gameObject.AddComponent<Animation>();
        foreach (string name in names)
        {
            animation.AddClip(new AnimationClip { name = name }, name);
        }
        return animation;
    }

    /// <summary>
    /// The shared SoundManager with its two sources and a clip named after each clip field.
    /// </summary>
    public static SoundManager Sounds(GameObject parent)
    {
        GameObject gameObject = Make("SoundManager", parent);
        SoundManager manager = gameObject.AddComponent<SoundManager>();
        manager.soundSource = gameObject.AddComponent<AudioSource>();
        manager.musicSource = gameObject.AddComponent<AudioSource>();
        foreach (FieldInfo field in typeof(SoundManager).GetFields())
        {
            if (field.FieldType == typeof(AudioClip))
            {
                field.SetValue(manager, new AudioClip { name = field.Name });
            }
            else if (field.FieldType == typeof(AudioClip[]))
            {
                field.SetValue(manager, new[] { new AudioClip { name = field.Name } });
            }
        }
        return manager;
    }

    /// <summary>
    /// The player drags the knife onto a trigger's marker; the host then delivers the contact, as
    /// Unity's physics would.
    /// </summary>
    public void Cut(CarrotTriggerScript trigger)
    {
        PointAt(trigger.transform.GetChild(0).gameObject);
        knife.OnDrag(new PointerEventData());
        trigger.gameObject.SendMessage("OnTriggerEnter2D", knife.GetComponent<BoxCollider2D>());
    }

    /// <summary>
    /// The player picks up a spoon and drags it onto the lolly, which it then touches.
    /// </summary>
    public void Pour(SpoonTouchHnadler spoon)
    {
        spoon.OnPointerDown(new PointerEventData());
        PointAt(lollyTrigger.gameObject);
        spoon.OnDrag(new PointerEventData());
        lollyTrigger.gameObject.SendMessage("OnTriggerEnter2D", spoon.GetComponent<BoxCollider2D>());
    }

    /// <summary>
    /// The pointer 30 px below the target, so that a dragged knife or spoon lands on it.
    /// </summary>
    public static void PointAt(GameObject target)
    {
        Vector3 at = target.transform.position;
        Input.mousePosition = new Vector3(at.x, at.y - 30, 0);
    }

    public SunshineScene()
    {
        // The root stays inactive while everything is wired, so no component's Awake runs before
        // its fields are filled.
        root = Make("SunshineScene", null, active: false);
        mainCamera = Make("Main Camera", root).AddComponent<Camera>();
        sound = Sounds(root);
        tutorial = Make("Tutorial", root).AddComponent<Tutorial>();
        tutorial.hand = Make("Hand", tutorial.gameObject, active: false);
        tutorial.hand.AddComponent<Animator>().enabled = false;
        next = Make("NextButton", root, 900, 50).AddComponent<NexBtnSunshineGameplay>();
        next.tag = "Cutting";
        next.nextBtn = next.gameObject;
        // This is the same array instance that the loop below fills, so the button sees every step
        // root.
        next.scenes = scenes;
        // The button starts hidden, and the step scripts show it when their stage is done.
        next.gameObject.SetActive(false);
        for (int i = 0; i < scenes.Length; i++)
        {
            scenes[i] = Make("Step" + i, root, active: i < 2);
        }
        // The bowl sits on the table root, which stays active, so it and the slices and water put
        // in it persist across steps.
        bowl = Make("Bowl", scenes[0], 700, 300);
        BuildCutting(scenes[1]);
        BuildWater();
        BuildBlending(scenes[7]);
        BuildMoulds();
        BuildFreezer(scenes[10]);
        BuildTopping(scenes[11]);
        BuildSprinkles(scenes[12]);
        BuildCashier();
        // Activating the root runs Awake on components under active objects. Components under
        // objects still hidden, such as CurrencyManager on the Cashier, wait until those objects
        // are shown.
        root.SetActive(true);
    }

    void BuildCutting(GameObject step)
    {
        // Steps 1 and 2 are built at the x positions 300 + 25 i, so slices 0 to 8 lie at x 300 to
        // 500.
        GameObject tutorialLine = Make("TutorialLine", step, active: false);
        GameObject carrot = Make("Carrot", step, 400, 300, false);
        carrot.AddComponent<Image>();
        carrotOnBoard = step.AddComponent<ShowCarrotOnBoard>();
        carrotOnBoard.carrot = carrot;
        triggerManager = step.AddComponent<CarrotTriggerManager>();
        triggerManager.carrotTriggerScript = triggers;
        triggerManager.nextBtn = next;
        for (int i = 0; i < carrotSlices.Length; i++)
        {
            carrotSlices[i] = Make("CarrotSlice" + i, step, 300 + 25 * i, 300, false);
            carrotSlices[i].AddComponent<Animator>();
            if (i < triggers.Length)
            {
                // The marker must be the slice's first child for Cut to find it. Only slice 0's
                // marker and collider start on, so cutting begins at the first slice.
                Make("Marker", carrotSlices[i], 300 + 25 * i, 320, i == 0);
                carrotSlices[i].AddComponent<BoxCollider2D>().enabled = i == 0;
                triggers[i] = carrotSlices[i].AddComponent<CarrotTriggerScript>();
                triggers[i].carrotTriggerManager = triggerManager;
                // Each trigger gets its own destination at y 150, under the same slice x.
                triggers[i].carrotMovePosition = Make("SliceSpot" + i, step, 300 + 25 * i, 150);
            }
        }
        GameObject board = Make("Board", step);
        knife = Make("Knife", board, 650, 300).AddComponent<CarrotKnife>();
        knife.gameObject.AddComponent<BoxCollider2D>();
        // The knife's popup clip is present, but its Animation starts disabled.
        Clips(knife.gameObject, "KnifePopupAnimation").enabled = false;
        knife.basePosition = Make("KnifeBase", step, 650, 300);
        knife.parent = Make("DragLayer", step);
        // The knife is built under Board, and both DragLayer and Board are handed to it as
        // parents.
        knife.oldParent = board;
        knife.knife = knife.gameObject;
        knife.carrot = carrot;
        knife.tutorialLine = tutorialLine;
        knife.carrotSlices = carrotSlices;
        knife.isMoveAble = true;
        knife.mainCamera = mainCamera;
        next.knife = knife.gameObject;
        salad = step.AddComponent<ShowSaladAnimations>();
        salad.knife = knife.gameObject;
        salad.tutorialLine = tutorialLine;
        // Two salad objects start hidden; showSaladObjects is what Program calls to bring them
        // out.
        salad.saladObj = new[] { Make("Cucumber", step, active: false), Make("Tomato", step, active: false) };
    }

    void BuildWater()
    {
        // Wires steps 2 to 6: slices into the bowl, tap, boiling, kettle pouring, and beater with
        // jars. Each script gets the shared next button.
        GameObject cuttingBoard = Make("CuttingBoard", scenes[2], 400, 300);
        Clips(cuttingBoard, "SendCuttingBoardBackAnimation");
        slicesToBowl = scenes[2].AddComponent<ShowNextButtonCarrotSlices>();
        slicesToBowl.nextBtn = next;
        slicesToBowl.cuttingBoard = cuttingBoard;
        slicesToBowl.carrotSlices = carrotSlices;
        // The slices are given the bowl as their parent, and Program counts the bowl's children to
        // report them.
        slicesToBowl.parent = bowl;

        tapWater = scenes[3].AddComponent<PlayWaterAnimations>();
        tapWater.water = Make("TapWater", scenes[3]);
        tapWater.water1 = Make("TapWater2", scenes[3], active: false);
        tapWater.water1.AddComponent<Animator>().enabled = false;
        tapWater.kettleWater = Make("KettleWater", scenes[3], active: false);
        waterFilling = scenes[3].AddComponent<WaterFillingNextBtn>();
        waterFilling.nextBtn = next;
        boiling = scenes[4].AddComponent<StopWaterShowNext>();
        boiling.nextBtn = next;

        GameObject kettle = Make("Kettle", scenes[5], 600, 400);
        // The clip names are the keys the scripts look up, and they must match exactly, including
        // the trailing " 1".
        Clips(kettle, "WaterPouringKettleAnimation", "StopWaterPouringKettleAnimation 1");
        Make("HelpArrow", kettle, active: false);
        Make("Stream", kettle, active: false);
        // WaterInBowl is a child of the bowl, which is why Program subtracts one from the bowl's
        // child count.
        GameObject waterInBowl = Make("WaterInBowl", bowl, 700, 300);
        waterInBowl.AddComponent<Animator>().enabled = false;
        kettlePouring = scenes[5].AddComponent<BoilWaterPouringScript>();
        kettlePouring.kettle = kettle;
        kettlePouring.waterInBowl = waterInBowl;
        kettlePouring.nextBtn = next;
        kettleStop = scenes[5].AddComponent<StopWaterPouringScript>();
        kettleStop.kettle = kettle;

        beater = scenes[6].AddComponent<showNextBtnBeater>();
        beater.nextBtn = next;
        pinkJar = scenes[6].AddComponent<ShowPinkJar>();
        pinkJar.strawberryJar = Make("StrawberryJar", scenes[6], active: false);
        vanillaJar = scenes[6].AddComponent<ShowVanillaJar>();
        vanillaJar.vanillaJar = Make("VanillaJar", scenes[6], active: false);
    }

    void BuildBlending(GameObject step)
    {
        // Step 7 holds one beater, which both blending scripts share.
        GameObject beaterObject = Make("Beater", step, 700, 450);
        Make("BeaterHelp", beaterObject);
        Clips(beaterObject, "BlendingAnimation", "BlendingAnim", "PutBlenderBackAnimation").enabled = false;
        // The beater starts on the idle sprite. Blending holds the running sprite, and
        // stopBlending holds an idle one to swap back.
        beaterObject.AddComponent<Image>().sprite = new Sprite { name = "BeaterIdle" };
        blending = step.AddComponent<CarrotBlendingScene>();
        blending.beater = beaterObject;
        blending.mixture = Make("Mixture", step, active: false);
        blending.beaterSprite = new Sprite { name = "BeaterRunning" };
        blending.carrotSlices = carrotSlices;
        stopBlending = step.AddComponent<StopBlendingScript>();
        stopBlending.beater = beaterObject;
        stopBlending.finalMixture = Make("FinalMixture", step, active: false);
        stopBlending.beaterSprite = new Sprite { name = "BeaterIdle" };
        stopBlending.nextBtn = next;
    }

    void BuildMoulds()
    {
        // Steps 8 and 9 each get their own Mould0 to Mould2. Index i names the same mould in both
        // arrays, so the selected number carries over to the pouring step.
        mouldSelection = scenes[8].AddComponent<MouldSelectionScript>();
        mouldSelection.scroll = Make("MouldScroll", scenes[8], 0, 100);
        mouldSelection.scrollBackPosition = Make("ScrollBack", scenes[8], -1000, 100).transform;
        mouldSelection.nextBtn = next;
        mouldSelection.selectedMould = new GameObject[Moulds];
        mixturePouring = scenes[9].AddComponent<MixturePouringInMouldScript>();
        mixturePouring.mouldScript = mouldSelection;
        mixturePouring.selectedMould = new GameObject[Moulds];
        mixturePouring.jug = Make("Jug", scenes[9], active: false);
        for (int i = 0; i < Moulds; i++)
        {
            mouldSelection.selectedMould[i] = Make("Mould" + i, scenes[8], active: false);
            mixturePouring.selectedMould[i] = Make("Mould" + i, scenes[9], active: false);
            mixturePouring.selectedMould[i].AddComponent<Image>();
            // Each pouring-step mould has a hidden Cover child holding MouldCoverAnimation.
            Clips(Make("Cover", mixturePouring.selectedMould[i], active: false), "MouldCoverAnimation");
        }
    }

    void BuildFreezer(GameObject step)
    {
        // Step 10 has one frozen lolly per mould, indexed like the mould arrays; Program reports
        // the first active one.
        freezer = step.AddComponent<SunshineFreezerSceneScript>();
        next.freezerScript = freezer;
        freezer.mouldScript = mouldSelection;
        freezer.handPos = Make("HandPosition", step, 500, 500);
        freezer.iceLollyShapes = new GameObject[Moulds];
        for (int i = 0; i < Moulds; i++)
        {
            freezer.iceLollyShapes[i] = Make("FrozenLolly" + i, step, active: false);
            freezer.iceLollyShapes[i].AddComponent<Canvas>();
            Clips(freezer.iceLollyShapes[i], "IceLollyInFreezerAnimation");
        }
        tickBar = step.AddComponent<ShowTickOnBar>();
        // tickBar creates the tick and the power buttons.
        tickBar.tick = Make("Tick", step, active: false);
        tickBar.powerOffBtn = Make("PowerOff", step, active: false);
        tickBar.powerOnBtn = Make("PowerOn", step, active: false);
        tickBar.powerOnBtn.AddComponent<Button>();
        freezerDoor = step.AddComponent<SunshineFreezerDoorScript>();
        freezerDoor.freezerScript = freezer;
        freezerDoor.mouldScript = mouldSelection;
        freezerDoor.tickScript = tickBar;
        freezerDoor.nextBtnScript = next;
        freezerDoor.door = Make("Door", step);
        Clips(freezerDoor.door, "FreezerDoorAnimation", "FreezerDoorOpenAnimation");
        freezerDoor.progressBarShadow = Make("ProgressBarShadow", step, active: false);
        freezerDoor.progressBar = Make("ProgressBar", step, active: false);
        // freezerDoor gets the very same objects, so both scripts show and hide one tick and one
        // pair of power buttons.
        freezerDoor.tick = tickBar.tick;
        freezerDoor.powerOffBtn = tickBar.powerOffBtn;
        freezerDoor.powerOnBtn = tickBar.powerOnBtn;
        freezerDoor.doorBtnObj = Make("DoorButton", step, 500, 500);
        freezerDoor.doorBtnObj.AddComponent<Button>();
        // The freezer door uses the shared tutorial hand.
        freezerDoor.handTutorial = tutorial.hand;
    }

    /// <summary>
    /// A holder on each mould with one child per topping, in jar order.
    /// </summary>
    static GameObject[] MouldsWithToppings(GameObject parent, GameObject[] moulds)
    {
        GameObject[] holders = new GameObject[Moulds];
        for (int i = 0; i < Moulds; i++)
        {
            moulds[i] = Make("LollyMould" + i, parent, 400, 300, false);
            holders[i] = Make("Toppings", moulds[i], 400, 300);
            for (int t = 0; t < Toppings; t++)
            {
                Make("Topping" + t, holders[i], 400, 300, false);
            }
        }
        return holders;
    }

    void BuildTopping(GameObject step)
    {
        topping = step.AddComponent<SunshineToppingSceneScript>();
        topping.mouldScript = mouldSelection;
        topping.nextBtnScript = next;
        topping.mouldShapes = new GameObject[Moulds];
        topping.toppingOnIcelolly = MouldsWithToppings(step, topping.mouldShapes);
        topping.jars = new GameObject[Toppings];
        topping.spoons = new GameObject[Toppings];
        topping.pouring = new GameObject[Toppings];
        GameObject spoonHolder = Make("Spoons", step);
        GameObject dragLayer = Make("DragLayer", step);
        for (int i = 0; i < Toppings; i++)
        {
            // Jars, spoons, Dip children and spoon bases share the x positions 100 + 150 i, which
            // are 100, 250 and 400.
            topping.jars[i] = Make("Jar" + i, step, 100 + 150 * i, 100);
            Make("JarLid", topping.jars[i]).AddComponent<Animator>().enabled = false;
            // Spoons start hidden under Spoons, with DragLayer and Spoons given as their two
            // parents.
            topping.spoons[i] = Make("Spoon" + i, spoonHolder, 100 + 150 * i, 200, false);
            topping.spoons[i].AddComponent<Animator>().enabled = false;
            topping.spoons[i].AddComponent<BoxCollider2D>();
            Make("Dip", topping.spoons[i], 100 + 150 * i, 180, false);
            spoons[i] = topping.spoons[i].AddComponent<SpoonTouchHnadler>();
            spoons[i].basePosition = Make("SpoonBase" + i, step, 100 + 150 * i, 200);
            spoons[i].parent = dragLayer;
            spoons[i].oldParent = spoonHolder;
            spoons[i].isMoveAble = true;
            spoons[i].mainCamera = mainCamera;
            topping.pouring[i] = Make("Pouring" + i, step, 400, 350, false);
        }
        // The lolly trigger sits at (400, 300), which Pour aims the spoon at.
        lollyTrigger = Make("LollyTrigger", step, 400, 300).AddComponent<SunshineSpoonTriggerScript>();
        lollyTrigger.gameObject.AddComponent<BoxCollider2D>();
        // spoonScript is wired to the topping script.
        lollyTrigger.spoonScript = topping;
    }

    void BuildSprinkles(GameObject step)
    {
        // In step 12, the sprinkles and the moulds with toppings all sit under one Lolly.
        GameObject lolly = Make("Lolly", step, 400, 300);
        sprinkle = step.AddComponent<SunshineSprinkleSceneScript>();
        sprinkle.nextBtnScript = next;
        sprinkle.toppingScript = topping;
        sprinkle.mouldScript = mouldSelection;
        sprinkle.moulds = new GameObject[Moulds];
        sprinkle.toppingOnIcelolly = MouldsWithToppings(lolly, sprinkle.moulds);
        sprinkle.helpText = Make("HelpText", step, active: false);
        sprinkle.sprinkles = new GameObject[Sprinkles];
        // The sprinkle area is centred at (400, 300) and sized 200 by 300, and every sprinkle is
        // given it as restictedPosition.
        RectTransform area = Make("SprinkleArea", step, 400, 300).AddComponent<RectTransform>();
        area.sizeDelta = new Vector2(200, 300);
        for (int i = 0; i < Sprinkles; i++)
        {
            sprinkle.sprinkles[i] = Make("Sprinkle" + i, lolly, 400, 300, false);
            sprinkle.sprinkles[i].AddComponent<Animator>();
            sprinkles[i] = sprinkle.sprinkles[i].AddComponent<SunshineMoveSprinkleScript>();
            sprinkles[i].parent = lolly;
            sprinkles[i].help = sprinkle.helpText;
            sprinkles[i].mainCamera = mainCamera;
            sprinkles[i].restictedPosition = area;
        }
        // The lists handed to the next button for the last step: a hidden Counter to show, the
        // table root to turn off, and the Lolly with its target LollyOnCounter at (200, 500).
        next.thingToOn = new[] { Make("Counter", root, active: false) };
        next.thingsToOff = new[] { scenes[0] };
        next.thingsToMoveNScale = new[] { lolly };
        next.thingsPlace = new[] { Make("LollyOnCounter", root, 200, 500) };
    }

    void BuildCashier()
    {
        // The GameManager points at the next button and a hidden Cashier. The cashier's scripts
        // wake only when the Cashier is shown.
        gameManager = Make("GameManager", root).AddComponent<WaterMelon.GameManager>();
        gameManager.nextButton = next.gameObject;
        gameManager.cashier = Make("Cashier", root, active: false);
        next.gameManager = gameManager;
        currency = gameManager.cashier.AddComponent<CurrencyManager>();
        // CurrencyManager.Awake takes the change owed as the sum of recieveNotes less this bill:
        // 10 + 10 − 12.5 = 7.5.
        currency.billAmount = 12.5;
        purse = Make("Purse", gameManager.cashier, 800, 200);
        // The purse carries both receivers, for cash change and for a card receipt.
        purse.AddComponent<ReturnCurrency>();
        purse.AddComponent<RecieveRecipt>();
        currency.purse = purse;
        GameObject cashCounter = Make("CashCounter", gameManager.cashier, 500, 150);
        // The customer's notes are made under the purse, and each gets its value and the cash
        // counter as its target.
        double[] paid = { 10, 10 };
        customerNotes = new RecieveCurrencyClick[paid.Length];
        currency.recieveNotes = new GameObject[paid.Length];
        for (int i = 0; i < paid.Length; i++)
        {
            currency.recieveNotes[i] = Make("CustomerNote" + paid[i], purse, 800, 200);
            currency.recieveNotes[i].AddComponent<CurrencyValue>().currencyValue = paid[i];
            customerNotes[i] = currency.recieveNotes[i].AddComponent<RecieveCurrencyClick>();
            customerNotes[i].positionObject = cashCounter;
        }
        // The till starts hidden, and enbaleReturnCurrency is what shows it.
        currency.returnCurrency = Make("Till", gameManager.cashier, 500, 100, false);
        // The till notes are in descending order, so Program's loop offers the largest first.
        // Notes are placed at x 400 + 50 i.
        double[] till = { 10, 5, 2, 1, 0.5 };
        tillNotes = new ReturnCurrencyClick[till.Length];
        for (int i = 0; i < till.Length; i++)
        {
            GameObject note = Make("TillNote" + till[i], currency.returnCurrency, 400 + 50 * i, 100);
            note.AddComponent<CurrencyValue>().currencyValue = till[i];
            note.AddComponent<Image>();
            tillNotes[i] = note.AddComponent<ReturnCurrencyClick>();
            tillNotes[i].currencyManager = currency;
            // Each till note is given the currency manager and uses the purse as its target.
            tillNotes[i].positionObject = purse;
        }
        truck = Make("Truck", root).AddComponent<ShowAnimatedTruck>();
        // The parked truck starts shown, while the animated truck and the character start hidden.
        truck.truckToHide = Make("ParkedTruck", truck.gameObject);
        truck.truckToShow = Make("AnimatedTruck", truck.gameObject, active: false);
        truck.character = Make("Character", truck.gameObject, active: false);
    }
}
