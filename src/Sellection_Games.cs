/*
 * Maps a game choice from 1 to 4 to a scene number, stores it in LoadingScene.SceneNumber and
 * loads LoadingScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Sellection_Games : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	/// <summary>
	/// The number is set before the load, so choice 2 passes 29 and choice 4 passes 28; any other
	/// value loads nothing.
	/// </summary>
	public void Sellection_game(int Sellect_game){
		if (Sellect_game == 1) {
			LoadingScene.SceneNumber = 1;
			SceneManager.LoadScene ("LoadingScene");
		} else if (Sellect_game == 2) {
			LoadingScene.SceneNumber = 29;
			SceneManager.LoadScene ("LoadingScene");
		} else if (Sellect_game ==3) {
			LoadingScene.SceneNumber = 8;
			SceneManager.LoadScene ("LoadingScene");
		} else if (Sellect_game ==4) {
			LoadingScene.SceneNumber = 28;
			SceneManager.LoadScene ("LoadingScene");
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
