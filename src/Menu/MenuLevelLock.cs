/*
 * Unlocks menu levels from saved progress. Start reads the SavedLevel1 to SavedLevel17 keys from
 * PlayerPrefs once and caches them in fields. Update then hides the object for level N+1 whenever
 * level N's cached value equals 1. Because the cached values never change after Start, a level
 * finished during this scene only shows as unlocked after the scene loads again.
 */
using UnityEngine;

public class MenuLevelLock : MonoBehaviour {
    /// <summary>
    /// Covers levels 2 to 18, with no field for level 1, so each object is tied to the level before
    /// it; the fields are declared out of numeric order, but only the names matter.
    /// </summary>
    public GameObject level10Unlocked;
    public GameObject level2Unlocked;
    public GameObject level3Unlocked;
    public GameObject level4Unlocked;
    public GameObject level5Unlocked;
    public GameObject level6Unlocked;
    public GameObject level7Unlocked;
    public GameObject level8Unlocked;
    public GameObject level9Unlocked;
    public GameObject level11Unlocked;
    public GameObject level12Unlocked;
    public GameObject level13Unlocked;
    public GameObject level14Unlocked;
    public GameObject level15Unlocked;
    public GameObject level16Unlocked;
    public GameObject level17Unlocked;
    public GameObject level18Unlocked;
    /// <summary>
    /// These are public, yet Start overwrites whatever the Inspector holds, so editing them there
    /// has no effect at runtime.
    /// </summary>
    public int levelReached1;
    public int levelReached2;
    public int levelReached3;
    public int levelReached4;
    public int levelReached5;
    public int levelReached6;
    public int levelReached7;
    public int levelReached8;
    public int levelReached9;
    public int levelReached10;
    public int levelReached12;
    public int levelReached13;
    public int levelReached14;
    public int levelReached15;
    public int levelReached16;
    public int levelReached17;
    public int levelReached11;
    void Start () {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a level that was never saved counts
        // as not reached and the next level's object stays active.
        levelReached1 = PlayerPrefs.GetInt ("SavedLevel1");
        levelReached2 = PlayerPrefs.GetInt ("SavedLevel2");
        levelReached3 = PlayerPrefs.GetInt ("SavedLevel3");
        levelReached4 = PlayerPrefs.GetInt ("SavedLevel4");
        levelReached5 = PlayerPrefs.GetInt ("SavedLevel5");
        levelReached6 = PlayerPrefs.GetInt ("SavedLevel6");
        levelReached7 = PlayerPrefs.GetInt ("SavedLevel7");
        levelReached8 = PlayerPrefs.GetInt ("SavedLevel8");
        levelReached9 = PlayerPrefs.GetInt ("SavedLevel9");
        levelReached10 = PlayerPrefs.GetInt ("SavedLevel10");

        levelReached11 = PlayerPrefs.GetInt ("SavedLevel11");
        levelReached12 = PlayerPrefs.GetInt ("SavedLevel12");
        levelReached13 = PlayerPrefs.GetInt ("SavedLevel13");
        levelReached14 = PlayerPrefs.GetInt ("SavedLevel14");
        levelReached15 = PlayerPrefs.GetInt ("SavedLevel15");
        levelReached16 = PlayerPrefs.GetInt ("SavedLevel16");
        levelReached17 = PlayerPrefs.GetInt ("SavedLevel17");
    }
    
    /// <summary>
    /// Runs every frame with the same cached values, so each frame repeats the same deactivations.
    /// Only a value of exactly 1 counts: a saved 2 leaves the object active. Nothing here
    /// reactivates an object, so the step only ever hides.
    /// </summary>
    void Update () {
        
        // Example: SavedLevel1 = 1 hides level2Unlocked, while SavedLevel1 = 0 leaves it showing.
        if (levelReached1 == 1) {
            level2Unlocked.SetActive (false);
        }

        if (levelReached2 ==1) {
            level3Unlocked.SetActive (false);
        }

        if (levelReached3 ==1) {
            level4Unlocked.SetActive (false);
        }

        if (levelReached4 ==1) {
            level5Unlocked.SetActive (false);
        }

        if (levelReached5 ==1) {
            level6Unlocked.SetActive (false);
        }

        if (levelReached6 ==1) {
            level7Unlocked.SetActive (false);
        }
        
        if (levelReached7 ==1) {
            level8Unlocked.SetActive (false);
        }
        
        if (levelReached8 ==1) {
           level9Unlocked.SetActive (false);
        }
        
        if (levelReached9 ==1) {
            level10Unlocked.SetActive (false);
        }
        
        // Pattern continues: levelReached10 == 1 hides level11Unlocked, up to levelReached17
        // hiding level18Unlocked.
        if (levelReached10 ==1) {
            level11Unlocked.SetActive (false);
        }

        if (levelReached11 ==1) {
            level12Unlocked.SetActive (false);
        }
        if (levelReached12 ==1) {
            level13Unlocked.SetActive (false);
        }
        if (levelReached13 ==1) {
            level14Unlocked.SetActive (false);
        }
        if (levelReached14 ==1) {
            level15Unlocked.SetActive (false);
        }
        if (levelReached15 ==1) {
            level16Unlocked.SetActive (false);
        }
        if (levelReached16 ==1) {
            level17Unlocked.SetActive (false);
        }
        if (levelReached17 ==1) {
            level18Unlocked.SetActive (false);
        }
    }
}
