/*
 * Runs the main menu. Releases are raycast as on the level-select screen, and the hit object's
 * name picks an action. MenuButton_01 goes to the levelselect scene with the fade transition.
 * Buttons 02 to 04 play the tap sound and open fixed external URLs, and 05 erases every stored
 * preference. Escape shows an interstitial only when one is preloaded, with no fallback, then
 * loads the scene named quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class menuManager : MonoBehaviour
{

    public AudioClip menuTapSfx;
    GameObject objectTapped;
    RaycastHit hitInfo;
    Ray ray;

    void Awake()
    {
        Time.timeScale = 1.0f;
        AudioListener.volume = 1.0f;
        objectTapped = null;
        // After MenuButton_05 clears everything, this key stays unset until this Awake or the
        // level-select one runs again.
        PlayerPrefs.SetInt("soundEnabled", 1);
    }


    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep; // prevents the screen from going off while playing

    }
    void Update()
    {
        inputManager();
        //IF PRESSED ESC TO END APPLICATION
        if (Input.GetKey(KeyCode.Escape))
        {
            if (AppLovin.HasPreloadedInterstitial())
                AppLovin.ShowInterstitial();
            StartCoroutine(quitLevel("quit"));
        }
    }

    void inputManager()
    {
        //GET INPUT
        if (Input.touches.Length > 0 && Input.touches[0].phase == TouchPhase.Ended)
        {
            ray = Camera.main.ScreenPointToRay(Input.touches[0].position);
        }
        else if (Input.GetMouseButtonUp(0))
        {
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        }
        else
        {
            return;
        }
        //****************************************************************RAY CASTING
        if (Physics.Raycast(ray, out hitInfo))
        {
            objectTapped = hitInfo.transform.gameObject;

            switch (objectTapped.name)
            {
                case "MenuButton_01":
                    // Only this button goes through loadLevel, so it is the only one that is
                    // flattened and fades before a scene change.
                    StartCoroutine(loadLevel("levelselect"));
                    break;
                case "MenuButton_02":
                    playSfx(menuTapSfx);
                    new WaitForSeconds(0.5f);
                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.garlalia.roman.conquest.italy.medieval.battle");
                    break;
                case "MenuButton_03":
                    playSfx(menuTapSfx);
                    new WaitForSeconds(0.5f);
                    Application.OpenURL("https://play.google.com/store/apps/developer?id=Garlalia+Apps+%26+Games");
                    break;
                case "MenuButton_04":
                    playSfx(menuTapSfx);
                    new WaitForSeconds(0.5f);
                    Application.OpenURL("http://ladikapps.weebly.com/privacy.html");
                    break;
                case "MenuButton_05":
                    playSfx(menuTapSfx);
                    new WaitForSeconds(0.5f);
                    // Removes every PlayerPrefs key, including the rankIndex and currentRank
                    // values that rankManager writes.
                    PlayerPrefs.DeleteAll();
                    break;
                default:
                    break;
            }
        }
    }


    IEnumerator loadLevel(string _level)
    {
        playSfx(menuTapSfx);
        objectTapped.transform.localScale = new Vector3(6.8f, 0.001f, 2.2f);
        nowLoading.canFade = true;
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene(_level);
    }

    IEnumerator quitLevel(string _level)
    {
        playSfx(menuTapSfx);
        nowLoading.canFade = true;
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene(_level);
    }

    void playSfx(AudioClip _sfx)
    {
        GetComponent<AudioSource>().clip = _sfx;
        if (!GetComponent<AudioSource>().isPlaying)
            GetComponent<AudioSource>().Play();
    }




}
