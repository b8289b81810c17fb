/*
 * Drives the four pizza delivery scenes through the engine host and checks what each scene script
 * does: choosing the pizza, ketchup and toppings, baking and boxing, and the truck ride. Each test
 * makes the named objects the script looks up, adds the script with Script<T>, gives it the fields
 * it needs, then moves time on with Run or EngineHost.Frame. Checks read positions, scales,
 * sounds, GameManager fields and the scene being loaded. Vector3 checks use the stub's equality,
 * which allows a gap of 1e-5; float checks with a digit count round both sides to that many
 * decimals first.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>Jobs D1–D4: the pizza delivery game.</summary>
public class DeliveryTests : World
{
    /// <summary>
    /// Each name becomes an object at the origin with an AudioSource, so a script that looks up a
    /// sound by name finds one and Playing can read it.
    /// </summary>
    static void Audio(params string[] names) { foreach (string n in names) Obj(n, 0, 0, typeof(AudioSource)); }

    /// <summary>
    /// Expects an object of that name with an AudioSource; nothing here checks for null.
    /// </summary>
    static bool Playing(string name) { return GameObject.Find(name).GetComponent<AudioSource>().isPlaying; }

    /// <summary>The scene's script object, with the two children its next button reads.</summary>
    static T Script<T>() where T : MonoBehaviour
    {
        // The host carries a ParticleSystem and an AudioSource so tests can hand the script its
        // own components as cmp, endp and scmp.
        GameObject go = Obj("script", 0, 0, typeof(ParticleSystem), typeof(AudioSource));
        // The children are parented before AddComponent, so they already hang under the object
        // when the script component is added.
        for (int i = 0; i < 2; i++) Obj("child" + i).transform.parent = go.transform;
        return go.AddComponent<T>();
    }

    [Fact]
    public void D1_PizzaTypeIsStoredThenLoads()
    {
        // Each pick below is expected to show an interstitial: three picks, three shows in the sum
        // over InterstitialAd.all.
        Ads();
        foreach (string n in new[] { "weddingpizza", "partypizza", "bdaypizza" }) Obj(n);
        Audio("s_next");
        var script = Script<selectionscript_pizza_dellivery>();
        // A frame before the presses lets the script's start-up run first.
        EngineHost.Frame();

        // Each pick overwrites the stored choice: wedding 1, party 2, birthday 3, so 3 is what
        // remains.
        script.p_wedding();
        Assert.Equal(1, GameManager.Instance.slct_pizza_pizza_dellivery);
        script.p_party();
        Assert.Equal(2, GameManager.Instance.slct_pizza_pizza_dellivery);
        script.p_bday();
        Assert.Equal(3, GameManager.Instance.slct_pizza_pizza_dellivery);
        // Scene 21 is expected only after this frame, not during the presses.
        EngineHost.Frame();
        AssertLoading(21);
        Assert.Equal(3, InterstitialAd.all.Sum(a => a.showCount));

        // Home leads back to scene 7.
        script.home_sellction();
        EngineHost.Frame();
        AssertLoading(7);
        NoScriptErrors();
    }

    [Fact]
    public void D2_KetchupThenEightToppingsThenNext()
    {
        // Pizza type 1 is stored beforehand, the value the wedding pick writes in the selection
        // scene.
        GameManager.Instance.slct_pizza_pizza_dellivery = 1;
        foreach (string n in new[] { "sgrid", "indicator", "klayer", "text", "next", "g_cheese", "g_vegtble", "g_chicken", "g_sfood" }) Obj(n);
        foreach (string n in new[] { "b_ketchp", "b_cheese", "b_veg", "b_sfood" }) Obj(n, 0, 0, typeof(tk2dButton));
        Audio("click", "s_ketchp", "b_click", "s_topng", "i_click", "nxt");
        GameObject dough = Item("dough", -0.2f, -2.3f);
        GameObject klayer = GameObject.Find("klayer");
        // The ketchup layer starts at zero scale, so the later check for Vector3.one shows it grew
        // to full size.
        klayer.transform.localScale = Vector3.zero;
        var script = Script<topingscript_pizza_dellivery>();
        script.ktcp = Item("ktcp", 6, -1.95f);
        script.ksplsh = Obj("ksplsh", 0, 0, typeof(MeshRenderer), typeof(tk2dSpriteAnimator));
        script.p_tray = Item("tray");
        script.prtygrid = Obj("prtygrid");
        script.wdnggrid = Obj("wdnggrid");
        script.bdaygrid = Obj("bdaygrid");
        script.items = new[] { Obj("cheese") };
        script.cmp = script.endp = script.GetComponent<ParticleSystem>();
        script.scmp = script.GetComponent<AudioSource>();
        // After a short run, the bottle's collider and the cheese button must be off until the
        // ketchup step is done.
        Run(0.1f);
        Assert.False(script.ktcp.GetComponent<BoxCollider>().enabled);
        Assert.False(GameObject.Find("b_cheese").GetComponent<tk2dButton>().enabled);

        // k_btton brings the bottle in from x 6; 1.5 s later it is expected at x 3.54, compared to
        // two decimals.
        script.k_btton();
        Run(1.5f);
        Assert.Equal(3.54f, script.ktcp.transform.position.x, 2);
        // Released away from the dough, the bottle goes back.
        EngineHost.MouseDown(script.ktcp, script.ktcp.transform.position);
        EngineHost.MouseDrag(script.ktcp, new Vector3(1, 1, 0));
        EngineHost.MouseUp(script.ktcp, new Vector3(1, 1, 0));
        // Let go at (1, 1), away from the dough, it is back at x 3.54.
        Assert.Equal(3.54f, script.ktcp.transform.position.x, 2);

        // Dropped on the dough, the bottle snaps to the dough's position. 2 s later the ketchup
        // sound plays and the bottle is tilted to 50 degrees on z, a value the stub reports within
        // [0, 360).
        DragOnto(script.ktcp, dough);
        Assert.Equal(dough.transform.position, script.ktcp.transform.position);
        Run(2f);
        Assert.True(Playing("s_ketchp"));
        Assert.Equal(50f, script.ktcp.transform.eulerAngles.z, 1);
        // 8 s on, the layer is full size, the sound has stopped and the bottle has left to x 8.
        // The buttons swap too: cheese is on and ketchup is off.
        Run(8f);
        Assert.Equal(Vector3.one, klayer.transform.localScale);
        Assert.False(Playing("s_ketchp"));
        Assert.Equal(8f, script.ktcp.transform.position.x, 2);
        Assert.True(GameObject.Find("b_cheese").GetComponent<tk2dButton>().enabled);
        Assert.False(GameObject.Find("b_ketchp").GetComponent<tk2dButton>().enabled);

        // Topping 0 is chosen, then eight presses along y -2.3 at x -0.5, -0.4 ... 0.2, one frame
        // each; each press must add one child to the dough.
        script.i_select(0);
        for (int i = 0; i < 8; i++)
        {
            Input.Press(new Vector3(-0.5f + 0.1f * i, -2.3f, 0));
            EngineHost.Frame();
        }
        Assert.Equal(8, dough.transform.childCount);
        // "next" comes in once and pulses: up to 1.2 in 1 s, back to 1 in the next.
        Run(2f);
        // After 2 s "next" stands at x 4 with its scale back to 1.
        Assert.Equal(4f, GameObject.Find("next").transform.position.x, 1);
        Assert.Equal(1f, GameObject.Find("next").transform.localScale.x, 1);

        // backbutton sets scene 22 at once, without a frame, while nextbutton's scene 24 is
        // checked only after a frame.
        script.backbutton();
        Assert.Equal(22, LoadingScene.SceneNumber);
        script.nextbutton();
        EngineHost.Frame();
        AssertLoading(24);
        NoScriptErrors();
    }

    [Fact]
    public void D3_TrayBakesThenGoesIntoTheBox()
    {
        // The tray is made at (5, 5) with its drag script, and its collider is turned off.
        GameObject tray = Item("tray", 5, 5, typeof(Drag1_pizza_dellivery));
        tray.GetComponent<BoxCollider>().enabled = false;
        foreach (string n in new[] { "indicator", "indicator1", "text", "door", "next" }) Obj(n);
        GameObject oven = Item("oven", -2.4f, 0.5f), box = Item("box", 8, -1.88f);
        GameObject open = Obj("open", 0, 0, typeof(MeshRenderer)), close = Obj("close", 0, 0, typeof(MeshRenderer));
        Audio("s_bake", "time", "s_next");
        var script = Script<ovenscript>();
        script.cmp = script.endp = script.GetComponent<ParticleSystem>();
        script.scmp = script.GetComponent<AudioSource>();
        // Before any frame runs, the tray is expected at its start place (-2.8, -2.3, 0), which
        // every later return is measured against.
        Assert.Equal(new Vector3(-2.8f, -2.3f, 0), tray.transform.position);
        Run(0.1f);
        // The closed look of the box starts hidden.
        Assert.False(close.GetComponent<MeshRenderer>().enabled);

        // The box does not take the tray before baking.
        DragOnto(tray, box);
        Assert.Equal(new Vector3(-2.8f, -2.3f, 0), tray.transform.position);
        // On the oven the tray shrinks and the timer sound plays. 4.5 s later the sound has
        // stopped and the tray is back at its start at full scale.
        DragOnto(tray, oven);
        Assert.True(tray.transform.localScale.x < 1);
        Assert.True(Playing("time"));
        Run(4.5f);
        Assert.False(Playing("time"));
        Assert.Equal(new Vector3(-2.8f, -2.3f, 0), tray.transform.position);
        Assert.Equal(Vector3.one, tray.transform.localScale);
        // 3 s later the oven has moved out to x 8, the box has come in to x 1.67, and the baked
        // flag is set in GameManager.
        Run(3f);
        Assert.Equal(8f, oven.transform.position.x, 2);
        Assert.Equal(1.67f, box.transform.position.x, 2);
        Assert.True(GameManager.Instance.o_t1_pizza_dellivery);

        // Now the box takes the tray, which snaps to it. 3.5 s later the box shows closed and
        // "next" is at x 3.91.
        DragOnto(tray, box);
        Assert.Equal(box.transform.position, tray.transform.position);
        Run(3.5f);
        Assert.False(open.GetComponent<MeshRenderer>().enabled);
        Assert.True(close.GetComponent<MeshRenderer>().enabled);
        Assert.Equal(3.91f, GameObject.Find("next").transform.position.x, 2);
        // Meeting the box again boxes nothing twice.
        open.GetComponent<MeshRenderer>().enabled = true;
        // "open" is shown again by hand first, so the check can see whether the second trigger
        // hides it again.
        EngineHost.Trigger(tray, box);
        Run(1.5f);
        Assert.True(open.GetComponent<MeshRenderer>().enabled);

        // nextbutton sets scene 25 at once and leaves the tray at exactly x 8; the back button's
        // scene 23 needs a frame.
        script.nextbutton();
        Assert.Equal(25, LoadingScene.SceneNumber);
        Assert.Equal(8f, tray.transform.position.x);
        script.backbutton();
        EngineHost.Frame();
        AssertLoading(23);
        NoScriptErrors();
    }

    [Fact]
    public void D4_TruckDrivesToTheHouse()
    {
        foreach (string n in new[] { "house", "truck" }) Obj(n);
        Audio("s_bus", "s_load");
        var script = Script<truckscript_pizza_dellivery>();
        // After 1 s the bus sound plays. At 3.1 s it has stopped and the truck stands at x 1.82,
        // and 0.3 s later scene 27 is loading.
        Run(1f);
        Assert.True(Playing("s_bus"));
        Run(2.1f);
        Assert.False(Playing("s_bus"));
        Assert.Equal(1.82f, GameObject.Find("truck").transform.position.x, 2);
        Run(0.3f);
        AssertLoading(27);

        Audio("s_load");
        // Back leads to scene 25 after a frame.
        script.backbutton();
        EngineHost.Frame();
        AssertLoading(25);
        NoScriptErrors();
    }
}
