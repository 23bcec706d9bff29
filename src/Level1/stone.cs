using UnityEngine;
using UnityEngine.SceneManagement;

using System.Security.Cryptography;

/// <summary>
/// Removes its own GameObject 0.8 seconds after spawning, so no other script needs to clean it up.
/// </summary>
public class stone : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Destroy (gameObject, 0.8f);
	}	
}
