/*
 * Creates one persistent music player. The static flag outlives scene loads, so only the first
 * Awake instantiates the prefab, names it musicPlayerStatic and keeps it alive across scenes.
 */
using UnityEngine;

public class musicPlayerAlwaysAlive : MonoBehaviour
{
    public GameObject musicPlayerObject;
    public static bool initFirstInstance = false;

    void Awake()
    {
        if (!initFirstInstance)
        {
            initFirstInstance = true;
            GameObject _musicPlayerObject = Instantiate(musicPlayerObject, transform.position, transform.rotation);
            _musicPlayerObject.name = "musicPlayerStatic";
            DontDestroyOnLoad(_musicPlayerObject);
        }
    }

}
