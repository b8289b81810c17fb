/*
 * Runs a timed sequence in which a jug, then flour, salt, oil, egg1 and finally a spoon are each
 * slid to the same spot by the bowl, made draggable, used, and sent away before the next one
 * arrives. Each item's iTween move names a drag coroutine as its oncomplete callback on this
 * object; that coroutine adds Drag_fast_food and then enables the item's collider. The public
 * ...call methods start the matching ...work coroutine, which tilts or moves the item and plays
 * its effects. For the jug, flour, salt and oil it ends by setting a flag on GameManager.Instance,
 * and Update then fades a layer in until its alpha passes 1, clears the flag, sends the item off
 * and brings in the next. The egg step brings in the spoon directly, and the spoon step
 * cross-fades the separate layers into the mixing sprite before the next button slides in.
 */
using UnityEngine;
using System.Collections;

public class pizamixingscript : MonoBehaviour {
	
	/// <summary>
	/// Its collider stays off until dragflour enables it, and the flour block in Update turns it
	/// off again once the flour's layer is full.
	/// </summary>
	public GameObject flr;
	public GameObject slt;
	/// <summary>
	/// Start sets this sprite's alpha to 0, and Update raises it while f_splash_fast_food is set;
	/// its alpha passing 1 ends the flour step.
	/// </summary>
	public GameObject l_flr;
	public GameObject l_slt;
	public GameObject ol;
	public GameObject l_oil;
	public GameObject jwtr;
	public GameObject l_water;
	/// <summary>
	/// Played only when the mix cross-fade completes.
	/// </summary>
	public ParticleSystem p_system;
	/// <summary>
	/// Played each time the jug, flour, salt or oil finishes, and again near the end of eggwork.
	/// </summary>
	public ParticleSystem p_system1;

	/// <summary>
	/// Played together with p_system or p_system1 each time one of them plays.
	/// </summary>
	public AudioSource cmp;
	
	

	
	void Start () {
		// Clearing the load key keeps a 1 left from earlier from making Update leave the scene on
		// its first frame.
		PlayerPrefs.SetInt("load", 0);
		// Alpha 0 is where each fade starts: Update adds 0.005 per frame, so passing 1 takes about
		// 200 frames, roughly 3.4 s at 60 frames per second, and the time changes with the frame
		// rate.
		l_flr.GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		l_slt.GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		l_oil.GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		l_water.GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		GameObject.Find("mixing").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		
		// With every flag false, no fade or mix block in Update runs until the matching work
		// coroutine sets its flag.
		GameManager.Instance.f_splash_fast_food=false;
		GameManager.Instance.s_splash_fast_food=false;
		GameManager.Instance.o_splash_fast_food=false;
		GameManager.Instance.j_splash_fast_food=false;
		GameManager.Instance.mixture_fast_food=false;
		// The jug arrives after a 1.5 s delay and a 1 s move, and iTween then calls dragjug by
		// name. The indicator starts 0.1 s later and takes the same time.
		iTween.MoveTo(jwtr,iTween.Hash("x",-3.74f ,"y",-1.61f,"time",1f,"oncomplete","dragjug","OnCompleteTarget",this.gameObject,"delay",1.5f));
		iTween.MoveTo(GameObject.Find("indicator"),iTween.Hash("x",-3.27f  , "y" , -0.17f ,"time",1,"delay" , 1.6f));
			
		// Each of these colliders stays off until its item's drag coroutine enables it, so no
		// item's collider is active before its turn.
		slt.GetComponent<BoxCollider>().enabled=false;
		flr.GetComponent<BoxCollider>().enabled=false;
		ol.GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("osplash").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("jsplash").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("g_pale1").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("g_pale").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("y_egg").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("b_egg").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("brkegg").GetComponent<MeshRenderer>().enabled=false;	
		jwtr.GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("egg1").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("spoon").GetComponent<BoxCollider>().enabled=false;
	}
	
	// Update is called once per frame
	
	void Update () {
		// Whenever the load key reads 1, the scene goes to LoadingScene with SceneNumber 33. The
		// key is reset first so the check does not fire again.
		if(PlayerPrefs.GetInt("load")==1)
		{
			PlayerPrefs.SetInt("load", 0);
			LoadingScene.SceneNumber=33;
			Application.LoadLevel("LoadingScene");
		}
		// Jug step: while the flag is set, l_water gains 0.005 alpha each frame.
		if(GameManager.Instance.j_splash_fast_food)
		{
			l_water.GetComponent<tk2dSprite>().color=new Color(1,1,1,l_water.GetComponent<tk2dSprite>().color.a+0.005f);
			// Once alpha passes 1, the water sound and splash stop. The jug straightens after 1 s
			// and slides off to x = -8 from 1.2 s, while flour moves in at 1.5 s with dragflour as
			// its callback. Clearing the flag stops the fade and keeps this block from running
			// again.
			if(l_water.GetComponent<tk2dSprite>().color.a>1)
			{
				GameObject.Find("water").GetComponent<AudioSource>().Stop();
				GameObject.Find("jsplash").GetComponent<tk2dSpriteAnimator>().Stop();
				GameObject.Find("jsplash").GetComponent<MeshRenderer>().enabled=false;
				iTween.RotateTo(jwtr,iTween.Hash("z",0,"time",1f,"delay",1f));
				
				iTween.MoveTo(jwtr,iTween.Hash("x",-8f ,"y",1.91f,"time",1f,"delay",1.2f));
				p_system1.Play();
				cmp.Play();
				iTween.MoveTo(flr,iTween.Hash("x",-3.74f ,"y",-1.61f,"time",1f,"oncomplete","dragflour","OnCompleteTarget",this.gameObject,"delay",1.5f));
				iTween.MoveTo(GameObject.Find("indicator"),iTween.Hash("x",-3.27f  , "y" , -0.17f ,"time",1,"delay" , 1.6f));
				GameManager.Instance.j_splash_fast_food=false;
			}
		}
	    // Flour step follows the jug pattern; on completion it stops the particles instead of an
	    // animation and brings in salt.
	    if(GameManager.Instance.f_splash_fast_food)
		{
			l_flr.GetComponent<tk2dSprite>().color=new Color(1,1,1,l_flr.GetComponent<tk2dSprite>().color.a+0.005f);
			if(l_flr.GetComponent<tk2dSprite>().color.a>1)
			{
				Debug.Log("stop");
				GameObject.Find("s_flour").GetComponent<AudioSource>().Stop();
				GameObject.Find("fsplash").GetComponent<ParticleSystem>().Stop();
				// Setting transform.parent keeps fsplash's world position but from now on makes it
				// follow the bowl's transform.
				GameObject.Find("fsplash").transform.parent=GameObject.Find("bowl").transform;
				iTween.RotateTo(flr,iTween.Hash("z",0,"time",1f,"delay",1f));
				
				iTween.MoveTo(flr,iTween.Hash("x",-8f ,"y",1.91f,"time",1f,"delay",1.2f));
				p_system1.Play();
				cmp.Play();
				iTween.MoveTo(slt,iTween.Hash("x",-3.74f ,"y",-1.61f,"time",1f,"oncomplete","dragsalt","OnCompleteTarget",this.gameObject,"delay",1.5f));
				iTween.MoveTo(GameObject.Find("indicator"),iTween.Hash("x",-3.27f  , "y" , -0.17f ,"time",1,"delay" , 1.6f));
				GameManager.Instance.f_splash_fast_food=false;
				// Only the flour has its collider turned back off here; the other items' colliders
				// keep their state after their pour.
				flr.GetComponent<BoxCollider>().enabled=false;
			}
		}
		// Salt step follows the same pattern; it stops the same s_flour sound that saltwork
		// started, and brings in oil.
		if(GameManager.Instance.s_splash_fast_food)
		{
			l_slt.GetComponent<tk2dSprite>().color=new Color(1,1,1,l_slt.GetComponent<tk2dSprite>().color.a+0.005f);
			if(l_slt.GetComponent<tk2dSprite>().color.a>1)
			{
				GameObject.Find("s_flour").GetComponent<AudioSource>().Stop();
				GameObject.Find("ssplash").GetComponent<ParticleSystem>().Stop();
				GameObject.Find("ssplash").transform.parent=GameObject.Find("bowl").transform;
				
				iTween.RotateTo(slt,iTween.Hash("z",0,"time",1f,"delay",1f));
				
				iTween.MoveTo(slt,iTween.Hash("x",-8f ,"y",1.91f,"time",1f,"delay",1.2f));
				p_system1.Play();
				cmp.Play();
				iTween.MoveTo(ol,iTween.Hash("x",-3.74f ,"y",-1.61f,"time",1f,"oncomplete","dragoil","OnCompleteTarget",this.gameObject,"delay",1.5f));
				iTween.MoveTo(GameObject.Find("indicator"),iTween.Hash("x",-3.27f  , "y" , -0.17f ,"time",1,"delay" , 1.6f));
				GameManager.Instance.s_splash_fast_food=false;
			}
		}
		// Oil step follows the same pattern; it hides the animated splash and brings in egg1 with
		// drageggs as its callback.
		if(GameManager.Instance.o_splash_fast_food)
		{
			l_oil.GetComponent<tk2dSprite>().color=new Color(1,1,1,l_oil.GetComponent<tk2dSprite>().color.a+0.005f);
			if(l_oil.GetComponent<tk2dSprite>().color.a>1)
			{
				GameObject.Find("s_oil").GetComponent<AudioSource>().Stop();
				GameObject.Find("osplash").GetComponent<tk2dSpriteAnimator>().Stop();
				GameObject.Find("osplash").GetComponent<MeshRenderer>().enabled=false;
				iTween.RotateTo(ol,iTween.Hash("z",0,"time",1f,"delay",1f));
				
				iTween.MoveTo(ol,iTween.Hash("x",-8f ,"y",1.91f,"time",1f,"delay",1.2f));
				p_system1.Play();
				cmp.Play();
				iTween.MoveTo(GameObject.Find("egg1"),iTween.Hash("x",-3.74f ,"y",-1.61f,"time",1f,"oncomplete","drageggs","OnCompleteTarget",this.gameObject,"delay",1.5f));
				iTween.MoveTo(GameObject.Find("indicator"),iTween.Hash("x",-3.27f  , "y" , -0.17f ,"time",1,"delay" , 1.6f));
				GameManager.Instance.o_splash_fast_food=false;
			}
		}
		// Mix step: each frame the four layers and b_egg lose 0.005 alpha while mixing gains
		// 0.005, a cross-fade into the mixed sprite.
		if(GameManager.Instance.mixture_fast_food)
		{
			GameObject.Find("flayer").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("flayer").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find("slayer").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("slayer").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find("jlayer").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("jlayer").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find("olayer").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("olayer").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find("b_egg").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("b_egg").GetComponent<tk2dSprite>().color.a-0.005f);
			GameObject.Find("mixing").GetComponent<tk2dSprite>().color=new Color(1,1,1,GameObject.Find("mixing").GetComponent<tk2dSprite>().color.a+0.005f);
			
			// The nested checks pass only once all five fading sprites are at or below 0 and
			// mixing is above 1. Completion therefore waits for whichever sprite crosses its limit
			// last, at least about 200 frames since mixing starts at 0.
			if(GameObject.Find("flayer").GetComponent<tk2dSprite>().color.a<=0)
			{
				if(GameObject.Find("slayer").GetComponent<tk2dSprite>().color.a<=0)
				{
					if(GameObject.Find("jlayer").GetComponent<tk2dSprite>().color.a<=0)
					{	
						if(GameObject.Find("olayer").GetComponent<tk2dSprite>().color.a<=0)
						{	
							if(GameObject.Find("b_egg").GetComponent<tk2dSprite>().color.a<=0)
							{
								if(GameObject.Find("mixing").GetComponent<tk2dSprite>().color.a>1)
								{
									// Stopping all iTween work on the spoon ends its shake if it
									// is still running. Clearing the flag afterwards stops the
									// alphas from changing further.
									iTween.Stop(GameObject.Find("spoon"));
									p_system.Play();
									cmp.Play();
									iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.57f ,"y",-2.48f ,"time",1f));
									GameManager.Instance.mixture_fast_food=false;
								}
							}
						}
					}
				}
			}
		}
	
	}
    /// <summary>
    /// Invoked by name as the flour's move callback. The component is added 0.2 s after arrival and
    /// the collider enabled 0.1 s later, so the component exists before the collider is active.
    /// </summary>
    IEnumerator dragflour()
    {
        yield return new WaitForSeconds(0.2f);
        flr.AddComponent<Drag_fast_food>();
        yield return new WaitForSeconds(0.1f);
        flr.GetComponent<BoxCollider>().enabled = true;

    }
	/// <summary>
	/// Waits 0.5 s, then tilts the flour to -50 degrees over 1 s. The pour sound and particles
	/// start 0.3 s into the tilt, 0.8 s after the call, and setting the flag hands the rest of the
	/// step to Update.
	/// </summary>
	IEnumerator flourwork()
    {
		
		
		
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(flr,iTween.Hash("z",-50,"time",1f));
		
		
		
				
		
					
		
		yield return new WaitForSeconds(0.3f);

		GameObject.Find("s_flour").GetComponent<AudioSource>().Play();
		GameObject.Find("fsplash").GetComponent<ParticleSystem>().Play();
				
				
				
				
				
				GameManager.Instance.f_splash_fast_food=true;
	}
	/// <summary>
	/// Each call starts a separate coroutine by name, so two calls run two overlapping copies of
	/// flourwork.
	/// </summary>
	public void flourcall()
	{
		StartCoroutine("flourwork");
	}
    /// <summary>
    /// Same as dragflour, for the salt.
    /// </summary>
    IEnumerator dragsalt()
    {
        yield return new WaitForSeconds(0.2f);
        slt.AddComponent<Drag_fast_food>();
        yield return new WaitForSeconds(0.1f);
        slt.GetComponent<BoxCollider>().enabled = true;

    }
	/// <summary>
	/// Same timing as flourwork, using the salt and ssplash.
	/// </summary>
	IEnumerator saltwork()
    {
		
		
		
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(slt,iTween.Hash("z",-50,"time",1f));
		
		
		
				
		
					
		
		yield return new WaitForSeconds(0.3f);

		GameObject.Find("s_flour").GetComponent<AudioSource>().Play();
		GameObject.Find("ssplash").GetComponent<ParticleSystem>().Play();
				
				
				
				
				
				GameManager.Instance.s_splash_fast_food=true;
	}
	public void saltcall()
	{
		StartCoroutine("saltwork");
	}
    /// <summary>
    /// Same as dragflour, for the oil.
    /// </summary>
    IEnumerator dragoil()
    {
        yield return new WaitForSeconds(0.2f);
        ol.AddComponent<Drag_fast_food>();
        yield return new WaitForSeconds(0.1f);
        ol.GetComponent<BoxCollider>().enabled = true;

    } 

	/// <summary>
	/// Oil uses a sprite animation rather than particles. The splash renderer shows 0.7 s after the
	/// call, and its animation and the fade flag start 0.3 s after that.
	/// </summary>
	IEnumerator oilwork()
    {
		
		
		
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(ol,iTween.Hash("z",-50,"time",1f));
		
		
		
				
		
					
		yield return new WaitForSeconds(0.2f);

		GameObject.Find("s_oil").GetComponent<AudioSource>().Play();
		GameObject.Find("osplash").GetComponent<MeshRenderer>().enabled=true;
		
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("osplash").GetComponent<tk2dSpriteAnimator>().Play();
				
				
				GameManager.Instance.o_splash_fast_food=true;
				
	}
	public void oilcall()
	{
		StartCoroutine("oilwork");
	}
    /// <summary>
    /// Same as dragflour, for the jug; this is the first step after Start.
    /// </summary>
    IEnumerator dragjug()
    {
        yield return new WaitForSeconds(0.2f);
        jwtr.AddComponent<Drag_fast_food>();
        yield return new WaitForSeconds(0.1f);
        jwtr.GetComponent<BoxCollider>().enabled = true;

    }

	/// <summary>
	/// Same timing as oilwork, using the water sound and jsplash.
	/// </summary>
	IEnumerator jugwork()
    {
		
		
		
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(jwtr,iTween.Hash("z",-50,"time",1f));
		
		
		
				
		
					
		yield return new WaitForSeconds(0.2f);

		GameObject.Find("water").GetComponent<AudioSource>().Play();
		GameObject.Find("jsplash").GetComponent<MeshRenderer>().enabled=true;
		
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("jsplash").GetComponent<tk2dSpriteAnimator>().Play();
				
				
				GameManager.Instance.j_splash_fast_food=true;
				
	}
	public void jugcall()
	{
		StartCoroutine("jugwork");
	}
    /// <summary>
    /// Same as dragflour, for egg1, looked up by name each time.
    /// </summary>
    IEnumerator drageggs()
    {
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("egg1").AddComponent<Drag_fast_food>();
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("egg1").GetComponent<BoxCollider>().enabled = true;

    }

	/// <summary>
	/// Sets no flag. brkegg, then g_pale with g_pale1, then y_egg are shown in turn; y_egg is
	/// swapped for b_egg, and both g_pale objects slide off to x = -8.
	/// </summary>
	IEnumerator eggwork()
    {
		
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(GameObject.Find("egg1"),iTween.Hash("x",-1.66 ,"y",-1.09f,"time" , 1f));
		yield return new WaitForSeconds(0.1f);
		// egg1 is hidden 0.1 s into its 1 s move, so brkegg takes over partway through the motion.
		GameObject.Find("egg1").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("brkegg").GetComponent<MeshRenderer>().enabled=true;
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("s_egg").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("brkegg"),iTween.Hash("x",-0.97 ,"y",-0.28f,"time" , 1f));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("brkegg").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("g_pale").GetComponent<MeshRenderer>().enabled=true;
		GameObject.Find("g_pale1").GetComponent<MeshRenderer>().enabled=true;
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("y_egg").GetComponent<MeshRenderer>().enabled=true;
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("y_egg"),iTween.Hash("x",-0.98 ,"y",-1.4f,"time" , 1f));
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("y_egg").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("b_egg").GetComponent<MeshRenderer>().enabled=true;
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("g_pale"),iTween.Hash("x",-8f ,"y",-1.09f,"time" , 1f));
		iTween.MoveTo(GameObject.Find("g_pale1"),iTween.Hash("x",-8f ,"y",-1.09f,"time" , 1f));
		p_system1.Play();
		cmp.Play();
		yield return new WaitForSeconds(0.7f);
		// This runs 3.1 s after the call. The spoon has no delay, but the indicator waits 1.6 s,
		// so it starts after the spoon has finished its 1 s move.
		iTween.MoveTo(GameObject.Find("spoon"),iTween.Hash("x",-3.74f ,"y",-1.61f,"time" , 1f,"oncomplete","dragspoon","OnCompleteTarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("indicator"),iTween.Hash("x",-3.27f  , "y" , -0.17f ,"time",1,"delay" , 1.6f));
				
				
	}
	public void eggcall()
	{
		StartCoroutine("eggwork");
	}
    /// <summary>
    /// Same as dragflour, for the spoon.
    /// </summary>
    IEnumerator dragspoon()
    {
        yield return new WaitForSeconds(0.2f);
		GameObject.Find("spoon").AddComponent<Drag_fast_food>();
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("spoon").GetComponent<BoxCollider>().enabled = true;

    }
	/// <summary>
	/// Starts a 3 s shake 0.5 s after the call and sets the mix flag in the same frame, so Update's
	/// cross-fade runs during the shake.
	/// </summary>
	IEnumerator spoonwork()
    {
		yield return new WaitForSeconds(0.5f);
		iTween.ShakeRotation(GameObject.Find("spoon"),iTween.Hash("amount",new Vector3(3,3,3) , "time" , 3));
		GameManager.Instance.mixture_fast_food=true;
	}
	public void spooncall()
	{
		StartCoroutine("spoonwork");
	}	
	/// <summary>
	/// GetChild(1) is the second child and throws if this object has fewer than two. The method
	/// then plays the c_next sound and loads LoadingScene with SceneNumber 33, the same target that
	/// Update's load-key check uses.
	/// </summary>
	public void nextbutton()
	{
		
		
		gameObject.transform.GetChild(1).gameObject.SetActive(true);
		GameObject.Find("c_next").GetComponent<AudioSource>().Play();
		LoadingScene.SceneNumber=33;
	    Application.LoadLevel("LoadingScene");
	}
}
