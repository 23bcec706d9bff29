using UnityEngine;

public class Timestop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Time is forced back to zero every frame, so nothing else can resume it while this
		// component is enabled.
		Time.timeScale = 0f;
	}
}
