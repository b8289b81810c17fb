using UnityEngine;

/// <summary>
/// Drag of the pouring items: the sauce spoon onto the pizza and the icing cones over the cake.
/// </summary>
public class Drag1_fast_food : Drag_fast_food
{
	protected override bool Arrive(string at)
	{
		pizzamaking_fast_food making = FindObjectOfType<pizzamaking_fast_food>();
		if (making != null)
		{
			if (at != "pizza")
			{
				return false;
			}
			// sp2 is set once the first spoonful has been poured.
			if (GameManager.Instance.sp2_fast_food) making.spooncall();
			else making.pizzacall();
			return true;
		}
		if (at != "cake")
		{
			return false;
		}
		// decoration's Update fades the icing in and stops the splash and sound when done.
		if (name == "cone")
		{
			GameManager.Instance.crm_fast_food = true;
			GameObject.Find("csplash").GetComponent<MeshRenderer>().enabled = true;
		}
		else
		{
			GameManager.Instance.chclt_fast_food = true;
			GameObject.Find("chsplash").GetComponent<MeshRenderer>().enabled = true;
		}
		GameObject.Find("pouring").GetComponent<AudioSource>().Play();
		return true;
	}
}
