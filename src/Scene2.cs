/*
 * Runs a click-driven dish-building screen. Update passes each left-button press to onTouchBegan,
 * which converts the pointer to world space and hit-tests it against the sprite bounds of buttons
 * and options. A category button responds only while its Animator is enabled, and finishing one
 * step enables the next button's Animator, so the steps unlock in order: salt, seafood, fruit,
 * vegetable, cheese, then Next. The chosen seafood object is stored in the static retainItems, and
 * later fruit, vegetable and cheese choices are parented under it so the whole set can be carried
 * through the loading scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Scene2 : MonoBehaviour
{
	/// <summary>
	/// Set on press and cleared on release, so onTouchMoved runs on every frame in between,
	/// including the press frame.
	/// </summary>
	private bool isMouseDown;

	public GameObject btnSalt;

	public GameObject btnSeaFood;

	public GameObject btnFruit;

	public GameObject btnVegetable;

	public GameObject btnCheese;

	public GameObject seaFoodGrid;

	public GameObject FruitGrid;

	public GameObject vegetableGrid;

	public GameObject cheeseGrid;

	public GameObject btnNext;

	public List<GameObject> listOfSeaFood = new List<GameObject>();

	/// <summary>
	/// Each options list pairs by index with its items list: touching option i shows item i of the
	/// matching items list.
	/// </summary>
	public List<GameObject> listOfSeaFoodOpetions = new List<GameObject>();

	public List<GameObject> listOfFruits = new List<GameObject>();

	public List<GameObject> listOfFruitOpetions = new List<GameObject>();

	public List<GameObject> listOfVegetables = new List<GameObject>();

	public List<GameObject> listOfVegetableOpetions = new List<GameObject>();

	public List<GameObject> listOfCheese = new List<GameObject>();

	public List<GameObject> listOfCheeseOpetions = new List<GameObject>();

	/// <summary>
	/// Once set, these flags stay true. They let a category's option loop run only after its button
	/// was pressed, and each grid's activeSelf check further limits touches to the grid currently
	/// shown.
	/// </summary>
	public bool isSaltBtnSelected;

	public bool isSeaFoodBtnSelected;

	public bool isFruitBtnSelected;

	public bool isVegetableBtnSelected;

	public bool isCheeseBtnSelected;

	/// <summary>
	/// Static, so it outlives this component. It holds the chosen seafood object, which becomes the
	/// parent of later choices and is marked DontDestroyOnLoad before the scene changes.
	/// </summary>
	public static GameObject retainItems;

	private void Start()
	{
		// Forces a 3:2 width-to-height ratio on the main camera, whatever the screen's shape.
		Camera.main.aspect = 1.5f;

		ElneRexAds.ShowBanner(ElneRexAds.BannerPosition.TopRight);
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			isMouseDown = true;
			onTouchBegan();
		}
		if (isMouseDown)
		{
			onTouchMoved();
		}
		if (Input.GetMouseButtonUp(0))
		{
			isMouseDown = false;
			onTouchEnded();
		}
	}

	/// <summary>
	/// The blocks below run in sequence within one call, so state changed by an earlier block in
	/// the same click is visible to later blocks. The method returns true on every path.
	/// </summary>
	private bool onTouchBegan()
	{
		// The z value is zeroed because Bounds.Contains also compares z, so the test matches
		// sprites lying in the z = 0 plane.
		Vector3 mouseWorld = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		mouseWorld.z = 0f;

		if (btnSalt.GetComponent<SpriteRenderer>().bounds.Contains(mouseWorld) && btnSalt.GetComponent<Animator>().enabled)
		{
			isSaltBtnSelected = true;
			GameObject.Find("saltTick").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
			// Disabling the Animator at once blocks a second press while the chained tweens below
			// play.
			btnSalt.GetComponent<Animator>().enabled = false;
			// The chain runs the salt bottle, then the pepper bottle. Each slides in, tilts to 130
			// degrees, shows its effect for 0.1 s, shrinks it after a 2 s delay, turns upright and
			// slides out to x -5.8. That is about 1 + 1 + 0.1 + 2.1 + 1 + 1 = 6.2 s per bottle, so
			// roughly 12.4 s pass before the seafood button is enabled.
			GameObject.Find("Salt-botel").transform.DOMoveX(1.65f, 1f).OnComplete(() =>
			{
				GameObject.Find("Salt-botel").transform.DORotate(new Vector3(0f, 0f, 130f), 1f, RotateMode.Fast).OnComplete(() =>
				{
					GameObject.Find("salt and pepper").GetComponent<AudioSource>().Play();
					GameObject.Find("salt-animation").transform.DOScaleY(1f, 0.1f).OnComplete(() =>
					{
						GameObject.Find("salt-animation").transform.DOScaleY(0f, 0.1f).SetDelay(2f).OnComplete(() =>
						{
							GameObject.Find("Salt-botel").transform.DORotate(new Vector3(0f, 0f, 0f), 1f, RotateMode.Fast).OnComplete(() =>
							{
								GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
								GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();

								GameObject.Find("Salt-botel").transform.DOMoveX(-5.8f, 1f).OnComplete(() =>
								{
									GameObject.Find("black-paper-botle").transform.DOMoveX(1.04f, 1f).OnComplete(() =>
									{
										GameObject.Find("black-paper-botle").transform.DORotate(new Vector3(0f, 0f, 130f), 1f, RotateMode.Fast).OnComplete(() =>
										{
											GameObject.Find("salt and pepper").GetComponent<AudioSource>().Play();
											GameObject.Find("black-paper-animation").transform.DOScaleY(1f, 0.1f).OnComplete(() =>
											{
												GameObject.Find("black-paper-animation").transform.DOScaleY(0f, 0.1f).SetDelay(2f).OnComplete(() =>
												{
													GameObject.Find("black-paper-botle").transform.DORotate(new Vector3(0f, 0f, 0f), 1f, RotateMode.Fast).OnComplete(() =>
													{
														GameObject.Find("black-paper-botle").transform.DOMoveX(-5.8f, 1f).OnComplete(() =>
														{
															GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
															GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
															btnSeaFood.GetComponent<Animator>().enabled = true;
														});
													});
												});
											});
										});
									});
								});
							});
						});
					});
				});
			});
		}
		if (btnSeaFood.GetComponent<SpriteRenderer>().bounds.Contains(mouseWorld) && btnSeaFood.GetComponent<Animator>().enabled)
		{
			isSeaFoodBtnSelected = true;
			GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
			btnSeaFood.GetComponent<Animator>().enabled = false;
			seaFoodGrid.SetActive(true);
		}

		if (isSeaFoodBtnSelected)
		{
			for (int i = 0; i < listOfSeaFoodOpetions.Count; i++)
			{
				GameObject selectedSeaFood = listOfSeaFoodOpetions[i];
				if (selectedSeaFood.GetComponent<SpriteRenderer>().bounds.Contains(mouseWorld) && seaFoodGrid.activeSelf)
				{
					GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
					// For each j, item j is hidden and item i is shown again. For example,
					// touching option 1 with three items leaves only listOfSeaFood[1] active and
					// stores it in retainItems. The click sound plays once per option hit, while
					// the sparkle effects are triggered on each pass of j.
					for (int j = 0; j < listOfSeaFood.Count; j++)
					{
						listOfSeaFood[j].SetActive(false);
						listOfSeaFood[i].SetActive(true);
						retainItems = listOfSeaFood[i];
						btnFruit.GetComponent<Animator>().enabled = true;
						GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
						GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
					}
				}
			}
		}

		// Pressing Fruit closes the seafood step: it shows the seafood tick and swaps grids, which
		// also stops seafood option touches through the activeSelf check.
		if (btnFruit.GetComponent<SpriteRenderer>().bounds.Contains(mouseWorld) && btnFruit.GetComponent<Animator>().enabled)
		{
			isFruitBtnSelected = true;
			GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
			btnFruit.GetComponent<Animator>().enabled = false;
			GameObject.Find("seafoodTick").GetComponent<SpriteRenderer>().enabled = true;
			seaFoodGrid.SetActive(false);
			FruitGrid.SetActive(true);
		}

		if (isFruitBtnSelected)
		{
			for (int i = 0; i < listOfFruitOpetions.Count; i++)
			{
				GameObject selectedFruit = listOfFruitOpetions[i];
				if (selectedFruit.GetComponent<SpriteRenderer>().bounds.Contains(mouseWorld) && FruitGrid.activeSelf)
				{
					GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
					for (int j = 0; j < listOfFruits.Count; j++)
					{
						// Parents the chosen fruit under retainItems so it travels with the kept
						// seafood object. retainItems is set by the seafood option step, which is
						// also what enables this step's button.
						listOfFruits[i].transform.parent = retainItems.transform;
						listOfFruits[j].SetActive(false);
						listOfFruits[i].SetActive(true);
						btnVegetable.GetComponent<Animator>().enabled = true;
						GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
						GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
					}
				}
			}
		}

		// Pressing Vegetable shows the fruit tick, hides the fruit grid and opens the vegetable
		// grid, which ends fruit option touches.
		if (btnVegetable.GetComponent<SpriteRenderer>().bounds.Contains(mouseWorld) && btnVegetable.GetComponent<Animator>().enabled)
		{
			isVegetableBtnSelected = true;
			GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
			btnVegetable.GetComponent<Animator>().enabled = false;
			GameObject.Find("fruitTick").GetComponent<SpriteRenderer>().enabled = true;
			FruitGrid.SetActive(false);
			vegetableGrid.SetActive(true);
		}

		if (isVegetableBtnSelected)
		{
			for (int i = 0; i < listOfVegetableOpetions.Count; i++)
			{
				GameObject selectedVegetable = listOfVegetableOpetions[i];
				Debug.Log("before condition");
				if (selectedVegetable.GetComponent<SpriteRenderer>().bounds.Contains(mouseWorld) && vegetableGrid.activeSelf)
				{
					Debug.Log("entered in condition");
					GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
					for (int j = 0; j < listOfVegetables.Count; j++)
					{
						listOfVegetables[i].transform.parent = retainItems.transform;
						listOfVegetables[j].SetActive(false);
						listOfVegetables[i].SetActive(true);
						btnCheese.GetComponent<Animator>().enabled = true;
						GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
						GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
					}
				}
			}
		}
		// Pressing Cheese shows the vegetable tick and swaps the vegetable grid for the cheese
		// grid.
		if (btnCheese.GetComponent<SpriteRenderer>().bounds.Contains(mouseWorld) && btnCheese.GetComponent<Animator>().enabled)
		{
			isCheeseBtnSelected = true;
			GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
			btnCheese.GetComponent<Animator>().enabled = false;
			GameObject.Find("vegeTick").GetComponent<SpriteRenderer>().enabled = true;
			vegetableGrid.SetActive(false);
			cheeseGrid.SetActive(true);
		}

		if (isCheeseBtnSelected)
		{
			for (int i = 0; i < listOfCheeseOpetions.Count; i++)
			{
				GameObject selectedChees = listOfCheeseOpetions[i];
				if (selectedChees.GetComponent<SpriteRenderer>().bounds.Contains(mouseWorld) && cheeseGrid.activeSelf)
				{
					GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
					for (int j = 0; j < listOfCheese.Count; j++)
					{
						// Shows the chosen cheese under retainItems, then reveals Next by enabling
						// its SpriteRenderer, which is the condition the Next hit test checks.
						listOfCheese[i].transform.parent = retainItems.transform;
						listOfCheese[i].SetActive(true);
						btnNext.GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("cheeseTick").GetComponent<SpriteRenderer>().enabled = true;
						GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
						GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
					}
				}
			}
		}

		// Keeps retainItems, with its parented choices, alive across the scene load. The change is
		// delayed 1.5 s through Invoke so the particle effect can play first.
		if (btnNext.GetComponent<SpriteRenderer>().bounds.Contains(mouseWorld) && btnNext.GetComponent<SpriteRenderer>().enabled)
		{
			GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
			GameObject.Find("power_05").GetComponent<ParticleSystem>().Play();
			GameObject.Find("sparkleSound").GetComponent<AudioSource>().Play();
			DontDestroyOnLoad(retainItems);
			Invoke("goToNextScene", 1.5f);
		}
		return true;
	}

	/// <summary>
	/// Stops the effect and stores 3 in LoadingScene.SceneNumber before loading the loading scene.
	/// Single mode replaces this scene, and only objects marked DontDestroyOnLoad, such as
	/// retainItems, remain.
	/// </summary>
	private void goToNextScene()
	{
		GameObject.Find("power_05").GetComponent<ParticleSystem>().Stop();
		LoadingScene.SceneNumber = 3;
		SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
	}

	private void onTouchMoved()
	{
		Vector3 mouseWorld = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		mouseWorld.z = 0f;
	}

	private void onTouchEnded()
	{
		Vector3 mouseWorld = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		mouseWorld.z = 0f;
	}
}
