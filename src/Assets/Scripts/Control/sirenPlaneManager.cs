using UnityEngine;

public class sirenPlaneManager : MonoBehaviour
{

    public AudioClip sirenSfx;
    // Use this for initialization
    void Start()
    {
        playSfx(sirenSfx); //play soundfx
        // The sign removes itself after 7.5 seconds with no other cleanup.
        Destroy(this.gameObject, 7.5f);// after 7.5 seconds destroy siren sign




    }

    // Update is called once per frame
    void Update()
    {
        // Alpha swings between 0 and 0.4, one full cycle every 0.8 × 1.3 = 1.04 s.
        GetComponent<Renderer>().material.color = new Color(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, Mathf.PingPong(Time.time / 1.3f, .4f));// apply "breathing" effect by make it alpha changes in each frame

    }

    void playSfx(AudioClip _sfx)
    {
        // PlayOneShot leaves the clip assigned to the source unchanged.
        GetComponent<AudioSource>().PlayOneShot(_sfx);
    }
}
