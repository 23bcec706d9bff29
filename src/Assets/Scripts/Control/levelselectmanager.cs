/*
 * Runs the level-select screen. Each touch or mouse release is raycast into the scene, and the
 * name of the hit object picks one of eighteen buttons mapped to scenes scene1 to scene18. A
 * chosen button first shows an interstitial. loadLevel then plays the tap sound, flattens the
 * button, starts the nowLoading fade and loads the scene half a second later. Escape returns to
 * the scene named menu through quitLevel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class levelselectmanager : MonoBehaviour
{
    /// <summary>
    /// Played for both level-button and Escape transitions.
    /// </summary>
    public AudioClip menuTapSfx;

    /// <summary>
    /// Set by the raycast and read by loadLevel to squash the pressed button, so loadLevel should
    /// only start after a hit has assigned it.
    /// </summary>
    GameObject objectTapped;
    RaycastHit hitInfo;
    Ray ray;

    void Awake()
    {
        // Time.timeScale and AudioListener.volume are global and persist across scene loads, so
        // any values set in an earlier scene are reset to normal here.
        Time.timeScale = 1.0f;
        AudioListener.volume = 1.0f;
        objectTapped = null;
        // Overwrites the stored sound preference with 1 on every visit, whatever it held before.
        PlayerPrefs.SetInt("soundEnabled", 1);

    }


    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep; // prevents the screen from going off while playing

    }
    void Update()
    {
        // Polled every frame; it returns at once when no release happened.
        inputManager();
        //IF PRESSED ESC TO END APPLICATION
        if (Input.GetKey(KeyCode.Escape))
        {
            // GetKey stays true on every frame the key is held, so a hold starts one quitLevel
            // coroutine per frame, and each ends in the same load of menu.
            StartCoroutine(quitLevel("menu"));
        }
    }

    void inputManager()
    {
        //GET INPUT
        if (Input.touches.Length > 0 && Input.touches[0].phase == TouchPhase.Ended)
        {
            // Only the first touch counts, and only when it is released.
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

            // Matching is by exact GameObject name; a hit on an object with any other name does
            // nothing.
            switch (objectTapped.name)
            {
                case "MenuButton_01":
                    // Every button follows the same pattern. It shows the preloaded interstitial
                    // if one is ready, otherwise it calls ReklamScript.InsterstitialGoster. Then
                    // it starts loadLevel in the same frame, so the load is timed only by
                    // loadLevel's half-second wait, not by the ad.
                    if (AppLovin.HasPreloadedInterstitial())
                        AppLovin.ShowInterstitial();
                    else
                        ReklamScript.InsterstitialGoster();
                    // LoadScene finds scenes by name, so each sceneN has to be in the build's
                    // scene list. Button N maps to sceneN; for example, MenuButton_07 loads
                    // scene7.
                    StartCoroutine(loadLevel("scene1"));
                    break;
                case "MenuButton_02":
                    if (AppLovin.HasPreloadedInterstitial())
                        AppLovin.ShowInterstitial();
                    else
                        ReklamScript.InsterstitialGoster();
                    StartCoroutine(loadLevel("scene2"));
                    break;
                case "MenuButton_03":
                    if (AppLovin.HasPreloadedInterstitial())
                        AppLovin.ShowInterstitial();
                    else
                        ReklamScript.InsterstitialGoster();
                    StartCoroutine(loadLevel("scene3"));
                    break;
                case "MenuButton_04":
                    if (AppLovin.HasPreloadedInterstitial())
                        AppLovin.ShowInterstitial();
                    else
                        ReklamScript.InsterstitialGoster();
                    StartCoroutine(loadLevel("scene4"));
                    break;
                case "MenuButton_05":
                    if (AppLovin.HasPreloadedInterstitial())
                        AppLovin.ShowInterstitial();
                    else
                        ReklamScript.InsterstitialGoster();
                    StartCoroutine(loadLevel("scene5"));
                    break;
                case "MenuButton_06":
                    if (AppLovin.HasPreloadedInterstitial())
                        AppLovin.ShowInterstitial();
                    else
                        ReklamScript.InsterstitialGoster();
                    StartCoroutine(loadLevel("scene6"));
                    break;
                case "MenuButton_07":
                    if (AppLovin.HasPreloadedInterstitial())
                        AppLovin.ShowInterstitial();
                    else
                        ReklamScript.InsterstitialGoster();
                    StartCoroutine(loadLevel("scene7"));
                    break;
                case "MenuButton_08":
                    if (AppLovin.HasPreloadedInterstitial())
                        AppLovin.ShowInterstitial();
                    else
                        ReklamScript.InsterstitialGoster();
                    StartCoroutine(loadLevel("scene8"));
                    break;
                case "MenuButton_09":
                    if (AppLovin.HasPreloadedInterstitial())
                        AppLovin.ShowInterstitial();
                    else
                        ReklamScript.InsterstitialGoster();
                    StartCoroutine(loadLevel("scene9"));
                    break;
                case "MenuButton_10":
                    if (AppLovin.HasPreloadedInterstitial())
                        AppLovin.ShowInterstitial();
                    else
                        ReklamScript.InsterstitialGoster();
                    StartCoroutine(loadLevel("scene10"));
                    break;
                case "MenuButton_11":
                    if (AppLovin.HasPreloadedInterstitial())
                        AppLovin.ShowInterstitial();
                    else
                        ReklamScript.InsterstitialGoster();
                    StartCoroutine(loadLevel("scene11"));
                    break;
                case "MenuButton_12":
                    if (AppLovin.HasPreloadedInterstitial())
                        AppLovin.ShowInterstitial();
                    else
                        ReklamScript.InsterstitialGoster();
                    StartCoroutine(loadLevel("scene12"));
                    break;
                case "MenuButton_13":
                    if (AppLovin.HasPreloadedInterstitial())
                        AppLovin.ShowInterstitial();
                    else
                        ReklamScript.InsterstitialGoster();
                    StartCoroutine(loadLevel("scene13"));
                    break;
                case "MenuButton_14":
                    if (AppLovin.HasPreloadedInterstitial())
                        AppLovin.ShowInterstitial();
                    else
                        ReklamScript.InsterstitialGoster();
                    StartCoroutine(loadLevel("scene14"));
                    break;
                case "MenuButton_15":
                    if (AppLovin.HasPreloadedInterstitial())
                        AppLovin.ShowInterstitial();
                    else
                        ReklamScript.InsterstitialGoster();
                    StartCoroutine(loadLevel("scene15"));
                    break;
                case "MenuButton_16":
                    if (AppLovin.HasPreloadedInterstitial())
                        AppLovin.ShowInterstitial();
                    else
                        ReklamScript.InsterstitialGoster();
                    StartCoroutine(loadLevel("scene16"));
                    break;
                case "MenuButton_17":
                    if (AppLovin.HasPreloadedInterstitial())
                        AppLovin.ShowInterstitial();
                    else
                        ReklamScript.InsterstitialGoster();
                    StartCoroutine(loadLevel("scene17"));
                    break;
                case "MenuButton_18":
                    if (AppLovin.HasPreloadedInterstitial())
                        AppLovin.ShowInterstitial();
                    else
                        ReklamScript.InsterstitialGoster();
                    // To add a level, add a case whose button name and scene name match existing
                    // objects and scenes.
                    StartCoroutine(loadLevel("scene18"));
                    break;
            }
        }
    }


    /// <summary>
    /// Shows the press and the fade, then switches scene after 0.5 s.
    /// </summary>
    IEnumerator loadLevel(string _level)
    {
        playSfx(menuTapSfx);
        // The button gets fixed values, not a scale relative to its current size: every button
        // ends at x 6.8, y 0.001, z 2.2, which flattens it almost to zero height.
        objectTapped.transform.localScale = new Vector3(6.8f, 0.001f, 2.2f);
        // A static flag that nowLoading reads to begin its fade. It is set before the wait so the
        // fade runs during the half-second delay.
        nowLoading.canFade = true;
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene(_level);
    }

    /// <summary>
    /// Same as loadLevel but without touching objectTapped, so it also works when nothing was
    /// tapped.
    /// </summary>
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
