/*
 * Runs a step-by-step cake decorating sequence in which each finished layer unlocks the next
 * button. Start hides every layer and leaves only the cream button active. The cream and chocolate
 * pours each use a button that slides a cone in and makes it draggable, while Update watches the
 * shared GameManager flags, fades the layer in and hands over to the next button. After that, each
 * button slides its picker grid in, and the grid callback shows the chosen sprite, slides the grid
 * out and enables the next button. The chain ends with the home button, which loads the next scene
 * through LoadingScene.
 */
using System.Collections;
using UnityEngine;

public class decoration : MonoBehaviour
{
	/// <summary>
	/// Particle effect played each time a layer is finished.
	/// </summary>
	public ParticleSystem line;

	/// <summary>
	/// Sound played together with line at each completed step.
	/// </summary>
	public AudioSource cmp;

	/// <summary>
	/// Puts the scene into its first step: both pour sprites get alpha 0 so Update can fade them
	/// in, the six topping renderers stay hidden until a grid pick shows them, and only cr_button
	/// is clickable, pulsing between scale 1 and 1.2.
	/// </summary>
	private void Start()
	{
		GameObject.Find("cream").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("choclate").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		GameObject.Find("rings").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("beats").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("fruit").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("candle").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("tie").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("bits").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("cr_button").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("cr_button"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
		// The later buttons start disabled and are enabled one at a time as each step ends, which
		// is what forces the order of steps.
		GameObject.Find("b_choclate").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("b_ring").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("csplash").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("chsplash").GetComponent<MeshRenderer>().enabled = false;
		// Both pour flags are cleared so that a value left on the shared GameManager instance
		// cannot start a pour at once.
		GameManager.Instance.crm_fast_food = false;
		GameManager.Instance.chclt_fast_food = false;
	}

	/// <summary>
	/// While a flag set elsewhere is true, the matching sprite's alpha grows by 0.005 each frame.
	/// Starting from 0, it passes 1 after about 200 frames, roughly 3.3 seconds at 60 fps, if the
	/// sprite keeps the alpha as set. The pour's length therefore depends on the frame rate.
	/// </summary>
	private void Update()
	{
		if (GameManager.Instance.crm_fast_food)
		{
			// ScaleTo is issued again on every frame the flag is set; the looping splash tween is
			// stopped when the pour ends.
			iTween.ScaleTo(GameObject.Find("csplash"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
			GameObject.Find("cream").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("cream").GetComponent<tk2dSprite>().color.a + 0.005f);
			// The test is strictly above 1, so it passes on the frame the alpha first goes past 1;
			// clearing the flag below makes this block run once per pour.
			if (GameObject.Find("cream").GetComponent<tk2dSprite>().color.a > 1f)
			{
				GameObject.Find("pouring").GetComponent<AudioSource>().Stop();
				GameObject.Find("csplash").GetComponent<MeshRenderer>().enabled = false;
				iTween.Stop(GameObject.Find("csplash"));
				// The cone leaves to x 8 after a 0.2 s delay, and the chocolate button becomes the
				// next step.
				iTween.MoveTo(GameObject.Find("cone"), iTween.Hash("x", 8f, "y", -0.96f, "time", 1f, "delay", 0.2f));
				line.Play();
				cmp.Play();
				GameObject.Find("b_choclate").GetComponent<tk2dButton>().enabled = true;
				iTween.ScaleTo(GameObject.Find("b_choclate"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
				GameManager.Instance.crm_fast_food = false;
			}
		}
		// Same steps as the cream pour, using choclate, chsplash and cone1, and ending by
		// unlocking the ring button.
		if (GameManager.Instance.chclt_fast_food)
		{
			iTween.ScaleTo(GameObject.Find("chsplash"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
			GameObject.Find("choclate").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("choclate").GetComponent<tk2dSprite>().color.a + 0.005f);
			if (GameObject.Find("choclate").GetComponent<tk2dSprite>().color.a > 1f)
			{
				GameObject.Find("pouring").GetComponent<AudioSource>().Stop();
				GameObject.Find("chsplash").GetComponent<MeshRenderer>().enabled = false;
				iTween.Stop(GameObject.Find("chsplash"));
				iTween.MoveTo(GameObject.Find("cone1"), iTween.Hash("x", 8f, "y", -0.96f, "time", 1f, "delay", 0.2f));
				line.Play();
				cmp.Play();
				GameObject.Find("b_ring").GetComponent<tk2dButton>().enabled = true;
				iTween.ScaleTo(GameObject.Find("b_ring"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
				GameManager.Instance.chclt_fast_food = false;
			}
		}
	}

	/// <summary>
	/// First click of the sequence: it slides cone to the pour spot and moves the indicator there.
	/// cr_button stops pulsing and is disabled so it cannot send a second cone.
	/// </summary>
	public void creambutn()
	{
		GameObject.Find("b_click").GetComponent<AudioSource>().Play();
		// When the move ends, iTween calls dragcone on this object by name, so renaming that
		// method breaks the chain.
		iTween.MoveTo(GameObject.Find("cone"), iTween.Hash("x", 2.36f, "y", -0.96f, "time", 1f, "oncomplete", "dragcone", "OnCompleteTarget", gameObject));
		iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 2.88f, "y", 0.31f, "time", 1f));
		iTween.ScaleTo(GameObject.Find("cr_button"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
		GameObject.Find("cr_button").GetComponent<tk2dButton>().enabled = false;
	}

	/// <summary>
	/// The drag component is attached to cone only after the slide-in and a further 0.2 s pause.
	/// </summary>
	private IEnumerator dragcone()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("cone").AddComponent<Drag1_fast_food>();
	}

	/// <summary>
	/// Chocolate counterpart of creambutn, moving cone1 and ending in dragcone1. It can only be
	/// clicked once the cream pour has enabled b_choclate.
	/// </summary>
	public void choclatebutn()
	{
		GameObject.Find("b_click").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("cone1"), iTween.Hash("x", 2.36f, "y", -0.96f, "time", 1f, "oncomplete", "dragcone1", "OnCompleteTarget", gameObject));
		iTween.MoveTo(GameObject.Find("indicator"), iTween.Hash("x", 2.88f, "y", 0.31f, "time", 1f));
		iTween.ScaleTo(GameObject.Find("b_choclate"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
		GameObject.Find("b_choclate").GetComponent<tk2dButton>().enabled = false;
	}

	private IEnumerator dragcone1()
	{
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("cone1").AddComponent<Drag1_fast_food>();
	}

	/// <summary>
	/// Slides the ring picker grid on screen; the player's choice arrives through ringsgrid.
	/// </summary>
	public void ringbutton()
	{
		GameObject.Find("b_click").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("ringgrid"), iTween.Hash("x", 3.94f, "y", -0.71f, "time", 1f));
		iTween.ScaleTo(GameObject.Find("b_ring"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
	}

	/// <summary>
	/// The picked index names the sprite, so i = 3 shows "dec3" on the rings layer. This call also
	/// closes the first stage: the ring grid and the cream, chocolate and ring buttons leave the
	/// screen, and the fruit, stone and candle buttons slide in. Only fruit pulses; stone and
	/// candle are disabled until their turn.
	/// </summary>
	public void ringsgrid(int i)
	{
		GameObject.Find("rings").GetComponent<tk2dSprite>().SetSprite("dec" + i);
		GameObject.Find("tin").GetComponent<AudioSource>().Play();
		GameObject.Find("rings").GetComponent<MeshRenderer>().enabled = true;
		line.Play();
		cmp.Play();
		iTween.MoveTo(GameObject.Find("ringgrid"), iTween.Hash("x", 8f, "y", -0.71f, "time", 1f, "delay", 0.2f));
		iTween.MoveTo(GameObject.Find("cr_button"), iTween.Hash("x", -8f, "y", -0.71f, "time", 1f, "delay", 0.2f));
		iTween.MoveTo(GameObject.Find("b_choclate"), iTween.Hash("x", -8f, "y", -0.71f, "time", 1f, "delay", 0.2f));
		iTween.MoveTo(GameObject.Find("b_ring"), iTween.Hash("x", -8f, "y", -0.71f, "time", 1f, "delay", 0.2f));
		iTween.MoveTo(GameObject.Find("b_fruit"), iTween.Hash("x", -4.25f, "y", 1.21f, "time", 1f, "delay", 0.2f));
		iTween.ScaleTo(GameObject.Find("b_fruit"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("b_stone"), iTween.Hash("x", -4.42f, "y", -0.2f, "time", 1f, "delay", 0.3f));
		iTween.MoveTo(GameObject.Find("cndle_button"), iTween.Hash("x", -4.34f, "y", -1.5f, "time", 1f, "delay", 0.3f));
		GameObject.Find("b_stone").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("cndle_button").GetComponent<tk2dButton>().enabled = false;
	}

	/// <summary>
	/// Opens the fruit grid, following the same pattern as ringbutton.
	/// </summary>
	public void fruitbutton()
	{
		GameObject.Find("b_click").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("fruitgrid"), iTween.Hash("x", 3.94f, "y", -0.71f, "time", 1f));
		iTween.ScaleTo(GameObject.Find("b_fruit"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
	}

	/// <summary>
	/// Shows sprite "f" + k on the fruit layer (k = 2 gives "f2"), closes the grid and passes the
	/// turn from b_fruit to b_stone.
	/// </summary>
	public void fruitsgrid(int k)
	{
		GameObject.Find("fruit").GetComponent<tk2dSprite>().SetSprite("f" + k);
		GameObject.Find("tin").GetComponent<AudioSource>().Play();
		GameObject.Find("fruit").GetComponent<MeshRenderer>().enabled = true;
		line.Play();
		cmp.Play();
		iTween.MoveTo(GameObject.Find("fruitgrid"), iTween.Hash("x", 8f, "y", -0.71f, "time", 1f, "delay", 0.2f));
		GameObject.Find("b_fruit").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("b_stone").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("b_stone"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Opens the stone grid; the pick comes back through stonesgrid.
	/// </summary>
	public void stonesbutton()
	{
		GameObject.Find("b_click").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("stonegrid"), iTween.Hash("x", 3.94f, "y", -0.71f, "time", 1f));
		iTween.ScaleTo(GameObject.Find("b_stone"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
	}

	/// <summary>
	/// Shows sprite "s" + n on the layer named beats, then disables b_stone and enables and pulses
	/// cndle_button.
	/// </summary>
	public void stonesgrid(int n)
	{
		GameObject.Find("beats").GetComponent<tk2dSprite>().SetSprite("s" + n);
		GameObject.Find("tin").GetComponent<AudioSource>().Play();
		GameObject.Find("beats").GetComponent<MeshRenderer>().enabled = true;
		line.Play();
		cmp.Play();
		iTween.MoveTo(GameObject.Find("stonegrid"), iTween.Hash("x", 8f, "y", -0.71f, "time", 1f, "delay", 0.2f));
		GameObject.Find("b_stone").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("cndle_button").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("cndle_button"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Opens the candle grid; the pick comes back through candlesgrid.
	/// </summary>
	public void candlebutton()
	{
		GameObject.Find("b_click").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("candlegrid"), iTween.Hash("x", 3.94f, "y", -0.71f, "time", 1f));
		iTween.ScaleTo(GameObject.Find("cndle_button"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
	}

	/// <summary>
	/// Shows sprite "c" + d, then swaps button sets: the fruit, stone and candle buttons move off
	/// to x -8, b_bits slides in pulsing, and b_tie arrives disabled until a bits pick enables it.
	/// </summary>
	public void candlesgrid(int d)
	{
		GameObject.Find("candle").GetComponent<tk2dSprite>().SetSprite("c" + d);
		GameObject.Find("tin").GetComponent<AudioSource>().Play();
		GameObject.Find("candle").GetComponent<MeshRenderer>().enabled = true;
		line.Play();
		cmp.Play();
		iTween.MoveTo(GameObject.Find("candlegrid"), iTween.Hash("x", 8f, "y", -0.71f, "time", 1f, "delay", 0.2f));
		GameObject.Find("cndle_button").GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(GameObject.Find("b_fruit"), iTween.Hash("x", -8f, "y", -0.71f, "time", 1f, "delay", 0.2f));
		iTween.MoveTo(GameObject.Find("b_stone"), iTween.Hash("x", -8f, "y", -0.71f, "time", 1f, "delay", 0.2f));
		iTween.MoveTo(GameObject.Find("cndle_button"), iTween.Hash("x", -8f, "y", -0.71f, "time", 1f, "delay", 0.2f));
		iTween.MoveTo(GameObject.Find("b_bits"), iTween.Hash("x", -4.25f, "y", 1.21f, "time", 1f, "delay", 0.2f));
		iTween.ScaleTo(GameObject.Find("b_bits"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("b_tie"), iTween.Hash("x", -4.42f, "y", -0.2f, "time", 1f, "delay", 0.3f));
		GameObject.Find("b_tie").GetComponent<tk2dButton>().enabled = false;
	}

	/// <summary>
	/// Opens the bits grid; the pick comes back through bitgrid.
	/// </summary>
	public void bitsbutton()
	{
		GameObject.Find("b_click").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("bitsgrid"), iTween.Hash("x", 3.94f, "y", -0.71f, "time", 1f));
		iTween.ScaleTo(GameObject.Find("b_bits"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
	}

	/// <summary>
	/// Shows sprite "b" + g on the bits layer and hands the turn from b_bits to b_tie.
	/// </summary>
	public void bitgrid(int g)
	{
		GameObject.Find("bits").GetComponent<tk2dSprite>().SetSprite("b" + g);
		GameObject.Find("tin").GetComponent<AudioSource>().Play();
		GameObject.Find("bits").GetComponent<MeshRenderer>().enabled = true;
		line.Play();
		cmp.Play();
		iTween.MoveTo(GameObject.Find("bitsgrid"), iTween.Hash("x", 8f, "y", -0.71f, "time", 1f, "delay", 0.2f));
		GameObject.Find("b_bits").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("b_tie").GetComponent<tk2dButton>().enabled = true;
		iTween.ScaleTo(GameObject.Find("b_tie"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Opens the tie grid, the last picker in the chain.
	/// </summary>
	public void tiebutton()
	{
		GameObject.Find("b_click").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("tiegrid"), iTween.Hash("x", 3.94f, "y", -0.71f, "time", 1f));
		iTween.ScaleTo(GameObject.Find("b_tie"), iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 1f));
	}

	/// <summary>
	/// Shows sprite "t" + e, closes the last grid and brings in the pulsing home button, so home
	/// appears only after every topping step.
	/// </summary>
	public void tieegrid(int e)
	{
		GameObject.Find("tie").GetComponent<tk2dSprite>().SetSprite("t" + e);
		GameObject.Find("tin").GetComponent<AudioSource>().Play();
		GameObject.Find("tie").GetComponent<MeshRenderer>().enabled = true;
		line.Play();
		cmp.Play();
		iTween.MoveTo(GameObject.Find("tiegrid"), iTween.Hash("x", 8f, "y", -0.71f, "time", 1f, "delay", 0.2f));
		GameObject.Find("b_tie").GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(GameObject.Find("home"), iTween.Hash("x", 3.94f, "y", -2.22f, "time", 1f, "delay", 0.2f));
		iTween.ScaleTo(GameObject.Find("home"), iTween.Hash("scale", new Vector3(1.2f, 1.2f, 1f), "time", 1f, "looptype", iTween.LoopType.pingPong));
	}

	/// <summary>
	/// Sets the shared LoadingScene.SceneNumber to 29 before loading the LoadingScene scene; the ad
	/// call follows the load request in the same click.
	/// </summary>
	public void homebutton()
	{
		GameObject.Find("c_next").GetComponent<AudioSource>().Play();
		LoadingScene.SceneNumber = 29;
		Application.LoadLevel("LoadingScene");
		ElneRexAds.Show_Unity_video_Ad();
	}
}
