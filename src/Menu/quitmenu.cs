/*
 * Turns a finished touch or a mouse release into a raycast from the main camera and acts on the
 * name of the hit object. Depending on that name it quits the app, loads the "menu" scene after a
 * sound and a half-second wait, or plays a sound and opens a store page. Awake resets the global
 * time scale and the audio volume first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

using System.Security.Cryptography;

public class quitmenu : MonoBehaviour {
	public AudioClip menuTapSfx;
	
	// buttons
	GameObject objectTapped;
	RaycastHit hitInfo;
	Ray ray;
    #region SECURED_CASH
    
    private static Dictionary<string, int> ck;

    #endregion

    void Awake(){
		// Time.timeScale is global and survives scene loads, so a 0 left by the pause menu would
		// otherwise stop loadLevel's WaitForSeconds from ever finishing.
		Time.timeScale = 1;
		AudioListener.volume = 1;
		objectTapped = null;		
		PlayerPrefs.SetInt("soundEnabled", 1);
		
	}

	void Start() {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	void Update () {
		inputManager ();
	}
	
	void inputManager () {
		// Touch is checked before the mouse. With neither input the method returns before
		// raycasting, so the old ray is never reused.
		if(Input.touches.Length > 0 
		   && Input.touches[0].phase == TouchPhase.Ended) {
			ray = Camera.main.ScreenPointToRay (Input.touches [0].position);
		}
		else if(Input.GetMouseButtonUp(0)) {
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		}
		else {
			return;
		}
		
		if(Physics.Raycast(ray, out hitInfo)) {
			objectTapped = hitInfo.transform.gameObject;
			
			switch (objectTapped.name) {
			case "MenuButton_01":
				Application.Quit();
				break;
			case "MenuButton_02":
				StartCoroutine (loadLevel ("menu"));
				break;
			case "MenuButton_03":
				playSfx (menuTapSfx);
				new WaitForSeconds(0.5f);
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.games.conquest");
				break;
			case "MenuButton_04":
				playSfx (menuTapSfx);
				new WaitForSeconds(0.5f);
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.games.hunter");
				break;
			case "MenuButton_05":
				playSfx (menuTapSfx);
				new WaitForSeconds(0.5f);
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.games.battle");
				break;
			case "MenuButton_06":
				playSfx (menuTapSfx);
				new WaitForSeconds(0.5f);
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.games.rider");
				break;			
			case "MenuButton_07":
				playSfx (menuTapSfx);
				new WaitForSeconds(0.5f);
				Application.OpenURL ("http://games.example/redirect.html");
				break;					
			}
		}
	}
	
	/// <summary>
	/// Flattens the tapped object's Y scale to 0.001 and sets nowLoading.canFade before waiting 0.5
	/// scaled seconds and loading the scene.
	/// </summary>
	IEnumerator loadLevel (string _level) {
		playSfx (menuTapSfx);

		objectTapped.transform.localScale = new Vector3 (6.8f, 0.001f, 2.2f);
		nowLoading.canFade = true;
		yield return new WaitForSeconds(0.5f);
		SceneManager.LoadScene (_level);
	}
	
	/// <summary>
	/// Needs an AudioSource on this GameObject, and it starts playback only when that source isn't
	/// already playing.
	/// </summary>
	void playSfx (AudioClip _sfx) {
		GetComponent<AudioSource> ().clip = _sfx;
		if (!GetComponent<AudioSource> ().isPlaying) {
			GetComponent<AudioSource> ().Play ();
		}
	}
}
