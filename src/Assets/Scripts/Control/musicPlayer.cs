/*
 * Raises a static sound flag on wake and re-enables its AudioSource every frame.
 */
using UnityEngine;

public class musicPlayer : MonoBehaviour
{
    public static bool globalSoundPlayFlag;

    void Awake()
    {
        globalSoundPlayFlag = true;
    }

    void Update()
    {
        GetComponent<AudioSource>().enabled = true;
    }

}
