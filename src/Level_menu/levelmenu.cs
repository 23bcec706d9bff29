/*
 * Pauses play on Escape by setting Time.timeScale to 0 and showing the pause menu. Its button
 * handlers resume play, return to the "menu" scene, reload the current scene or load the next one,
 * and the scene-changing ones first show an AppLovin interstitial if one is preloaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class levelmenu : MonoBehaviour {
	int leveltoload;
	string leveltoRELOAD;
	public GameObject pausemenu;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Checking timeScale first keeps the pause branch from running again on every frame while
		// Escape is held, since GetKey stays true each frame.
		if (Time.timeScale != 0f && Input.GetKey(KeyCode.Escape)) 
		{
			Time.timeScale = 0f;
			ReklamScript.InsterstitialGoster();
			pausemenu.SetActive (true);
		}
	}
	
	public void home () 
	{		
		if(AppLovin.HasPreloadedInterstitial())
		{
			AppLovin.ShowInterstitial();
		}

		SceneManager.LoadScene ("menu");
	}
	
	public void replay ()
	{
		if(AppLovin.HasPreloadedInterstitial())
		{
			AppLovin.ShowInterstitial();
		}

		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
	}
	
	public void nextlevel ()
	{
		if(AppLovin.HasPreloadedInterstitial())
		{
			AppLovin.ShowInterstitial();
		}

		// Uses the build index, so the next level is whatever scene follows in build settings; for
		// example, index 3 loads index 4.
		SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex +1);
	}

	public void gameContinue () 
	{
		Time.timeScale = 1f;
		pausemenu.SetActive (false);
	}
}
