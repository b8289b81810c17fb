/*
 * Plays each street food station through its steps by dragging pieces onto targets and advancing
 * time. After each wait it checks what appears, hides, moves or becomes draggable. Shared builders
 * set up a counter's customers and orders, set up a maker with its plate and sauce layer, and
 * build and bake a whole pizza station. Static counters such as item_num and value are set at the
 * start because static fields outlive a single test. Each dish is served first to one customer and
 * then to the second, and each run ends with the success panel and no script errors.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs B7–B11: the street food dishes, each made and served to two customers.</summary>
public partial class StreetFoodTests
{
    /// <summary>The fast food counter's customers ("character1" 1, then 2) and their seven orders.</summary>
    static FastFood_Character FastFoodOrders()
    {
        // Customers 1 and 2 are stored as the character1 and character2 picks. The counter shows
        // customer index 0 first and index 1 after the first delivery, as the tests assert.
        Customers(1, 2);
        Ads();
        Tk2d();
        // These Items are looked up later by name. The delivery hint's sprite starts hidden and is
        // expected to show once a dish is ready.
        foreach (string name in new[] { "Steam", "firworks", "deliver_hand" }) Item(name);
        GameObject.Find("deliver_hand").GetComponent<SpriteRenderer>().enabled = false;
        // item_num is static, so it is reset here; otherwise the orders of an earlier test would
        // carry over.
        FastFood_Character.item_num = 0;
        FastFood_Character order = On<FastFood_Character>("character");
        // There are five customers and seven orders, all inactive until the script shows the
        // current one, and the callouts start at zero scale.
        order._Characters = Items("customer", 5, false);
        order.item = Items("order", 7, false);
        order.callout = Callouts("callout", 7);
        order.clip = Items("clip", 7);
        return order;
    }

    /// <summary>A burger / hot dog maker, its plate (tagged "cone" for delivery) and its sauce layer.</summary>
    static T Maker<T>(string plate, string layer) where T : MonoBehaviour
    {
        // The maker sits on an Item named after its plate with _spot added.
        T maker = On<T>(plate + "_spot");
        GameObject dish = Item(plate);
        dish.tag = "cone";
        // Set writes a public field by name. The plate and ketchuplayer are set before Wire, so
        // Wire, which fills only empty fields, keeps them.
        Set(maker, "plate", dish);
        Item(layer).GetComponent<Animator>().enabled = false;
        Set(maker, "ketchuplayer", Item(plate + "_ketchup"));
        Wire(maker);
        return maker;
    }

    // ---- B7 Burgers, sandwiches, hot dogs -------------------------------------------------------

    [Fact]
    public void HotDogAndFishBurgerAreBuiltAndDeliveredToBothCustomers()
    {
        FastFood_Character order = FastFoodOrders();
        Deliver_fastfood deliver = On<Deliver_fastfood>("deliver");
        // The deliver script shares the order script's customers and is given the fryer.
        // game_success starts hidden and is the end panel that the last assertion waits for.
        deliver._Characters = order._Characters;
        burn fryer = Wire(On<burn>("fryer"));
        deliver.frying = fryer.gameObject;
        Wire(deliver).game_success.SetActive(false);
        hotdog_ketchup hotdog = Maker<hotdog_ketchup>("sausageketchupplate", "sausageketchuphotdogslayer");
        hotdog.ketchuplayer.SetActive(false);
        GameObject sausage = Piece("sausagketchup"), bottle = Piece("sausageketchuphotdogs");
        Fishburger burger = Maker<Fishburger>("fishburgerplate", "fishburgerketchuplayer");
        GameObject patty = Piece("patty");
        patty.tag = "chicken";
        string[] toppings = { "fishburgercapsuim", "fishburgeronion", "fishburgerolive", "fishburgerketchup" };
        foreach (string name in toppings) Piece(name);
        // Half a second is enough for the first order and the first customer to appear.
        Run(0.5f);
        Assert.True(order.item[0].activeSelf && order._Characters[0].activeSelf);

        // Customer 1: a hot dog, sausage then ketchup.
        DragOnto(sausage, hotdog.gameObject);
        // The sausage is parented to the plate at local x 0.018, and hand2 replaces hand1 as the
        // hint for the next step.
        Assert.Same(hotdog.plate.transform, sausage.transform.parent);
        Assert.Equal(0.018f, sausage.transform.localPosition.x, 3);
        Assert.True(hotdog.hand2.activeSelf && !hotdog.hand1.activeSelf);
        DragOnto(bottle, hotdog.gameObject);
        // While the ketchup is added, the plate has no drag component. After the 5.1 s wait it has
        // one again, and the ketchup layer and the delivery hint show.
        Assert.False(hotdog.hand2.activeSelf);
        Assert.False(hotdog.plate.GetComponent<Drag_Street_food_maker>());
        Run(5.1f);
        Assert.True(hotdog.ketchuplayer.activeSelf);
        Assert.True(hotdog.plate.GetComponent<Drag_Street_food_maker>());
        Assert.True(GameObject.Find("deliver_hand").GetComponent<SpriteRenderer>().enabled);
        DragOnto(hotdog.plate, deliver.gameObject);
        // Dropping the plate on the counter hides the delivery hint at once.
        Assert.False(GameObject.Find("deliver_hand").GetComponent<SpriteRenderer>().enabled);
        Run(4f);
        // 4 s later the second customer and order replace the first, health2 replaces health1, and
        // the plate is back at local x 7.
        Assert.True(order._Characters[1].activeSelf && !order._Characters[0].activeSelf);
        Assert.True(order.item[1].activeSelf && !order.item[0].activeSelf);
        Assert.True(deliver.health2.activeSelf && !deliver.health1.activeSelf);
        Assert.Equal(7f, hotdog.plate.transform.localPosition.x, 3);

        // Customer 2: a fish burger, the patty fried first.
        DragOnto(patty, fryer.gameObject);
        // The fryer's collider is off while the patty fries, and 3.1 s later the patty is
        // draggable again.
        Assert.False(fryer.GetComponent<BoxCollider>().enabled);
        Run(3.1f);
        Assert.True(patty.GetComponent<Drag_Street_food_maker>());
        DragOnto(patty, burger.gameObject);
        Assert.Same(burger.plate.transform, patty.transform.parent);
        // The toppings are found again by name and dropped in the listed order. Afterwards the
        // olive is a child of the plate and hand2 is hidden.
        foreach (string name in toppings) DragOnto(GameObject.Find(name), burger.gameObject);
        Assert.Same(burger.plate.transform, GameObject.Find("fishburgerolive").transform.parent);
        Assert.False(burger.hand2.activeSelf);
        Run(5.1f);
        DragOnto(burger.plate, deliver.gameObject);
        // The end runs on a timer. At 6.9 s after the second delivery the fireworks play but
        // game_success is still hidden; it shows by 7.1 s.
        Run(6.9f);
        Assert.False(deliver.game_success.activeSelf);
        Assert.True(Playing("firworks"));
        Run(0.2f);
        Assert.True(deliver.game_success.activeSelf);
        NoScriptErrors();
    }

    // ---- B8 Ice cream stand --------------------------------------------------------------------

    [Fact]
    public void IceCreamConesAreFilledAndServedToBothCustomers()
    {
        Customers(1, 2);
        Ads();
        Tk2d();
        Item("icecream_sound");
        Item("firworks");
        // Get_Character brings the customers in, and its five customers are shared with the
        // deliver script below.
        Get_Character walker = On<Get_Character>("walker");
        walker._Characters = Items("customer", 5, false);
        GameObject prefabs = Obj("prefabs");
        // The cone templates sit under an inactive prefabs object. GameObject.Find returns only
        // active objects, so the lookups below find the spawned type1(Clone) and type2(Clone), not
        // the templates.
        prefabs.SetActive(false);
        Main_iceCream machine = On<Main_iceCream>("machine");
        machine.cone_type = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject cone = machine.cone_type[i] = Piece("type" + (i + 1));
            cone.tag = "cone";
            cone.transform.parent = prefabs.transform;
            // Each cone has a hidden strawberry scoop sprite as child 0, and customer 2's check
            // reads that child's SpriteRenderer.
            GameObject scoop = Item("strabry_scope");
            scoop.GetComponent<SpriteRenderer>().enabled = false;
            scoop.transform.parent = cone.transform;
        }
        machine.cone_btn = Items("cone_btn", 2);
        foreach (GameObject b in machine.cone_btn) b.tag = "btn";
        machine.collider_array = Items("flavour_machine", 6);
        machine.vanila_layer = Item("vanila_layer");
        // The vanilla layer is tagged vanilaflayour and starts inactive.
        machine.vanila_layer.tag = "vanilaflayour";
        machine.vanila_layer.SetActive(false);
        Wire(machine).deliver_hand.SetActive(false);
        cone_Collision holder = On<cone_Collision>("holder");
        // The holder is given the machine's own button, hands and six colliders, so both scripts
        // act on the same objects.
        holder.vanila = machine.machine_vanilabtn;
        holder.vanila_hand = machine.vanila_hand;
        holder.hand = machine.hand;
        holder.collider_array = machine.collider_array;
        // The holder's point is at y -1.5, and a cone dropped on the holder is expected to end up
        // there.
        Wire(holder).point.transform.position = new Vector3(-0.33f, -1.5f, 0);
        Generic_fun spoon = On<Generic_fun>("spoon_station");
        // The spoon station gets one button, one flavour and one point, plus the machine's
        // colliders and delivery hint.
        spoon.butonarray = Items("scoop_button", 1);
        spoon.flayourarray = Items("scoop_flavour", 1, false);
        spoon.pointarray = Items("scoop_point", 1);
        spoon.end_pos = new Vector3[1];
        spoon.points = machine.collider_array;
        spoon.deliver_hand = machine.deliver_hand;
        Wire(spoon);
        Deliver deliver = On<Deliver>("deliver");
        // The counter's collider starts off; it is expected to be enabled only after the vanilla
        // fill.
        deliver.GetComponent<BoxCollider>().enabled = false;
        deliver.deliver_hand = machine.deliver_hand;
        deliver._Characters = walker._Characters;
        deliver.deliver = deliver.gameObject;
        Wire(deliver).game_success.SetActive(false);
        // After 4.5 s the first customer is in, the spoon's container is at local y 0 and the ice
        // cream sound plays.
        Run(4.5f);
        Assert.True(walker._Characters[0].activeSelf);
        Assert.Equal(0f, spoon.contan.transform.localPosition.y, 3);
        Assert.True(GameObject.Find("icecream_sound").GetComponent<AudioSource>().isPlaying);

        // Customer 1: a cone into the holder, filled with vanilla from the machine.
        machine.Cone_Function(1);
        GameObject first = GameObject.Find("type1(Clone)");
        DragOnto(first, holder.gameObject);
        // In the holder the cone sits at y -1.5 and is not draggable. Machine collider 3 is off,
        // and vanila_hand replaces hand as the hint.
        Assert.Equal(-1.5f, first.transform.position.y, 3);
        Assert.False(first.GetComponent<Drag_Street_food_maker>());
        Assert.False(machine.collider_array[3].GetComponent<BoxCollider>().enabled);
        Assert.True(machine.vanila_hand.activeSelf && !machine.hand.activeSelf);
        machine.machinevanila_Fun();
        Run(3.3f);
        // 3.3 s after the vanilla button the layer's x scale is 1.3 and the cone is draggable
        // again. The counter then takes drops and shows the delivery hint.
        Assert.Equal(1.3f, machine.vanila_layer.transform.localScale.x, 3);
        Assert.True(first.GetComponent<Drag_Street_food_maker>());
        Assert.True(deliver.GetComponent<BoxCollider>().enabled && machine.deliver_hand.activeSelf);
        DragOnto(first, deliver.gameObject);
        // A delivered cone becomes a child of the customer it was served to.
        Assert.Same(walker._Characters[0].transform, first.transform.parent);
        Run(4f);
        // After 4 s the second customer is in, health2 shows and cone button 1 is enabled for the
        // next cone.
        Assert.True(walker._Characters[1].activeSelf && !walker._Characters[0].activeSelf);
        Assert.True(deliver.health2.activeSelf);
        Assert.True(machine.cone_btn[1].GetComponent<BoxCollider>().enabled);

        // Customer 2: a strawberry scoop put on the cone with the spoon.
        machine.Cone_Function(2);
        GameObject second = GameObject.Find("type2(Clone)");
        // Buton_Fun is a coroutine, so it is started on the spoon station instead of called. After
        // 6.3 s the scoop sprite on the second cone shows.
        spoon.StartCoroutine(spoon.Buton_Fun(1));
        Run(6.3f);
        Assert.True(second.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled);
        DragOnto(second, deliver.gameObject);
        Assert.Same(walker._Characters[1].transform, second.transform.parent);
        // game_success shows 6 s after the second delivery.
        Run(6f);
        Assert.True(deliver.game_success.activeSelf);
        NoScriptErrors();
    }

    // ---- B9 Street pizza -----------------------------------------------------------------------

    /// <summary>One pizza station (sauce, toppings, dough, oven): sauce then toppings, baked; returns the pizza.</summary>
    static GameObject BakePizza<TMaker, TOven>(string prefix, string sauceScale, params string[] toppings)
        where TMaker : MonoBehaviour where TOven : MonoBehaviour
    {
        // The dough is shared by the base and the oven. Its collider stays off until every topping
        // is on, as the loop below asserts.
        GameObject dough = Piece(prefix + "_dough");
        dough.tag = "chicken";
        dough.GetComponent<BoxCollider>().enabled = false;
        GameObject pizza = Piece(prefix + "_pizza");
        // The finished pizza is tagged scope and stays inactive until baking swaps it in for the
        // dough.
        pizza.tag = "scope";
        pizza.SetActive(false);
        TMaker maker = On<TMaker>(prefix + "_base");
        Set(maker, "dough", dough);
        Wire(maker);
        TOven oven = On<TOven>(prefix + "_oven");
        Set(oven, "dough", dough);
        // Each oven type takes its pizza through a field named margreta_pizza. Set throws if no
        // public field has that name, because GetField then returns null.
        Set(oven, "margreta_pizza", pizza);
        Wire(oven);
        GameObject sauce = Piece(prefix + "_source");
        Item(prefix + "_soucelayer").GetComponent<Animator>().enabled = false;
        // The item named by sauceScale starts at zero scale.
        Item(sauceScale).transform.localScale = Vector3.zero;
        GameObject[] tops = toppings.Select(Piece).ToArray();
        // The toppings start with their colliders off, and the sauce step is expected to enable
        // them.
        foreach (GameObject top in tops) top.GetComponent<BoxCollider>().enabled = false;
        // One frame runs the new scripts' start-up before the first drop.
        EngineHost.Frame();

        DragOnto(sauce, maker.gameObject);
        // 7.6 s after the sauce drop every topping is enabled and the sauce layer's sprite is
        // hidden.
        Run(7.6f);
        Assert.True(tops.All(top => top.GetComponent<BoxCollider>().enabled));
        Assert.False(GameObject.Find(prefix + "_soucelayer").GetComponent<SpriteRenderer>().enabled);
        foreach (GameObject top in tops)
        {
            Assert.False(dough.GetComponent<BoxCollider>().enabled);
            DragOnto(top, maker.gameObject);
        }
        // After the last topping, every topping is a child of the dough and the dough's collider
        // is on, so it can go to the oven.
        Assert.True(tops.All(top => top.transform.parent == dough.transform));
        Assert.True(dough.GetComponent<BoxCollider>().enabled);
        DragOnto(dough, oven.gameObject);
        // 5.9 s in the oven replace the dough with the pizza, which is returned for serving.
        Run(5.9f);
        Assert.True(pizza.activeSelf && !dough.activeSelf);
        return pizza;
    }

    [Fact]
    public void PizzasAreSaucedToppedBakedAndServedToBothCustomers()
    {
        Customers(1, 2);
        Ads();
        Tk2d();
        foreach (string name in new[] { "mushroom_sound", "margherita_sound", "pepperoni_sound", "Steam", "firworks", "dhakkan", "mushroombowly" }) Item(name);
        // Static, so it is reset for each test.
        pizza_Character.item_num = 0;
        // An earlier visit left after two drops: the count starts over with the scene.
        mushroom.value = 2;
        pizza_Character order = On<pizza_Character>("character");
        order._Characters = Items("customer", 5, false);
        order.item = Items("order", 3, false);
        order.callout = Callouts("callout", 3);
        Tray_pizza tray = On<Tray_pizza>("pizza-tray");
        tray._Characters = order._Characters;
        Wire(tray).game_success.SetActive(false);
        Run(0.5f);
        Assert.True(order.item[0].activeSelf && order._Characters[0].activeSelf);

        GameObject pizza = BakePizza<mushroom, mushroom_fry>("mushroom", "mushroom_play", "mushroom_tommato", "mushroom_capsium", "mushrom_olive", "mushrom_mush");
        // Before the first delivery the tray is at local x 1.888644. 2.1 s after the delivery it
        // is at 5.65, and the second customer and order show.
        Assert.Equal(1.888644f, tray.transform.localPosition.x, 3);
        DragOnto(pizza, tray.gameObject);
        // Steam is not playing right after the pizza lands on the tray.
        Assert.False(Playing("Steam"));
        Run(2.1f);
        Assert.True(order._Characters[1].activeSelf && !order._Characters[0].activeSelf);
        Assert.True(order.item[1].activeSelf && !order.item[0].activeSelf);
        Assert.Equal(5.65f, tray.transform.localPosition.x, 3);

        pizza = BakePizza<Margretta_pizza, Fry>("margreta", "margreta_souce", "margreta_leaf", "margreta_tommato");
        DragOnto(pizza, tray.gameObject);
        // The end timing is the same as at the fast food counter: hidden at 6.9 s, shown by 7.1 s.
        Run(6.9f);
        Assert.False(tray.game_success.activeSelf);
        Run(0.2f);
        Assert.True(tray.game_success.activeSelf);
        NoScriptErrors();
    }

    /// <summary>The pepperoni pizza, its count left at 1 by an earlier visit, is sauced, topped and baked.</summary>
    [Fact]
    public void PepperoniPizzaIsSaucedToppedAndBaked()
    {
        // Only the named objects the pepperoni station needs are created; no customers or tray
        // script are set up.
        foreach (string name in new[] { "Steam", "dhakkan", "pepronibowly", "pizza-tray" }) Item(name);
        peproni_piza.value = 1;
        BakePizza<peproni_piza, peproni_fry>("peproni", "peproni_play", "peproni_tommato", "peproni_capsium", "peproni_leaf");
        NoScriptErrors();
    }

    // ---- B10 Traditional dishes ----------------------------------------------------------------

    [Fact]
    public void BiryaniAndRotiAreCookedServedAndTheDealCompletes()
    {
        Customers(1, 2);
        Ads();
        // Static, so it is reset for each test.
        Tradionional_character.item_num = 0;
        Tradionional_character order = On<Tradionional_character>("character");
        order._Characters = Items("customer", 5, false);
        order.item = Items("order", 4, false);
        order.callout = Callouts("callout", 4);
        order.clip = Items("clip", 4);
        // Four orders, each with a callout and a clip, plus three hints.
        order.hand = Items("hint", 3);
        Wire(order);
        foreach (string name in "onion_part tomato_part capsium_part rice_part ricemasala_part common_bool biryani_layer handi-cap steam1 raita salid chicken_piece kabab_piece firworks roti steam3 salan1 salan2 salan3 salan4 salan5".Split(' '))
            Item(name);
        Open_Handi pot = Wire(On<Open_Handi>("pot"));
        GameObject[] layers = { pot.onion, pot.tomato, pot.capsium, pot.rice, pot.rice_masala, pot.biryani_rice };
        // All pot layers start hidden. After the last pour only the cooked biryani layer is
        // expected to be shown.
        foreach (GameObject layer in layers) layer.SetActive(false);
        GameObject[] bowls = new[] { "bol_onion", "bol_tomato", "bol_capsium", "bol_rice", "chicken_masalrice" }.Select(Piece).ToArray();
        GameObject handi = Piece("handi");
        // Only the onion and rice bowls start unlocked; the tomato, capsium and masala rice bowls
        // and the handi start locked.
        foreach (GameObject locked in new[] { bowls[1], bowls[2], bowls[4], handi }) locked.GetComponent<BoxCollider>().enabled = false;
        Tray tray = On<Tray>("tray");
        tray._Characters = order._Characters;
        Wire(tray).complete.SetActive(false);
        chakna board = Wire(On<chakna>("board"));
        Tawa tawa = Wire(On<Tawa>("tawa"));
        indian_thal plate = On<indian_thal>("plate");
        plate._Characters = order._Characters;
        plate.complete = tray.complete;
        Wire(plate);
        GameObject pin = Piece("belna"), dough = Piece("compl"), roti = Piece("rotifinal");
        dough.GetComponent<SpriteRenderer>().enabled = roti.GetComponent<SpriteRenderer>().enabled = false;
        roti.GetComponent<BoxCollider>().enabled = false;
        Run(1.2f);
        // By 1.2 s the first order shows, its clip plays and its callout is at full scale.
        Assert.True(order.item[0].activeSelf && order.clip[0].GetComponent<AudioSource>().isPlaying);
        Assert.Equal(1f, order.callout[0].transform.localScale.x, 3);

        // Customer 1: the pot filled bowl by bowl, each bowl unlocking the next, then cooked.
        float[] pour = { 6, 6, 10, 6, 12.5f };
        for (int i = 0; i < bowls.Length; i++)
        {
            DragOnto(bowls[i], pot.gameObject);
            Run(pour[i] + 0.1f);
            // When i is 4 the check stops at the first test, so no index past the last bowl is
            // read. For every earlier bowl, the next bowl must be enabled.
            Assert.True(i == 4 || bowls[i + 1].GetComponent<BoxCollider>().enabled);
        }
        Assert.True(pot.biryani_rice.activeSelf && !pot.onion.activeSelf);
        // Cooking ends with the handi draggable and the pot's collider off.
        Assert.True(handi.GetComponent<BoxCollider>().enabled && !pot.GetComponent<BoxCollider>().enabled);
        DragOnto(handi, tray.gameObject);
        // 9.8 s after the handi reaches the tray, the kabab is at local x -0.07 and the shared
        // GameManager counts one deal. The second customer and order are also shown.
        Run(9.8f);
        Assert.Equal(-0.07f, GameObject.Find("kabab_piece").transform.localPosition.x, 3);
        Assert.Equal(1, GameManager.Instance.deal_success_street_maker);
        Assert.True(order._Characters[1].activeSelf && !order._Characters[0].activeSelf);
        Assert.True(order.item[1].activeSelf && !order.item[0].activeSelf);

        // Customer 2: roti rolled, baked on the griddle and put on the plate.
        DragOnto(pin, board.gameObject);
        Run(3.1f);
        // 3.1 s after the rolling pin is dropped on the board, the dough sprite shows and no
        // active object named roti is found.
        Assert.True(dough.GetComponent<SpriteRenderer>().enabled && !GameObject.Find("roti"));
        DragOnto(dough, tawa.gameObject);
        Run(3.1f);
        // 3.1 s on the griddle make the roti draggable.
        Assert.True(roti.GetComponent<BoxCollider>().enabled);
        DragOnto(roti, plate.gameObject);
        // Placing the roti counts the second deal at once. The complete panel, shared with the
        // tray, shows between 16.6 and 16.8 s later, and by then the count is back to 0.
        Assert.Equal(2, GameManager.Instance.deal_success_street_maker);
        Run(16.6f);
        Assert.False(tray.complete.activeSelf);
        Run(0.2f);
        Assert.True(tray.complete.activeSelf);
        Assert.Equal(0, GameManager.Instance.deal_success_street_maker);
        NoScriptErrors();
    }

    /// <summary>
    /// The sushi served to the second customer (after the first was served), its three pieces given
    /// quickly one after another: the deal is counted once and completes.
    /// </summary>
    [Fact]
    public void SushiServedQuicklyToTheSecondCustomerCompletesTheDeal()
    {
        // GameManager.Instance keeps its state between tests, so the flag and one earlier deal are
        // set here.
        GameManager.Instance.istrue_street_maker = false;
        GameManager.Instance.deal_success_street_maker = 1;
        foreach (string name in "steam2 sushi_leaf sushi_cucam sushi_tomato sushi_onion firworks".Split(' ')) Item(name);
        Sushi_Tray tray = Wire(On<Sushi_Tray>("sushi_tray"));
        tray.complete.SetActive(false);
        tray.sushiouter.SetActive(false);
        GameObject roll = Piece("sushi_final");
        GameObject[] pieces = { Piece("sushi1"), Piece("sushi2"), Piece("sushi3") };
        Run(0.1f);
        DragOnto(roll, tray.gameObject);
        // 7.7 s after the roll lands, the outer sushi shows and the rice is hidden. The three
        // pieces are then dropped with no wait between them.
        Run(7.7f);
        Assert.True(tray.sushiouter.activeSelf && !tray.rice.activeSelf);
        foreach (GameObject piece in pieces) DragOnto(piece, tray.gameObject);
        Run(7.3f);
        Assert.True(tray.complete.activeSelf);
        Assert.Equal(0, GameManager.Instance.deal_success_street_maker);
        NoScriptErrors();
    }

    // ---- B11 Barbecue --------------------------------------------------------------------------

    [Fact]
    public void BarbecueIsGrilledDressedAndBothDishesServedToBothCustomers()
    {
        FastFood_Character order = FastFoodOrders();
        GameObject prefabs = Obj("prefabs");
        // The bowl under the inactive prefabs object is a template. GameObject.Find returns only
        // active objects, so it never returns the template's parts.
        prefabs.SetActive(false);
        GameObject bowl = Obj("Main_bowly");
        bowl.transform.parent = prefabs.transform;
        string[] tags = { "Finish", "Player", "chicken", "asset", "plate", "scope", "vanilaflayour", "cone", "btn", "souce", "souce_layer" };
        for (int i = 0; i < tags.Length; i++)
        {
            // Indices 2–8 are draggable pieces and the rest are plain Items. Indices 0–8 keep
            // their tag, 9–10 become Untagged, and only Finish, Player and chicken (0–2) start
            // with colliders on.
            GameObject part = i >= 2 && i <= 8 ? Piece(tags[i]) : Item(tags[i]);
            part.tag = i <= 8 ? tags[i] : "Untagged";
            part.GetComponent<BoxCollider>().enabled = i < 3;
            part.transform.parent = bowl.transform;
        }
        // Child 8, the piece tagged btn, is renamed tomato_soue, the name used in the topping list
        // below.
        bowl.transform.GetChild(8).name = "tomato_soue";
        beef_barbq grill = Wire(On<beef_barbq>("grill"));
        plate1 first = Wire(On<plate1>("plate_one"));
        plate2 second = On<plate2>("plate_two");
        // plate2 is given both plates. The counter is given the grill, the template bowl and both
        // plates.
        second.plat1 = first.gameObject;
        second.plat2 = second.gameObject;
        Wire(second);
        BarbQ_Deliver counter = On<BarbQ_Deliver>("counter");
        counter._Characters = order._Characters;
        counter.frying = grill.gameObject;
        counter.instant = bowl;
        counter.plat1 = first.gameObject;
        counter.plat2 = second.gameObject;
        Wire(counter).field_success.SetActive(false);
        Run(0.5f);
        Assert.True(order.item[0].activeSelf && order._Characters[0].activeSelf);

        // There is one round per customer, and each part is looked up by name again in every
        // round.
        for (int customer = 0; customer < 2; customer++)
        {
            GameObject chicken = GameObject.Find("chicken");
            DragOnto(chicken, grill.gameObject);
            // The grill's collider is off while the chicken grills, and 5.1 s later the chicken is
            // draggable.
            Assert.False(grill.GetComponent<BoxCollider>().enabled);
            Run(5.1f);
            Assert.True(chicken.GetComponent<Drag_Street_food_maker>());
            DragOnto(chicken, first.gameObject);
            // On the first plate the chicken becomes a child of Finish, and the cone piece is
            // unlocked.
            Assert.Same(GameObject.Find("Finish").transform, chicken.transform.parent);
            Assert.True(GameObject.Find("cone").GetComponent<BoxCollider>().enabled);
            foreach (string topping in new[] { "asset", "plate", "scope", "vanilaflayour", "cone", "tomato_soue" })
                DragOnto(GameObject.Find(topping), second.gameObject);
            // After the six toppings on the second plate, souce is a child of Player and Finish is
            // draggable. After 7.6 s the delivery hint shows.
            Assert.Same(GameObject.Find("Player").transform, GameObject.Find("souce").transform.parent);
            Assert.True(GameObject.Find("Finish").GetComponent<Drag_Street_food_maker>());
            Run(7.6f);
            Assert.True(GameObject.Find("deliver_hand").GetComponent<SpriteRenderer>().enabled);
            DragOnto(GameObject.Find("Finish"), counter.gameObject);
            DragOnto(GameObject.Find("Player"), counter.gameObject);
            // BarbQ_Deliver.value is 0 once both plates are on the counter.
            Assert.Equal(0, BarbQ_Deliver.value);
            Run(4f);
            Assert.True(order._Characters[1].activeSelf && !order._Characters[0].activeSelf);
            Assert.True(order.item[1].activeSelf && !order.item[0].activeSelf);
            // The grill is open again after the first customer but not after the second.
            Assert.Equal(customer == 0, grill.GetComponent<BoxCollider>().enabled);
        }
        // field_success shows 2.1 s after the last round.
        Run(2.1f);
        Assert.True(counter.field_success.activeSelf);
        NoScriptErrors();
    }
}
