/*
 * Picks the starting sound for a newly spawned troop from its troopMover side and type.
 */
using UnityEngine;

public class troopAudioManager : MonoBehaviour
{
    public AudioClip[] tauntArray;
    public AudioClip[] defaultPlaneSfx;
    public AudioClip[] defaultTankSfx;

    AudioClip currentSfx;

    void Awake()
    {
        // Chosen in Awake for every troop, although only captured-side troops can play it;
        // tauntArray must not be empty.
        currentSfx = tauntArray[Random.Range(0, tauntArray.Length)];
    }

    void Start()
    {

        if (gameObject.GetComponent<troopMover>().troopAlliance == troopMover.troopSide.captured) // play sfx according to base
        {
            // Random.value is between 0 and 1, so about 35% of captured-side troops play the taunt
            // once at full volume, and the rest loop their tank or plane clip.
            if (Random.value > 0.65f) // randomly choose to play taunt or default sfx
            {
                playTaunt(currentSfx, false, 1.0f);
            }
            else
                if (gameObject.GetComponent<troopMover>().troopAppliance == troopMover.troopType.ground)
            {
                playTaunt(defaultTankSfx[Random.Range(0, defaultTankSfx.Length)], true, 1.0f);
            }
            else if (gameObject.GetComponent<troopMover>().troopAppliance == troopMover.troopType.aerial)
            {
                playTaunt(defaultPlaneSfx[Random.Range(0, defaultPlaneSfx.Length)], true, 1.0f);
            }
        }
        else
        {
            // Troops on other sides never taunt and loop their default clip at half volume. A type
            // other than ground or aerial gets no sound on either side.
            if (gameObject.GetComponent<troopMover>().troopAppliance == troopMover.troopType.ground)
            {
                playTaunt(defaultTankSfx[Random.Range(0, defaultTankSfx.Length)], true, 0.5f);
            }
            else if (gameObject.GetComponent<troopMover>().troopAppliance == troopMover.troopType.aerial)
            {
                playTaunt(defaultPlaneSfx[Random.Range(0, defaultPlaneSfx.Length)], true, 0.5f);
            }


        }

    }

    void playTaunt(AudioClip _audio, bool _loop, float _volume)
    {
        GetComponent<AudioSource>().clip = _audio;
        GetComponent<AudioSource>().volume = _volume;
        if (_loop)
            GetComponent<AudioSource>().loop = true;
        else
            GetComponent<AudioSource>().loop = false;


        if (!GetComponent<AudioSource>().isPlaying)
            GetComponent<AudioSource>().Play();
    }


}
