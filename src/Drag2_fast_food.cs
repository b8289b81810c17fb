using UnityEngine;

/// <summary>
/// Drag of the cake batter items into the bowl, the bowl into the pan, and the pan or the pizza
/// into the oven. The baked cake ("bcake") is only dragged.
/// </summary>
public class Drag2_fast_food : Drag_fast_food
{
	/// <summary>
	/// cakemixture_fast_food keeps the colliders of "bowl" and "pbowl" off while they are filled,
	/// so an item let go over the bowl, or the bowl over the pan, arrives there.
	/// </summary>
	protected override string Over()
	{
		if (FindObjectOfType<cakemixture_fast_food>() == null)
		{
			return null;
		}
		string at = name == "bowl" ? "pbowl" : "bowl";
		GameObject target = GameObject.Find(at);
		Vector3 point = new Vector3(transform.position.x, transform.position.y, target.transform.position.z);
		return target.GetComponent<Renderer>().bounds.Contains(point) ? at : null;
	}

	protected override bool Arrive(string at)
	{
		pizzatoping_fast_food toping = FindObjectOfType<pizzatoping_fast_food>();
		if (toping != null)
		{
			if (at != "oven")
			{
				return false;
			}
			// In the oven the pizza is smaller and the door shut; pizzamove opens it and scales the
			// pizza back to 1.
			iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.6f, 0.6f, 1f), "time", 0.5f));
			iTween.MoveTo(GameObject.Find("door"), iTween.Hash("x", -3.36f, "y", -1f, "time", 1f));
			toping.pizzacall();
			return true;
		}
		cakemixture_fast_food cake = FindObjectOfType<cakemixture_fast_food>();
		if (name == "pbowl" && at == "oven")
		{
			// Baking: cakework stops the oven sound, opens the door and shows the indicator again.
			GameObject.Find("tin").GetComponent<AudioSource>().Play();
			iTween.MoveTo(GameObject.Find("door"), iTween.Hash("x", 2.73f, "y", -0.58f, "time", 1f));
			GameObject.Find("indicator").GetComponent<MeshRenderer>().enabled = false;
			cake.cakecall();
		}
		else if (name == "bowl" && at == "pbowl") cake.bowlcall();
		else if (at != "bowl") return false;
		else if (name == "spoon") cake.spooncall();
		else if (name == "flour") cake.flourcall();
		else if (name == "milk") cake.milkcall();
		else if (name == "oil") cake.oilcall();
		else if (name == "egg") cake.eggcall();
		else if (name == "machine") cake.rollcall();
		else return false;
		return true;
	}
}
