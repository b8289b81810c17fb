/*
 * Runs the cake and pizza kitchen scenes one by one, from the title and the pizza-or-cake choice
 * through dough, sauce, toppings, cake batter and decoration. Each test builds its scene from a
 * space-separated list of names with Scene; every object gets a renderer, sprite, animator and
 * button. It then adds the scene script with Host<T>, which also makes the ads object. Time passes
 * through Run and EngineHost.Frame, and items are dropped with DragOnto. Checks read sprite alpha,
 * visibility, positions, scales, sounds, ad show counts and the scene loaded.
 */
using System;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>Jobs C1-C9: the cake and pizza kitchen.</summary>
public class KitchenTests : World
{
	/// <summary>
	/// Every kitchen object gets all four parts, so a script can read any of them on any object.
	/// </summary>
	static readonly Type[] Parts = { typeof(MeshRenderer), typeof(tk2dSprite), typeof(tk2dSpriteAnimator), typeof(tk2dButton) };

	/// <summary>Scene objects by name, each with every part the kitchen scripts read.</summary>
	static void Scene(string names)
	{
		// Splits on single spaces only; two spaces in a row would give an empty name.
		foreach (string n in names.Split(' ')) Item(n, 0, 0, Parts);
	}

	static GameObject Go(string name) { return GameObject.Find(name); }

	/// <summary>
	/// Tests read a layer as filled once this is above 1, and as gone at 0 or below.
	/// </summary>
	static float Alpha(string name) { return Go(name).GetComponent<tk2dSprite>().color.a; }

	static bool Shown(string name) { return Go(name).GetComponent<MeshRenderer>().enabled; }

	/// <summary>The scene script on an object with two children (the second shown while loading), and the ads.</summary>
	static T Host<T>() where T : MonoBehaviour
	{
		// The ads object holds both ad scripts and is built before the host, so it exists when the
		// scene script is added.
		Obj("ads", 0, 0, typeof(ElneRexAds), typeof(AdsManager));
		GameObject host = Item("kitchen");
		for (int i = 0; i < 2; i++) Obj("child" + i).transform.parent = host.transform;
		// Child 1 starts inactive; C1 expects playbutton to activate it.
		host.transform.GetChild(1).gameObject.SetActive(false);
		return host.AddComponent<T>();
	}

	static void At(string name, float x, float y)
	{
		// Exact up to the Vector3 tolerance of 1e-5, and z must be 0.
		Assert.Equal(new Vector3(x, y, 0), Go(name).transform.position);
	}

	[Fact]
	public void C1_Title()
	{
		Scene("bg_sound title Play c_next");
		var page = Host<mainpagescript_fast_food>();
		// Background music must be playing after 0.1 s; the rate and more-games buttons are
		// checked through the last URL opened.
		Run(0.1f);
		Assert.True(Go("bg_sound").GetComponent<AudioSource>().isPlaying);
		page.rateus();
		Assert.Contains("fastfoodcakemaker", Application.lastOpenedURL);
		page.moregames();
		Assert.Equal("http://itunes.com/apps/exampledeveloper", Application.lastOpenedURL);
		// Play shows the second child and one interstitial at once, and scene 29 loads after a
		// frame.
		page.playbutton();
		Assert.True(page.transform.GetChild(1).gameObject.activeSelf);
		Assert.Equal(1, InterstitialAd.all[0].showCount);
		EngineHost.Frame();
		AssertLoading(29);
		NoScriptErrors();
	}

	[Fact]
	public void C2_PizzaOrCake()
	{
		// Each pair is a button press and the scene it should load: pizza 30, cake 31, home 7. The
		// scene and host are built anew for each pair.
		foreach (var (press, n) in new (Action<selectionscript_fast_food>, int)[] { (s => s.pbutton(), 30), (s => s.cbutton(), 31), (s => s.home_sellction(), 7) })
		{
			Scene("pizza cake c_next");
			var sel = Host<selectionscript_fast_food>();
			Run(0.1f);
			press(sel);
			EngineHost.Frame();
			AssertLoading(n);
		}
		NoScriptErrors();
	}

	static pizamixingscript Mixing()
	{
		// Builds the dough-mixing scene and hands the script its four items, the four layers they
		// fill, the host's particle system (given for both particle fields) and its audio source.
		Scene("flayer slayer olayer jlayer mixing indicator osplash jsplash g_pale1 g_pale y_egg b_egg brkegg egg1 spoon water s_flour s_oil s_egg fsplash ssplash bowl next c_next flour salt oil jug");
		var mix = Host<pizamixingscript>();
		(mix.flr, mix.slt, mix.ol, mix.jwtr) = (Go("flour"), Go("salt"), Go("oil"), Go("jug"));
		(mix.l_flr, mix.l_slt, mix.l_oil, mix.l_water) = (Go("flayer"), Go("slayer"), Go("olayer"), Go("jlayer"));
		(mix.p_system, mix.p_system1, mix.cmp) = (mix.GetComponent<ParticleSystem>(), mix.GetComponent<ParticleSystem>(), mix.GetComponent<AudioSource>());
		return mix;
	}

	[Fact]
	public void C3_DoughMixing()
	{
		var mix = Mixing();
		Run(3);
		// Each item dropped in the bowl fills its layer in 8 s. The layer's name is the item's
		// first letter plus "layer", so jug gives jlayer and flour gives flayer.
		foreach (string n in new[] { "jug", "flour", "salt", "oil" })
		{
			DragOnto(Go(n), Go("bowl"));
			Run(8);
			Assert.True(Alpha(n[0] + "layer") > 1);
		}
		// The egg shows the broken egg after 5 s. Stirring with the spoon for 6 s then brings the
		// mixing layer in and fades the flour layer and the egg out.
		DragOnto(Go("egg1"), Go("bowl"));
		Run(5);
		Assert.True(Shown("b_egg"));
		DragOnto(Go("spoon"), Go("bowl"));
		Run(6);
		Assert.True(Alpha("mixing") > 1 && Alpha("flayer") <= 0 && Alpha("b_egg") <= 0);
		// "next" arrives at (3.57, -2.48), and nextbutton then loads scene 33.
		At("next", 3.57f, -2.48f);
		mix.nextbutton();
		EngineHost.Frame();
		AssertLoading(33);
		NoScriptErrors();
	}

	[Fact]
	public void C4_DoughRolling()
	{
		Scene("mball rolling dough s_pizza next c_next");
		var dough = Host<doughscript_fast_food>();
		(dough.p_system, dough.cmp) = (dough.GetComponent<ParticleSystem>(), dough.GetComponent<AudioSource>());
		Run(3);
		// The pin rolls the ball. After 12 s in all, the dough is full size, the pin's drag is
		// gone and the pin has left to exactly x -8.
		DragOnto(Go("rolling"), Go("mball"));
		Run(4);
		// The pin stays draggable while the dough is rolled, until doughwork removes its drag.
		Assert.NotNull(Go("rolling").GetComponent<Drag_fast_food>());
		Run(8);
		Assert.Equal(Vector3.one, Go("dough").transform.localScale);
		Assert.Null(Go("rolling").GetComponent<Drag_fast_food>());
		Assert.Equal(-8f, Go("rolling").transform.position.x);
		At("next", 3.42f, -2.52f);
		// Next shows one interstitial, and scene 34 loads after a frame.
		dough.nextbutton();
		Assert.Equal(1, InterstitialAd.all[0].showCount);
		EngineHost.Frame();
		AssertLoading(34);
		NoScriptErrors();
	}

	[Fact]
	public void Drop_not_where_used_goes_back_unused()
	{
		// Uses the mixing scene but drops the jug on the water object instead of the bowl.
		Mixing();
		Run(3);
		Vector3 start = Go("jug").transform.position;
		DragOnto(Go("jug"), Go("water"));
		Run(2);
		// The jug returns to where it was, its layer stays at alpha 0, and it keeps its drag so it
		// can still be used.
		Assert.Equal(start, Go("jug").transform.position);
		Assert.Equal(0f, Alpha("jlayer"));
		Assert.NotNull(Go("jug").GetComponent<Drag_fast_food>());
		NoScriptErrors();
	}

	[Fact]
	public void C5_SauceMixing()
	{
		Scene("player klayer mixture pflavour indicator spoon1 ksplash s_flavour fsplash obowl bowl o_1 o_2 o_3 o_4 b_1 b_2 b_3 ketchp s_ketchp next c_next");
		var mat = Host<materialscript>();
		(mat.p_system, mat.p_system1, mat.cmp) = (mat.GetComponent<ParticleSystem>(), mat.GetComponent<ParticleSystem>(), mat.GetComponent<AudioSource>());
		// Flavour goes in first, for 8 s. Then the four o_ and three b_ items follow half a second
		// apart, counted in GameManager as onin 4 and btr 3.
		Run(2);
		DragOnto(Go("pflavour"), Go("bowl"));
		Run(8);
		foreach (string n in new[] { "o_1", "o_2", "o_3", "o_4", "b_1", "b_2", "b_3" })
		{
			DragOnto(Go(n), Go("bowl"));
			Run(0.5f);
		}
		Assert.Equal((4, 3), (GameManager.Instance.onin_fast_food, GameManager.Instance.btr_fast_food));
		// Ketchup, then the spoon: 14 s on, the mixture shows and the ketchup layer is gone;
		// "next" at (3.57, -2.48) leads to 35.
		DragOnto(Go("ketchp"), Go("bowl"));
		Run(8);
		DragOnto(Go("spoon1"), Go("bowl"));
		Run(6);
		Assert.True(Alpha("mixture") > 1 && Alpha("klayer") <= 0);
		At("next", 3.57f, -2.48f);
		mat.nextbutton();
		EngineHost.Frame();
		AssertLoading(35);
		NoScriptErrors();
	}

	[Fact]
	public void C6_SauceSpreading()
	{
		Scene("mix_1 smix2 s_mix1 bowl indicator psplash spoon pouring pizza next c_next");
		var making = Host<pizzamaking_fast_food>();
		(making.p_system, making.cmp) = (making.GetComponent<ParticleSystem>(), making.GetComponent<AudioSource>());
		Run(2);
		// The first spread, 9 s long, stretches mix_1 on x only, to 0.77; the second, 12 s more,
		// brings it to full scale.
		DragOnto(Go("spoon"), Go("pizza"));
		Run(9);
		Assert.Equal(new Vector3(0.77f, 1, 1), Go("mix_1").transform.localScale);
		DragOnto(Go("spoon"), Go("pizza"));
		Run(12);
		Assert.Equal(Vector3.one, Go("mix_1").transform.localScale);
		// Next, at (3.63, -2.56), shows one interstitial and leads to 36.
		At("next", 3.63f, -2.56f);
		making.nextbutton();
		Assert.Equal(1, InterstitialAd.all[0].showCount);
		EngineHost.Frame();
		AssertLoading(36);
		NoScriptErrors();
	}

	[Fact]
	public void C7_ToppingsAndBaking()
	{
		Scene("pizza p_click click door indicator oven grid next c_next olive");
		var top = Host<pizzatoping_fast_food>();
		(top.itemsdec, top.chrg, top.cmpl) = (new[] { Go("olive") }, top.GetComponent<ParticleSystem>(), top.GetComponent<AudioSource>());
		Run(0.1f);
		// Topping 0 is chosen, then twelve presses at the same point (1, -1), one frame each; all
		// twelve must stay on the pizza as children.
		top.tbutton(0);
		for (int i = 0; i < 12; i++)
		{
			Input.Press(new Vector3(1, -1, 0));
			EngineHost.Frame();
		}
		Run(2);
		// After 2 s the door has arrived; the pizza dropped on the oven is at full scale 6 s
		// later.
		At("door", -3.36f, 0.7f);
		DragOnto(Go("pizza"), Go("oven"));
		Run(6);
		Assert.Equal(12, Go("pizza").transform.childCount);
		Assert.Equal(Vector3.one, Go("pizza").transform.localScale);
		At("next", 3.77f, -2.5f);
		// This page's next shows a Unity Ads advertisement instead of an interstitial, then loads
		// 29.
		top.nextbutton();
		Assert.Equal(1, Advertisement.showCount);
		EngineHost.Frame();
		AssertLoading(29);
		NoScriptErrors();
	}

	[Fact]
	public void C8_CakeBatterAndBaking()
	{
		Scene("sbowl sparticle slayer flayer mlayer olayer mixture cake flour milk s_milk oilsplash oil brkegg g_pale g_pale1 y_egg b_egg machine bowl mixlayer pbowl bcake s_sugar fsplash spoon indicator s_flour splash milksound s_oil egg s_mixer roller bmixture lid s_lid s_egg tin door tray oven c_next");
		var cake = Host<cakemixture_fast_food>();
		(cake.p_system, cake.p_system1, cake.p_system2, cake.cmp) = (cake.GetComponent<ParticleSystem>(), cake.GetComponent<ParticleSystem>(), cake.GetComponent<ParticleSystem>(), cake.GetComponent<AudioSource>());
		Run(3);
		// The bowl and the pan keep their colliders off: the items arrive by being let go over them.
		Assert.False(Go("bowl").GetComponent<BoxCollider>().enabled || Go("pbowl").GetComponent<BoxCollider>().enabled);
		// Item i fills layers[i]: spoon slayer, flour flayer, milk mlayer, oil olayer. Egg and
		// machine fill no layer, so only the first four are checked.
		string[] layers = { "slayer", "flayer", "mlayer", "olayer" };
		string[] items = { "spoon", "flour", "milk", "oil", "egg", "machine" };
		for (int i = 0; i < items.Length; i++)
		{
			DragOnto(Go(items[i]), Go("bowl"));
			Run(8);
			if (i < layers.Length) Assert.True(Alpha(layers[i]) > 1);
		}
		// After the machine's turn, the mixture and the broken egg both show.
		Assert.True(Alpha("mixture") > 1 && Shown("b_egg"));
		// Poured into the pan, the batter fills the cake layer in 8 s. In the oven, the pan then
		// ends the tin sound and makes the baked cake draggable within 8 s.
		DragOnto(Go("bowl"), Go("pbowl"));
		Run(8);
		Assert.True(Alpha("cake") > 1);
		DragOnto(Go("pbowl"), Go("oven"));
		Run(8);
		Assert.False(Go("tin").GetComponent<AudioSource>().isPlaying);
		Assert.True(Go("bcake").GetComponent<BoxCollider>().enabled);
		// The baked cake is only dragged: released, it goes back to the tray.
		Vector3 tray = Go("bcake").transform.position;
		DragOnto(Go("bcake"), Go("bowl"));
		Assert.Equal(tray, Go("bcake").transform.position);
		// Next loads scene 32 after a frame.
		cake.nextbutton();
		EngineHost.Frame();
		AssertLoading(32);
		NoScriptErrors();
	}

	[Fact]
	public void C9_CakeDecoration()
	{
		Scene("cream choclate rings beats fruit candle tie bits cr_button b_choclate b_ring b_fruit b_stone cndle_button b_bits b_tie csplash chsplash pouring cone cone1 cake indicator b_click ringgrid fruitgrid stonegrid candlegrid bitsgrid tiegrid tin home c_next");
		var dec = Host<decoration>();
		(dec.line, dec.cmp) = (dec.GetComponent<ParticleSystem>(), dec.GetComponent<AudioSource>());
		Run(0.1f);
		// For cream, then chocolate: press the button, wait 1.5 s, and drop the cone on the cake.
		// The pouring sound starts and has stopped once the icing fills, 4 s later.
		foreach (var (press, cone, icing) in new (Action, string, string)[] { (dec.creambutn, "cone", "cream"), (dec.choclatebutn, "cone1", "choclate") })
		{
			press();
			Run(1.5f);
			DragOnto(Go(cone), Go("cake"));
			Assert.True(Go("pouring").GetComponent<AudioSource>().isPlaying);
			Run(4);
			Assert.True(Alpha(icing) > 1 && !Go("pouring").GetComponent<AudioSource>().isPlaying);
		}
		// Neither splash stays visible afterwards.
		Assert.False(Shown("csplash") || Shown("chsplash"));
		// Each decoration button is followed by a pick from its grid, indices 1 to 6; the tie's
		// pick of 6 is expected to show as sprite t6.
		dec.ringbutton(); dec.ringsgrid(1);
		dec.fruitbutton(); dec.fruitsgrid(2);
		dec.stonesbutton(); dec.stonesgrid(3);
		dec.candlebutton(); dec.candlesgrid(4);
		dec.bitsbutton(); dec.bitgrid(5);
		dec.tiebutton(); dec.tieegrid(6);
		Run(2);
		// All six decorations show 2 s later.
		Assert.True(new[] { "rings", "fruit", "beats", "candle", "bits", "tie" }.All(Shown));
		Assert.Equal("t6", Go("tie").GetComponent<tk2dSprite>().spriteName);
		// The home button appears at (3.94, -2.22); it shows a Unity Ads advertisement and leads
		// to 29.
		At("home", 3.94f, -2.22f);
		dec.homebutton();
		Assert.Equal(1, Advertisement.showCount);
		EngineHost.Frame();
		AssertLoading(29);
		NoScriptErrors();
	}
}
