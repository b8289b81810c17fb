/*
 * Builds each street food screen from named Items, drives its buttons, triggers and timers, and
 * checks positions, visibility, stored preferences and the scene that loads next. Items, Callouts,
 * On and Piece create named objects. Wire fills a script's still-empty public GameObject and
 * ParticleSystem fields with Items named after those fields, so a test must set any field it wants
 * to control before calling Wire. PlayerPrefs and static fields carry choices from one screen to
 * the next, and the tests set them directly to start a screen in a given state.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Jobs B2–B12, the street food game: the menus, the drive and the customers here; the dishes in
/// StreetFoodDishesTests.cs.
/// </summary>
public partial class StreetFoodTests : World
{
    // ---- Scene building ------------------------------------------------------------------------

    /// <summary>n Items named prefix0, prefix1, ...</summary>
    static GameObject[] Items(string prefix, int n, bool active = true)
    {
        // Each item is named with the prefix plus its index and made active or inactive as asked;
        // for example, Items("order", 3) gives order0, order1 and order2.
        var items = new GameObject[n];
        for (int i = 0; i < n; i++)
        {
            items[i] = Item(prefix + i);
            items[i].SetActive(active);
        }
        return items;
    }

    /// <summary>Order callouts, which start shrunk to nothing.</summary>
    static GameObject[] Callouts(string prefix, int n)
    {
        GameObject[] callouts = Items(prefix, n);
        foreach (GameObject c in callouts) c.transform.localScale = Vector3.zero;
        return callouts;
    }

    /// <summary>A script on its own Item.</summary>
    static T On<T>(string name) where T : Component { return Item(name).AddComponent<T>(); }

    /// <summary>A draggable street food item.</summary>
    static GameObject Piece(string name) { return Item(name, 0, 0, typeof(Drag_Street_food_maker)); }

    /// <summary>Fills each GameObject / ParticleSystem inspector field still empty with an Item named as the field.</summary>
    static T Wire<T>(T script) where T : MonoBehaviour
    {
        // Only public instance fields are visited, and only GameObject and ParticleSystem fields
        // are filled. Arrays and fields of other types stay as the test set them.
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // A field the test has already set is kept.
            if (f.GetValue(script) != null) continue;
            if (f.FieldType == typeof(GameObject)) f.SetValue(script, Item(f.Name));
            else if (f.FieldType == typeof(ParticleSystem)) f.SetValue(script, Item(f.Name).GetComponent<ParticleSystem>());
        }
        return script;
    }

    /// <summary>
    /// Looks up a public instance field by name. GetField returns null for a name with no such
    /// field, and the call then throws.
    /// </summary>
    static void Set(object script, string field, object value) { script.GetType().GetField(field).SetValue(script, value); }

    static void Tk2d() { Obj("tk2dCamera", 0, 0, typeof(tk2dCamera)); }

    /// <summary>
    /// Stores the two picks that decide which customers appear, as the index checks in the tests
    /// below show.
    /// </summary>
    static void Customers(int first, int second)
    {
        PlayerPrefs.SetInt("character1", first);
        PlayerPrefs.SetInt("character2", second);
    }

    static bool Playing(string name) { return GameObject.Find(name).GetComponent<ParticleSystem>().isPlaying; }

    // ---- B2 Food choice ------------------------------------------------------------------------

    static food_select FoodMenu()
    {
        Tk2d();
        Item("food_sound");
        food_select menu = Wire(On<food_select>("menu"));
        // The ice cream and pizza animations and the colliders of their plates start off; the
        // checks below show which ones the menu turns on.
        menu.ic_animate.SetActive(false);
        menu.pizza_animate.SetActive(false);
        menu.icCream_plate.GetComponent<BoxCollider>().enabled = false;
        menu.pizza_plate.GetComponent<BoxCollider>().enabled = false;
        return menu;
    }

    [Fact]
    public void FoodChoiceUnlocksEarnedPlatesAndOpensEachFood()
    {
        Ads();
        // A fastfood value of 2 unlocks the ice cream plate but not the pizza plate, as every
        // round checks.
        PlayerPrefs.SetInt("fastfood", 2);
        var picks = new Action<food_select>[] { m => m.fast_fun(), m => m.iceCream_fun(), m => m.pizza_fun(), m => m.Traditional_Fun(), m => m.barB_fun() };
        // Each round builds a new menu and picks food n, so Scene_vlue is expected to equal n
        // afterwards.
        for (int n = 1; n <= 5; n++)
        {
            food_select menu = FoodMenu();
            Run(2.1f);
            Assert.Equal(0, food_select.Scene_vlue);
            Assert.Equal(-0.24f, menu.callout.transform.localPosition.x, 3);
            Assert.False(menu.ic_lock.activeSelf);
            Assert.True(menu.ic_animate.activeSelf && menu.icCream_plate.GetComponent<BoxCollider>().enabled);
            Assert.True(menu.pizza_lock.activeSelf);
            Assert.False(menu.pizza_plate.GetComponent<BoxCollider>().enabled);

            // SceneNumber is reset so the check at 1.6 s shows that no scene has been chosen yet.
            // By 1.8 s the loading screen for scene 9 is up.
            LoadingScene.SceneNumber = 0;
            picks[n - 1](menu);
            GameObject chosen = new[] { menu.fastfood_plate, menu.icCream_plate, menu.pizza_plate, menu.Traditional_plate, menu.barbQ_plate }[n - 1];
            Run(1.6f);
            Assert.Equal(3f, chosen.transform.localScale.x, 3);
            Assert.Equal(0, LoadingScene.SceneNumber);
            Run(0.2f);
            AssertLoading(9);
            Assert.Equal(n, food_select.Scene_vlue);
        }
        // After the five picks the fast and iccream preferences are both 1.
        Assert.Equal(1, PlayerPrefs.GetInt("fast"));
        Assert.Equal(1, PlayerPrefs.GetInt("iccream"));

        FoodMenu().home_sellction();
        EngineHost.Frame();
        AssertLoading(7);
        NoScriptErrors();
    }

    // ---- B3 Customer choice --------------------------------------------------------------------

    [Fact]
    public void CustomerChoiceStoresTwoPicksAndScrollsTheCamera()
    {
        Ads();
        Item("sound_character");
        character_select picker = Wire(On<character_select>("picker"));
        picker.character = Items("character", 5);
        // After 1.6 s the callout is at x -0.23 and the character sound plays.
        Run(1.6f);
        Assert.Equal(-0.23f, picker.callout.transform.localPosition.x, 3);
        Assert.True(GameObject.Find("sound_character").GetComponent<AudioSource>().isPlaying);

        // Holding right moves the camera to about x 1 in 2 s. Releasing stops it, and holding left
        // for 1 s brings it back to 0.
        picker.right_down();
        Run(2f);
        float x = picker.cam.transform.localPosition.x;
        Assert.Equal(1f, x, 1);
        picker.right_up();
        Run(1f);
        Assert.Equal(x, picker.cam.transform.localPosition.x);
        picker.left_down();
        Run(1f);
        Assert.Equal(0f, picker.cam.transform.localPosition.x, 3);

        // The picks are stored in order, and each picked character is found at index pick − 1.
        // Pick 3 is character[2], whose collider turns off. Pick 5 is character[4], which stops
        // animating and is scaled to 1.1.
        picker.charct_fun(3);
        picker.charct_fun(5);
        Assert.Equal(3, PlayerPrefs.GetInt("character1"));
        Assert.Equal(5, PlayerPrefs.GetInt("character2"));
        Assert.False(picker.character[2].GetComponent<BoxCollider>().enabled);
        Assert.False(picker.character[4].GetComponent<Animator>().enabled);
        Assert.Equal(1.1f, picker.character[4].transform.localScale.x, 3);
        // Long_bg loads between 0.9 and 1.1 s after the second pick.
        Run(0.9f);
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Run(0.2f);
        Assert.Equal("Long_bg", SceneManager.GetActiveScene().name);
        NoScriptErrors();
    }

    // ---- B4 Vehicle choice ---------------------------------------------------------------------

    [Fact]
    public void VehicleChoiceCyclesTheCarsAndPlaysWithTheOneShown()
    {
        Ads();
        Tk2d();
        car_select garage = Wire(On<car_select>("garage"));
        garage.play_button = Items("play_button", 4);
        // Every public field whose name contains wheel gets a RotationZ, so the checks can see
        // whether the wheels turn.
        foreach (FieldInfo f in typeof(car_select).GetFields())
            if (f.Name.Contains("wheel")) ((GameObject)f.GetValue(garage)).AddComponent<RotationZ>();
        garage.right.tag = garage.left.tag = "btn";
        garage.car2.SetActive(false);
        garage.car3.SetActive(false);
        garage.unicon.SetActive(false);
        // After 2.6 s car1 has stopped at x 1.22 with its wheels still, and play button 0 shows.
        Run(2.6f);
        Assert.Equal(1.22f, garage.car1.transform.localPosition.x, 3);
        Assert.False(garage.car1_wheel1.GetComponent<RotationZ>().enabled);
        Assert.True(garage.play_button[0].activeSelf);

        // Three moves to the right go car1 → car2 → car3 → unicon. The arrow's collider is off
        // during each move, and the shown play button follows the car.
        for (int i = 0; i < 3; i++)
        {
            garage.Right_Arrow();
            Assert.False(garage.right.GetComponent<BoxCollider>().enabled);
            Run(2.6f);
        }
        Assert.True(garage.unicon.activeSelf && !garage.car3.activeSelf);
        Assert.True(garage.play_button[3].activeSelf && !garage.play_button[2].activeSelf);
        Assert.True(garage.right.GetComponent<BoxCollider>().enabled);

        garage.Left_Arrow();
        Run(2.6f);
        Assert.True(garage.car3.activeSelf && !garage.unicon.activeSelf);
        Assert.Equal(1.22f, garage.car3.transform.localPosition.x, 3);
        Assert.True(garage.play_button[2].activeSelf);

        garage.Play_btn();
        // Play with car3 shown stores count 3, and scene 11 loads by 1.1 s.
        Assert.Equal(3, car_select.count);
        Run(1.1f);
        AssertLoading(11);
        NoScriptErrors();
    }

    // ---- B5 Drive to the shop ------------------------------------------------------------------

    [Fact]
    public void DriveShowsTheChoicesStopsAtTheShopAndOpensTheKitchen()
    {
        // These values stand in for the earlier screens' choices. Each one picks the entry at
        // value − 1: count 4 picks cars[3], food 3 picks shop_point[2], and customers 1 and 3 pick
        // _Characters[0] and _Characters[2].
        car_select.count = 4;
        food_select.Scene_vlue = 3;
        Customers(1, 3);
        Ads();
        Tk2d();
        active_longbg setup = On<active_longbg>("setup");
        setup.shop_point = Items("shop", 5, false);
        setup.cars = Items("car", 4, false);
        setup._Characters = Items("customer", 5, false);
        longbg road = On<longbg>("road");
        road.cars = setup.cars;
        road.unicon = setup.cars[3];
        Wire(road);
        foreach (FieldInfo f in typeof(longbg).GetFields())
            if (f.Name.Contains("whe")) ((GameObject)f.GetValue(road)).AddComponent<RotationZ>();
        GameObject next = Item("next");
        Item("Hit_03");

        Run(2f);
        Assert.True(setup.cars[3].activeSelf && !setup.cars[0].activeSelf);
        Assert.True(setup.shop_point[2].activeSelf && !setup.shop_point[0].activeSelf);
        Assert.True(setup._Characters[0].activeSelf && setup._Characters[2].activeSelf);
        // Customer 0 is turned 180° about y, and customer 2 stands at x 1.22.
        Assert.Equal(180f, setup._Characters[0].transform.localEulerAngles.y, 1);
        Assert.Equal(1.22f, setup._Characters[2].transform.localPosition.x, 3);
        float x = road.cam.transform.localPosition.x;
        // After 2 s the camera is near x 8, checked to whole units.
        Assert.Equal(8f, x, 0);

        GameObject scope = Item("scope_point");
        scope.tag = "scope";
        // A trigger from a scope-tagged object stops the drive. The camera keeps its x, the
        // unicon's animator and wheel rotation stop, and next moves to x 3.7.
        EngineHost.Trigger(road.gameObject, scope);
        Run(1.1f);
        Assert.Equal(x, road.cam.transform.localPosition.x);
        Assert.False(road.unicon.GetComponent<Animator>().enabled);
        Assert.False(road.unicon_whel1.GetComponent<RotationZ>().enabled);
        Assert.Equal(3.7f, next.transform.localPosition.x, 3);

        // next_wait plays Hit_03, and scene 15 loads by 1.1 s.
        setup.SendMessage("next_wait");
        Assert.True(Playing("Hit_03"));
        Run(1.1f);
        AssertLoading(15);
        NoScriptErrors();
    }

    // ---- B6 Customers order --------------------------------------------------------------------

    [Fact]
    public void CustomersWalkInAndEachOrderShowsItsItemCalloutAndClip()
    {
        // character1 is 2, so index 1 of each customer list walks in.
        Customers(2, 4);
        Ads();
        Tk2d();
        Get_Character walker = On<Get_Character>("walker");
        walker._Characters = Items("w", 5, false);
        FastFood_Character fast = On<FastFood_Character>("fast");
        fast._Characters = Items("f", 5, false);
        fast.item = Items("fast_item", 7, false);
        fast.callout = Callouts("fast_callout", 7);
        fast.clip = Items("fast_clip", 7);
        pizza_Character pizza = On<pizza_Character>("pizza");
        pizza._Characters = Items("p", 5, false);
        pizza.item = Items("pizza_item", 3, false);
        pizza.callout = Callouts("pizza_callout", 3);
        foreach (string sound in new[] { "mushroom_sound", "margherita_sound", "pepperoni_sound" }) Item(sound);
        Tradionional_character traditional = On<Tradionional_character>("traditional");
        traditional._Characters = Items("t", 5, false);
        traditional.item = Items("t_item", 4, false);
        traditional.callout = Callouts("t_callout", 4);
        traditional.clip = Items("t_clip", 4);
        traditional.hand = Items("t_hand", 3);
        Wire(traditional);
        // Each counter starts at the last index of its list so that the wrap back to the first
        // order is reached.
        FastFood_Character.item_num = 6;
        pizza_Character.item_num = 2;
        Tradionional_character.item_num = 2;

        // Each customer "character1" walks in; the traditional one orders its third item at once.
        Run(1.2f);
        Assert.True(walker._Characters[1].activeSelf);
        // The walker's customer stands at x -1.69 and the fast food customer at x 1.69, both at y
        // -0.73.
        Assert.Equal(new[] { -1.69f, -0.73f }, new[] { walker._Characters[1].transform.localPosition.x, walker._Characters[1].transform.localPosition.y });
        Assert.Equal(new[] { 1.69f, -0.73f }, new[] { fast._Characters[1].transform.localPosition.x, fast._Characters[1].transform.localPosition.y });
        Assert.True(traditional.item[2].activeSelf && traditional.clip[2].GetComponent<AudioSource>().isPlaying);
        // Its last item, as Sushi_Tray orders it, then starts over.
        Tradionional_character.item_num++;
        traditional.Generic_Method();
        Run(1.2f);
        Assert.True(traditional.item[3].activeSelf && !traditional.item[2].activeSelf);
        Assert.True(traditional.clip[3].GetComponent<AudioSource>().isPlaying);
        Assert.Equal(1f, traditional.callout[3].transform.localScale.x, 3);
        Assert.Equal(0, Tradionional_character.item_num);

        // The seventh fast food order shows with its callout, and the next one starts over.
        fast.Generic_Method();
        Run(1.2f);
        Assert.True(fast.item[6].activeSelf && fast.clip[6].GetComponent<AudioSource>().isPlaying);
        Assert.Equal(1f, fast.callout[6].transform.localScale.x, 3);
        fast.Generic_Method();
        Assert.Equal(1, FastFood_Character.item_num);
        Assert.True(fast.item[0].activeSelf && !fast.item[6].activeSelf);
        // Order 1 came while order 7's wait runs: each callout is hidden 4 s after its own order.
        Run(3.2f);
        Assert.True(fast.callout[0].activeSelf && !fast.callout[6].activeSelf);
        Assert.Equal(1f, fast.callout[0].transform.localScale.x, 3);

        pizza.Generic_Method();
        Assert.True(pizza.item[2].activeSelf && !pizza.item[0].activeSelf);
        Assert.True(GameObject.Find("pepperoni_sound").GetComponent<AudioSource>().isPlaying);
        Run(1.2f);
        Assert.Equal(1f, pizza.callout[2].transform.localScale.x, 3);
        // An order during order 3's wait (as when the scene opens again then) is the first pizza.
        pizza.Generic_Method();
        Assert.True(pizza.item[0].activeSelf && !pizza.item[2].activeSelf);
        Run(3f);
        Assert.False(pizza.callout[2].activeSelf);
        Assert.Equal(1f, pizza.callout[0].transform.localScale.x, 3);
        Assert.Equal(1, pizza_Character.item_num);
        NoScriptErrors();
    }

    // ---- B12 Deal result -----------------------------------------------------------------------

    static Btn_Fun ResultPanel(bool failed)
    {
        Tk2d();
        Btn_Fun result = Wire(On<Btn_Fun>("result"));
        // deal_fail is set before one frame runs, so the panel's start-up sees which result to
        // show.
        result.deal_fail.SetActive(failed);
        EngineHost.Frame();
        return result;
    }

    [Fact]
    public void DealResultKeepsOnePanelUnlocksTheNextFoodAndGoesOn()
    {
        Ads();
        PlayerPrefs.SetInt("fast", 1);
        Btn_Fun result = ResultPanel(true);
        // With the fail panel shown, deal_final stays hidden.
        Assert.False(result.deal_final.activeSelf);
        result.SendMessage("Selection_btn");
        // With fast at 1, Selection_btn stores fastfood 2, leaves iccreamlock at 0, shows one ad
        // and loads scene 8.
        Assert.Equal(2, PlayerPrefs.GetInt("fastfood"));
        Assert.Equal(0, PlayerPrefs.GetInt("iccreamlock"));
        Assert.Equal(1, Advertisement.showCount);
        Run(1.1f);
        AssertLoading(8);

        PlayerPrefs.SetInt("iccream", 1);
        result = ResultPanel(false);
        // With iccream at 1 and no fail panel, deal_final shows.
        Assert.True(result.deal_final.activeSelf);
        result.SendMessage("Home_btn");
        // Home_btn stores iccreamlock 2, shows a second ad and loads scene 19.
        Assert.Equal(2, PlayerPrefs.GetInt("iccreamlock"));
        Assert.Equal(2, Advertisement.showCount);
        Run(1.1f);
        AssertLoading(19);
        NoScriptErrors();
    }
}
