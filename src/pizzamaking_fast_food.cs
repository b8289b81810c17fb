/*
 * Runs a two-pour step. The bowl slides in, the spoon becomes draggable, and each public call
 * tilts the spoon and grows mix_1 while shrinking a source sprite over 4 s. Start scales mix_1
 * down to zero. pizzacall grows it to (0.77, 1) while emptying s_mix1, then sends the spoon back
 * with dragspoon1, sets sp2_fast_food and shows smix2. spooncall grows mix_1 to full size while
 * emptying smix2, sends the bowl and indicator off, and brings in the next button.
 */
using UnityEngine;
using System.Collections;

public class pizzamaking_fast_food : MonoBehaviour {
	public ParticleSystem p_system;

	public AudioSource cmp;
	
	

	
	void Start () {
		// Clearing the load key keeps a 1 left from earlier from jumping to plevel_5 on the first
		// frame.
		PlayerPrefs.SetInt("load", 0);
		iTween.ScaleTo(GameObject.Find("mix_1"),iTween.Hash("scale",new Vector3(0,0,1f),"time",1f));
		GameObject.Find("smix2").GetComponent<MeshRenderer>().enabled=false;
		iTween.MoveTo(GameObject.Find("bowl"),iTween.Hash("x",-4.08f ,"y",-1.98f,"time",1f,"oncomplete"    ,"movespoon"  ,"OnCompleteTarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("indicator"),iTween.Hash("x",-3.27f  , "y" , -0.17f ,"time",1,"delay" , 0.1f));
		GameObject.Find("psplash").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("spoon").GetComponent<BoxCollider>().enabled=false;
		// sp1 starts true and sp2 false; only pizzawork sets sp2 to true, once the spoon is sent
		// back for the second pour.
		GameManager.Instance.sp1_fast_food=true;
		GameManager.Instance.sp2_fast_food=false;
		
	}
	
	// Update is called once per frame
	
	void Update () {
		// Both checks run every frame: Escape loads plevel_3, and a load key of 1 is reset and
		// loads plevel_5.
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("plevel_3");
		}
		if(PlayerPrefs.GetInt("load")==1)
		{
			PlayerPrefs.SetInt("load", 0);
			Application.LoadLevel("plevel_5");
		}
	
	}
    /// <summary>
    /// Drag1_fast_food is added here and again in dragspoon1; each removes itself when the spoon
    /// reaches the pizza.
    /// </summary>
    IEnumerator movespoon()
    {
        // Runs as the bowl's move callback, and also enables the spoon collider that Start turned
        // off.
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("spoon").AddComponent<Drag1_fast_food>();
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("spoon").GetComponent<BoxCollider>().enabled = true;

    }
	/// <summary>
	/// The splash and sound start 0.6 s after the call. 0.5 s later s_mix1 and mix_1 scale over the
	/// same 4 s, and the code waits those 4 s before stopping the pour and straightening the spoon.
	/// </summary>
	IEnumerator pizzawork()
    {
		
		
		yield return new WaitForSeconds(0.3f);
		iTween.RotateTo(GameObject.Find("spoon"),iTween.Hash("z",20,"time",1f));
		
		
				
		
					
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("pouring").GetComponent<AudioSource>().Play();
		GameObject.Find("psplash").GetComponent<MeshRenderer>().enabled=true;
				
				yield return new WaitForSeconds(0.5f);
				
				iTween.ScaleTo(GameObject.Find("s_mix1"),iTween.Hash("scale",new Vector3(0,0,1f),"time",4f));
		        iTween.ScaleTo(GameObject.Find("mix_1"),iTween.Hash("scale",new Vector3(0.77f,1f,1f),"time",4f));
				yield return new WaitForSeconds(4f);
				GameObject.Find("pouring").GetComponent<AudioSource>().Stop();
				GameObject.Find("psplash").GetComponent<MeshRenderer>().enabled=false;
				iTween.RotateTo(GameObject.Find("spoon"),iTween.Hash("z",0,"time",1f));
				yield return new WaitForSeconds(2f);
				// The spoon moves in local space, and dragspoon1 runs when it arrives. smix2
				// becomes visible 0.3 s after sp2 is set.
				iTween.MoveTo(GameObject.Find("spoon"),iTween.Hash("x",-0.13f ,"y",0.14f,"time",1f,"islocal",true,"oncomplete"    ,"dragspoon1"  ,"OnCompleteTarget",this.gameObject));
				iTween.MoveTo(GameObject.Find("indicator"),iTween.Hash("x",-3.27f  , "y" , -0.17f ,"time",1,"delay" , 0.1f));
				GameManager.Instance.sp2_fast_food=true;
				yield return new WaitForSeconds(0.3f);
	GameObject.Find("smix2").GetComponent<MeshRenderer>().enabled=true;
		   
	}
	public void pizzacall()
	{
		StartCoroutine("pizzawork");
	}
	/// <summary>
	/// Adds the drag component again but does not touch the collider, which keeps the state
	/// movespoon gave it.
	/// </summary>
	IEnumerator dragspoon1()
    {
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("spoon").AddComponent<Drag1_fast_food>();


    }
	/// <summary>
	/// Second pour with the same opening timing. mix_1 reaches (1, 1, 1) as smix2 shrinks to zero,
	/// and the spoon returns with no callback. The bowl and indicator leave 2.5 s after the
	/// straighten starts, and the next button moves 9.6 s after the call.
	/// </summary>
	IEnumerator spoonwork()
    {
		yield return new WaitForSeconds(0.3f);
		iTween.RotateTo(GameObject.Find("spoon"),iTween.Hash("z",20,"time",1f));
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("pouring").GetComponent<AudioSource>().Play();
		GameObject.Find("psplash").GetComponent<MeshRenderer>().enabled=true;
				
				yield return new WaitForSeconds(0.5f);
				iTween.ScaleTo(GameObject.Find("smix2"),iTween.Hash("scale",new Vector3(0,0,1f),"time",4f));
		        iTween.ScaleTo(GameObject.Find("mix_1"),iTween.Hash("scale",new Vector3(1,1f,1f),"time",4f));
				yield return new WaitForSeconds(4f);
				GameObject.Find("pouring").GetComponent<AudioSource>().Stop();
				GameObject.Find("psplash").GetComponent<MeshRenderer>().enabled=false;
				iTween.RotateTo(GameObject.Find("spoon"),iTween.Hash("z",0,"time",1f));
				yield return new WaitForSeconds(1f);
				iTween.MoveTo(GameObject.Find("spoon"),iTween.Hash("x",-0.13f ,"y",0.14f,"time",1f,"islocal",true));
				
				yield return new WaitForSeconds(1.5f);
				p_system.Play();
				cmp.Play();
				iTween.MoveTo(GameObject.Find("bowl"),iTween.Hash("x",-8f ,"y",0.14f,"time",1f,"islocal",true));
				iTween.MoveTo(GameObject.Find("indicator"),iTween.Hash("x",-8  , "y" , -0.17f ,"time",1,"delay" , 0.1f));
				
				yield return new WaitForSeconds(2f);
				
			iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",3.63f ,"y",-2.56f ,"time",1f));
	}
	public void spooncall()
	{
		StartCoroutine("spoonwork");
	}
	
    /// <summary>
    /// Works like the other next button but with SceneNumber 36. The ad call after LoadLevel still
    /// runs within this same call.
    /// </summary>
    public void nextbutton()
    {



		gameObject.transform.GetChild(1).gameObject.SetActive(true);
		GameObject.Find("c_next").GetComponent<AudioSource>().Play();
		LoadingScene.SceneNumber=36;
	    Application.LoadLevel("LoadingScene");
		ElneRexAds.Show_Interstatial();
    }
}
