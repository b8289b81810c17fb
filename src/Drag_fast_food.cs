using UnityEngine;

/// <summary>
/// Drag of the kitchen items. The player drags the item to where it is used; on arrival there
/// (OnTriggerEnter, or let go over it where Over names it) the scene script's matching handler
/// is called once and the item is left there, because the handler tilts it in place and later
/// tweens it away. Released anywhere else it goes back to where the drag began.
/// Drag1_fast_food and Drag2_fast_food change Arrive; Drag2_fast_food also Over.
/// </summary>
public class Drag_fast_food : MonoBehaviour
{
	private Vector3 screenPoint;
	private Vector3 offset;
	private bool arrived;

	private void OnMouseDown()
	{
		offset =
			gameObject.transform.position -
			Camera.main.ScreenToWorldPoint(
				new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		GameManager.Instance.is_old_position_fast_food = gameObject.transform.position;
	}

	private void OnMouseDrag()
	{
		var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		transform.position = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
	}

	private void OnMouseUp()
	{
		string over = Over();
		if (over != null)
		{
			Reach(over);
		}
		if (!arrived)
		{
			gameObject.transform.position = GameManager.Instance.is_old_position_fast_food;
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		Reach(other.gameObject.name);
	}

	private void Reach(string at)
	{
		if (!arrived && Arrive(at))
		{
			arrived = true;
			// The rolling pin stays draggable until doughwork removes this component.
			if (name != "rolling")
			{
				Destroy(this);
			}
		}
	}

	/// <summary>
	/// The name of the object the item is let go over, where that counts as arriving there
	/// without a trigger; null when only a trigger does.
	/// </summary>
	protected virtual string Over()
	{
		return null;
	}

	/// <summary>
	/// Calls the handler for this item arriving at the named object; false when it is not
	/// where the item is used.
	/// </summary>
	protected virtual bool Arrive(string at)
	{
		doughscript_fast_food dough = FindObjectOfType<doughscript_fast_food>();
		if (dough != null)
		{
			// The pin is rolled over the dough ball; doughwork stops the rolling sound.
			if (at != "mball")
			{
				return false;
			}
			GameObject.Find("s_pizza").GetComponent<AudioSource>().Play();
			dough.doughcall();
			return true;
		}
		if (at != "bowl")
		{
			return false;
		}
		pizamixingscript mix = FindObjectOfType<pizamixingscript>();
		if (mix != null)
		{
			if (gameObject == mix.jwtr) mix.jugcall();
			else if (gameObject == mix.flr) mix.flourcall();
			else if (gameObject == mix.slt) mix.saltcall();
			else if (gameObject == mix.ol) mix.oilcall();
			else if (name == "egg1") mix.eggcall();
			else if (name == "spoon") mix.spooncall();
			return true;
		}
		materialscript mat = FindObjectOfType<materialscript>();
		if (name == "pflavour") mat.flavourcall();
		else if (name == "ketchp") mat.callketchp();
		else if (name == "spoon1") mat.spoon1call();
		// The onions and butters stay in the bowl; the last of each brings in the next item.
		else if (name.StartsWith("o_") && ++GameManager.Instance.onin_fast_food == 4) mat.buttercall();
		else if (name.StartsWith("b_") && ++GameManager.Instance.btr_fast_food == 3) mat.ketchpcall();
		return true;
	}
}
