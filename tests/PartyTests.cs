/*
 * Plays the pizza party game's six scenes one after another, as a player would. Each test builds a
 * scene's objects with the World helpers, hands them to the scene script's fields, and then plays
 * taps and drags through Touch and Tap while Run and EngineHost.Frame move time forward. State
 * that one scene passes to the next sits in statics (Scene1.piza, Scene1.pizaShapeSelection,
 * Scene2.retainItems); CarriedPizza fills these and keeps them across loads for the later scenes.
 * Each test creates every object before its first frame and ends by checking which scene index was
 * asked to load and that no script logged an error.
 */
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Jobs E1–E6 (pizza party game). The scenes poll the pointer in Update and hit-test sprite bounds
/// (centred on the object, sized by its localScale), so the player's taps and drags are given as
/// pointer presses, moves and releases, a frame each.
/// </summary>
public class PartyTests : World
{
    /// <summary>Objects the scripts only find by name, with their sprites hidden, away from everything tapped.</summary>
    static void Named(params string[] names)
    {
        // Each name goes to its own spot on the row at y 40, x = 40 + 2i (the third name sits at
        // (44, 40)), so no tap lands on it; its sprite starts hidden, so Shown reads false until a
        // script turns it on.
        for (int i = 0; i < names.Length; i++) Item(names[i], 40 + 2 * i, 40).GetComponent<SpriteRenderer>().enabled = false;
    }

    /// <summary>
    /// Tells whether the named object's sprite is drawn; the tests use it to see which ticks and
    /// effects a scene turned on.
    /// </summary>
    static bool Shown(string name) { return GameObject.Find(name).GetComponent<SpriteRenderer>().enabled; }

    /// <summary>Items name0.. in a row at y, 2 apart (inactive ones as the scene keeps them hidden).</summary>
    static List<GameObject> Row(string name, int n, float y, bool active = true)
    {
        var list = new List<GameObject>();
        // x runs from -4 in steps of 2, so n = 3 gives items at -4, -2 and 0, which are the
        // positions Tap later hits.
        for (int i = 0; i < n; i++)
        {
            list.Add(Item(name + i, -4 + 2 * i, y));
            // Applied after Item has placed the object, so inactive rows still sit where a scene
            // would show them.
            list[i].SetActive(active);
        }
        return list;
    }

    /// <summary>A step button whose Animator (its "unlocked" flag) is off.</summary>
    static GameObject Locked(string name, float x, float y)
    {
        GameObject go = Item(name, x, y);
        // The tests later read this flag back; a step counts as unlocked once its scene has turned
        // the Animator on again.
        go.GetComponent<Animator>().enabled = false;
        return go;
    }

    /// <summary>A button whose sprite is off until a script shows it.</summary>
    static GameObject Hidden(string name, float x, float y)
    {
        GameObject go = Item(name, x, y);
        // The tests read this flag back to see when a script has shown the button.
        go.GetComponent<SpriteRenderer>().enabled = false;
        return go;
    }

    static GameObject Grid(string name)
    {
        GameObject go = Obj(name);
        // Created inactive, so any panel the test sees must have been activated by the scene.
        go.SetActive(false);
        return go;
    }

    /// <summary>The finger goes down at the first point, moves through the others a frame each, and lifts at the last.</summary>
    static void Touch(params Vector3[] path)
    {
        // Pressing and the frame after it come first, so the scene sees the press before any
        // movement.
        Input.Press(path[0]);
        EngineHost.Frame();
        // A one-point path skips this loop, which makes a plain tap two frames: press, then
        // release.
        for (int i = 1; i < path.Length; i++)
        {
            Input.mousePosition = path[i];
            EngineHost.Frame();
        }
        // The release happens at the last point, so a drag ends where its path ends.
        Input.Release(path[path.Length - 1]);
        EngineHost.Frame();
    }

    static void Tap(params GameObject[] gos)
    {
        // The objects are tapped in the order given, two frames each, so a button that opens a
        // panel has to come before the panel's options.
        foreach (GameObject go in gos) Touch(go.transform.position);
    }

    static Vector3 At(GameObject go) { return go.transform.position; }

    /// <summary>The pizza and its toppings as Scene1 and Scene2 leave them, kept across loads.</summary>
    static void CarriedPizza()
    {
        // Both sit at x -20, away from every tapped point, so they are never hit by accident.
        Scene1.piza = Item("piza", -20, 0);
        Scene2.retainItems = Item("seafood", -20, 2);
        // Without this, loading the next scene would destroy them, and the later scenes would find
        // no pizza.
        Object.DontDestroyOnLoad(Scene1.piza);
        Object.DontDestroyOnLoad(Scene2.retainItems);
    }

    [Fact]
    public void E1_TitleJumpsCloudsDriftAndPlayLoadsTheNextScene()
    {
        Ads();
        Named("bgSound", "clickSound", "Liberate_02 Butterfly", "cloud2", "cloud3");
        GameObject title = Item("title", 0.45f, 1.03f), cloud = Item("cloud1", -6, 3);
        MainScene s = Obj("scene").AddComponent<MainScene>();
        s.playButton = Item("playButton", 0, -2);
        s.btnRateUs = Item("rate", 3, -2);
        s.btnMoreFun = Item("more", -3, -2);

        // One second is enough for the title to rise from 1.03 to above 1.4 and for the play
        // button to tilt, while the banner stays hidden.
        Run(1f);
        Assert.False(BannerView.last.isShown);
        Assert.True(title.transform.position.y > 1.4f);
        Assert.NotEqual(0f, s.playButton.transform.eulerAngles.z);
        Run(3f);
        Assert.True(cloud.transform.position.x > -6f);

        Tap(s.btnRateUs);
        Assert.Contains("details?id=", Application.lastOpenedURL);
        Tap(s.btnMoreFun);
        Assert.Contains("developer?id=", Application.lastOpenedURL);
        Tap(s.playButton);
        Assert.True(GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().isPlaying);
        // 1.3 seconds after the tap nothing has loaded yet (the active scene is still unnamed);
        // 0.2 seconds later scene 7 has been asked for, so the delay lies between those times.
        Run(1.3f);
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Run(0.2f);
        AssertLoading(7);
        // bgSound is still there after the load was asked for.
        Assert.True(GameObject.Find("bgSound"));
        NoScriptErrors();
    }

    [Fact]
    public void E2_BaseBakedSaucedAndToppedThenCarriedOn()
    {
        Ads();
        Named("clickSound", "Gud", "sparkleSound", "power_05", "indication-hand", "click on the button", "fire", "fire2",
            "pizaTick", "ketchupTick", "musteredTick", "meatTick", "vegetableTick", "wire", "wire2", "lid", "lid2",
            "ketchup-squish", "chese soound", "ketchup-layer", "muster-layer");
        Scene1 s = Obj("scene").AddComponent<Scene1>();
        s.btnPiza = Item("btnPiza", -6, 4);
        s.btnKetchup = Locked("btnKetchup", -4, 4);
        s.btnMustered = Locked("btnMustered", -2, 4);
        s.btnMeat = Locked("btnMeat", 0, 4);
        s.btnVegetable = Locked("btnVegetable", 2, 4);
        s.btnFire = Locked("btn1", 4, 4);
        s.btnNext = Hidden("btnNext", 6, 4);
        s.pizaGrid = Grid("pizaGrid");
        s.meatGrid = Grid("meatGrid");
        s.vegetableGrid = Grid("vegetableGrid");
        s.listOfPizaOpetions = Row("shape", 3, 2);
        s.listOfPiza = Row("piza", 3, -10);
        s.listOfKetchup = Row("ketchup", 3, -12);
        s.listOfMustered = Row("mustard", 3, -14);
        // The ketchup layers start at scale zero, so their growth to Vector3.one after the sauce
        // step can be seen.
        foreach (GameObject sauce in s.listOfKetchup) sauce.transform.localScale = Vector3.zero;
        s.listOfMeatOpetions = Row("meatOption", 2, 0);
        s.listOfMeat = Row("meat", 2, -16, false);
        s.listOfVegeOpetions = Row("vegeOption", 3, -2);
        s.listOfVegetables = Row("vege", 3, -18, false);
        s.listOfTicks = Row("tick", 3, -20);

        // One frame runs first so the scene has started before any tap arrives.
        EngineHost.Frame();
        // The second shape option (index 1) chooses the second pizza, and the other pizzas'
        // sprites are hidden.
        Tap(s.btnPiza, s.listOfPizaOpetions[1]);
        Assert.Same(s.listOfPiza[1], Scene1.piza);
        Assert.Equal(1, Scene1.pizaShapeSelection);
        Assert.False(s.listOfPiza[0].GetComponent<SpriteRenderer>().enabled);

        Tap(s.btnFire);
        Assert.True(Shown("fire"));
        // The fire stays on for 5.1 seconds; tapping the fire button again then puts it out and
        // unlocks the ketchup step.
        Run(5.1f);
        Tap(s.btnFire);
        Assert.False(Shown("fire"));
        Assert.True(s.btnKetchup.GetComponent<Animator>().enabled);

        Tap(s.btnKetchup);
        // Eleven seconds let the sauce step finish, so the chosen ketchup layer is fully grown and
        // mustard is unlocked.
        Run(11f);
        Assert.Equal(Vector3.one, s.listOfKetchup[1].transform.localScale);
        Assert.True(s.btnMustered.GetComponent<Animator>().enabled);
        Tap(s.btnMustered);
        Run(11f);
        Assert.True(s.btnMeat.GetComponent<Animator>().enabled);

        // The meat button opens its options, the second meat is picked (only listOfMeat[1] becomes
        // active), and then the vegetable button opens the next panel.
        Tap(s.btnMeat, s.listOfMeatOpetions[1], s.btnVegetable);
        Assert.True(s.listOfMeat[1].activeSelf && !s.listOfMeat[0].activeSelf);
        // Every vegetable option is tapped; the next button only shows once all steps have their
        // ticks.
        Tap(s.listOfVegeOpetions.ToArray());
        Assert.True(s.btnNext.GetComponent<SpriteRenderer>().enabled);
        foreach (string tick in new[] { "pizaTick", "ketchupTick", "musteredTick", "meatTick", "vegetableTick" }) Assert.True(Shown(tick));

        Tap(s.btnNext);
        // 1.5 seconds after next, scene 2 is asked for; the pizza survives the load and has six
        // child objects.
        Run(1.5f);
        AssertLoading(2);
        Assert.True(Scene1.piza);
        Assert.Equal(6, Scene1.piza.transform.childCount);
        NoScriptErrors();
    }

    [Fact]
    public void E3_ToppingsChosenInTurnAndKeptForTheOven()
    {
        Ads();
        Named("clickSound", "Gud", "sparkleSound", "power_05", "saltTick", "seafoodTick", "fruitTick", "vegeTick", "cheeseTick",
            "salt and pepper", "salt-animation", "black-paper-animation", "Salt-botel", "black-paper-botle");
        Scene2 s = Obj("scene").AddComponent<Scene2>();
        s.btnSalt = Item("btnSalt", -6, 4);
        s.btnSeaFood = Locked("btnSeaFood", -4, 4);
        s.btnFruit = Locked("btnFruit", -2, 4);
        s.btnVegetable = Locked("btnVegetable", 0, 4);
        s.btnCheese = Locked("btnCheese", 2, 4);
        s.btnNext = Hidden("btnNext", 4, 4);
        s.seaFoodGrid = Grid("seaFoodGrid");
        s.FruitGrid = Grid("FruitGrid");
        s.vegetableGrid = Grid("vegetableGrid");
        s.cheeseGrid = Grid("cheeseGrid");
        s.listOfSeaFoodOpetions = Row("seaFoodOption", 2, 2);
        s.listOfFruitOpetions = Row("fruitOption", 2, 0);
        s.listOfVegetableOpetions = Row("vegetableOption", 2, -2);
        s.listOfCheeseOpetions = Row("cheeseOption", 2, -4);
        s.listOfSeaFood = Row("seaFood", 2, -10, false);
        s.listOfFruits = Row("fruit", 2, -12, false);
        s.listOfVegetables = Row("vegetable", 2, -14, false);
        s.listOfCheese = Row("cheese", 2, -16, false);

        EngineHost.Frame();
        Tap(s.btnSalt);
        // Thirteen seconds cover the salt and pepper animation, after which the seafood step is
        // unlocked and the pepper bottle rests at x -5.8.
        Run(13f);
        Assert.True(s.btnSeaFood.GetComponent<Animator>().enabled);
        Assert.Equal(-5.8f, GameObject.Find("black-paper-botle").transform.position.x);

        // Each step's button is followed by the option picked in it; both cheese options are
        // tapped, and the later pick is the one checked.
        Tap(s.btnSeaFood, s.listOfSeaFoodOpetions[1], s.btnFruit, s.listOfFruitOpetions[0], s.btnVegetable,
            s.listOfVegetableOpetions[1], s.btnCheese, s.listOfCheeseOpetions[0], s.listOfCheeseOpetions[1]);
        // The chosen seafood becomes the carried object, so later scenes receive it through
        // Scene2.retainItems.
        Assert.Same(s.listOfSeaFood[1], Scene2.retainItems);
        Assert.True(s.listOfFruits[0].activeSelf && !s.listOfFruits[1].activeSelf && s.listOfCheese[1].activeSelf);
        foreach (string tick in new[] { "saltTick", "seafoodTick", "fruitTick", "vegeTick", "cheeseTick" }) Assert.True(Shown(tick));

        Tap(s.btnNext);
        Run(1.5f);
        AssertLoading(3);
        Assert.True(Scene2.retainItems);
        // After scene 3 is asked for, the carried seafood holds four child objects.
        Assert.Equal(4, Scene2.retainItems.transform.childCount);
        NoScriptErrors();
    }

    /// <summary>Scene3 as the oven scene has it, with the pizza carried in.</summary>
    static Scene3 Oven()
    {
        Ads();
        CarriedPizza();
        // The scene looks these up by name, so each must exist even though the test never taps
        // them.
        Named("clickSound", "Gud", "sparkleSound", "power_05", "indication-hand", "FireMobile", "timerSound", "n2", "clock",
            "fire1", "fireBurningSound", "time to cook pizza on burner", "onBtn");
        Item("pizza tool", -6, -6);
        Item("back", 0, 1);
        Item("off1", 4, -3);
        Item("MATCH-BOX", -20, -5);
        Scene3 s = Obj("scene").AddComponent<Scene3>();
        s.handIndication = Hidden("hand", 0.13f, -3.5f);
        s.wood1 = Item("w1", -20, 4);
        s.wood2 = Item("w2", -20, 6);
        s.matchStick = Item("match", -20, -7);
        s.btnNext = Hidden("btnNext", 4, 3);
        // The frames are added in the order f4, f3, f2, f1 and take y -10, -12, -14, -16, because
        // Count grows as each one is added.
        foreach (string f in new[] { "f4", "f3", "f2", "f1" }) s.listOfOvenFrames.Add(Item(f, -20, -10 - s.listOfOvenFrames.Count * 2));
        return s;
    }

    /// <summary>Each oven frame, once it has slid in, dragged onto the hint.</summary>
    static void PlaceFrames(Scene3 s)
    {
        for (int i = 0; i < 4; i++)
        {
            // Each drag starts at (-0.4, 0.03), where the next frame waits once it has slid in,
            // and ends on the hand hint at (0.13, -3.5); the 1.7 seconds after it let the
            // following frame arrive.
            Touch(new Vector3(-0.4f, 0.03f, 0), At(s.handIndication));
            Run(1.7f);
        }
    }

    [Fact]
    public void E4_OvenBuiltLitAndTimedThenThePizzaGoesOn()
    {
        Scene3 s = Oven();
        var frames = new List<GameObject>(s.listOfOvenFrames);
        Vector3 back = At(GameObject.Find("back"));

        // By 1.3 seconds the carried pizza has been put under the pizza tool, and the first frame
        // has arrived.
        Run(1.3f);
        Assert.Same(GameObject.Find("pizza tool").transform, Scene1.piza.transform.parent);
        PlaceFrames(s);
        Assert.Empty(s.listOfOvenFrames);
        // Frames stack upwards: the first one placed ends at y -4.34 and the fourth at y -0.39,
        // compared to three decimals.
        Assert.Equal(-4.34f, frames[0].transform.position.y, 3);
        Assert.Equal(-0.39f, frames[3].transform.position.y, 3);

        Touch(At(s.wood1), back);
        Run(1.2f);
        Touch(At(s.wood2), back);
        Run(1.2f);
        Assert.True(s.wood1Used && s.wood2Used);
        // The match has to pass over the match box before it reaches the oven back; only then is
        // it counted as used and the fire started.
        Touch(At(s.matchStick), At(GameObject.Find("MATCH-BOX")), back);
        Run(1.2f);
        Assert.True(s.matchStickUsed && !s.robotBtnOff);
        Assert.True(GameObject.Find("FireMobile").GetComponent<ParticleSystem>().isPlaying);

        // Tapping the switch starts the cooking; after 7.2 seconds the next button is shown.
        Tap(GameObject.Find("off1"));
        Run(7.2f);
        Assert.True(s.btnNext.GetComponent<SpriteRenderer>().enabled);
        Tap(s.btnNext);
        Run(1.5f);
        AssertLoading(4);
        Assert.True(Scene1.piza && Scene2.retainItems);
        // Leaving the oven takes the pizza back off the tool, so it is a root object again when
        // scene 4 loads.
        Assert.Null(Scene1.piza.transform.parent);
        NoScriptErrors();
    }

    [Fact]
    public void E4_ShortDropsGoBackAndAnUnstruckMatchLightsNothing()
    {
        Scene3 s = Oven();
        Vector3 slot = new Vector3(-0.4f, 0.03f, 0), back = At(GameObject.Find("back"));
        Run(1.3f);
        // Dropped at (2, 0, 0), away from the hint, the frame goes back to its slot and is no
        // longer held.
        Touch(slot, new Vector3(2, 0, 0));
        Assert.Equal(slot, At(s.listOfOvenFrames[0]));
        Assert.False(s.isFramePicked);
        PlaceFrames(s);
        Assert.Empty(s.listOfOvenFrames);

        Touch(At(s.wood1), new Vector3(-1, -3, 0));
        // A piece of wood dropped short returns to its start at (-3.39, 0.79) and is not counted
        // as used.
        Assert.Equal(new Vector3(-3.39f, 0.79f, 0), At(s.wood1));
        Assert.False(s.wood1Used);
        Touch(At(s.wood1), back);
        Run(1.2f);
        Touch(At(s.wood2), back);
        Run(1.2f);
        // Dragged straight to the oven without passing over the match box, the match is not used,
        // no fire shows, and it goes back to (-3.39, -1.26).
        Touch(At(s.matchStick), back);
        Assert.False(s.matchStickUsed || Shown("fire1"));
        Assert.Equal(new Vector3(-3.39f, -1.26f, 0), At(s.matchStick));
        NoScriptErrors();
    }

    [Fact]
    public void E5_DecorationsChosenInTurnThenThePartyLoads()
    {
        Ads();
        CarriedPizza();
        Named("clickSound", "Gud", "sparkleSound", "power_05", "ketchupTick", "leavesTick", "candiesTick", "toysTick", "circle");
        Scene4 s = Obj("scene").AddComponent<Scene4>();
        s.btnKetchup = Item("btnKetchup", -6, 4);
        s.btnLeaves = Locked("btnLeaves", -4, 4);
        s.btnCandy = Locked("btnCandy", -2, 4);
        s.btnToys = Locked("btnToys", 0, 4);
        s.btnCircle = Hidden("btnCircle", 2, 4);
        s.btnNext = Hidden("btnNext", 4, 4);
        s.ketchupGrid = Grid("ketchupGrid");
        s.LeavesGrid = Grid("LeavesGrid");
        s.candyGrid = Grid("candyGrid");
        s.toyGrid = Grid("toyGrid");
        s.listOfKetchupOpetions = Row("ketchupOption", 2, 2);
        s.listOfLeaveOpetions = Row("leafOption", 2, 0);
        s.listOfCandyOpetions = Row("candyOption", 2, -2);
        s.listOfToyOpetions = Row("toyOption", 2, -4);
        s.listOfKetchup = Row("ketchup", 2, -10, false);
        s.listOfLeaves = Row("leaf", 2, -12, false);
        s.listOfCandies = Row("candy", 2, -14, false);
        s.listOfToys = Row("toy", 2, -16, false);

        EngineHost.Frame();
        // After the first frame the carried pizza sits at y -1.178.
        Assert.Equal(-1.178f, Scene1.piza.transform.position.y, 3);
        // Four steps in turn, each a button and then an option; after the toys step the circle
        // button is shown.
        Tap(s.btnKetchup, s.listOfKetchupOpetions[0], s.btnLeaves, s.listOfLeaveOpetions[1], s.btnCandy,
            s.listOfCandyOpetions[0], s.btnToys, s.listOfToyOpetions[1]);
        Assert.True(s.btnCircle.GetComponent<SpriteRenderer>().enabled);
        Assert.True(s.listOfKetchup[0].activeSelf && s.listOfLeaves[1].activeSelf && s.listOfCandies[0].activeSelf && s.listOfToys[1].activeSelf);
        Assert.False(s.listOfToys[0].activeSelf);
        foreach (string tick in new[] { "ketchupTick", "leavesTick", "candiesTick", "toysTick" }) Assert.True(Shown(tick));

        Tap(s.btnNext);
        Run(1.5f);
        AssertLoading(5);
        // After scene 5 is asked for, both carried objects have been destroyed, so they compare as
        // false.
        Assert.False(Scene1.piza);
        Assert.False(Scene2.retainItems);
        NoScriptErrors();
    }

    [Fact]
    public void E6_HandsClapTheChosenPizzaSpinsAndHomeLoads()
    {
        Ads();
        // Kept across loads like the one from the title scene, so the test can see this scene
        // remove it.
        Object.DontDestroyOnLoad(Item("bgSound", 40, 38));
        Named("clickSound", "power_05", "sparkleSound", "single clap", "boyHand1", "boyHand2", "girlHand1", "girlHand2");
        // Shape 2 means the third pizza in listOfPiza should be the one shown and spinning.
        Scene1.pizaShapeSelection = 2;
        LastScene s = Obj("scene").AddComponent<LastScene>();
        s.btnHome = Item("btnHome", 0, -3);
        s.listOfPiza = Row("piza", 3, 0);

        // At 0.2 seconds the clap is playing, the hands have turned, and only the chosen pizza is
        // drawn and rotating; by 0.5 seconds the clap has stopped.
        Run(0.2f);
        Assert.True(GameObject.Find("single clap").GetComponent<AudioSource>().isPlaying);
        Assert.NotEqual(0f, GameObject.Find("boyHand1").transform.eulerAngles.z);
        Assert.True(s.listOfPiza[2].GetComponent<SpriteRenderer>().enabled);
        Assert.False(s.listOfPiza[0].GetComponent<SpriteRenderer>().enabled);
        Assert.NotEqual(0f, s.listOfPiza[2].transform.eulerAngles.z);
        Run(0.3f);
        Assert.False(GameObject.Find("single clap").GetComponent<AudioSource>().isPlaying);

        Tap(s.btnHome);
        Run(1.5f);
        AssertLoading(6);
        // Going home resets the shape choice to 0 and destroys bgSound.
        Assert.Equal(0, Scene1.pizaShapeSelection);
        Assert.Null(GameObject.Find("bgSound"));
        NoScriptErrors();
    }
}
