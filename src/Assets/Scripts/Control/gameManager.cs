using UnityEngine;

public class gameManager : MonoBehaviour
{
    public static bool GameIsFinished;
    public int levelNumber;
    public GameObject levelCompleteMenu;

    void Awake()
    {
        GameIsFinished = false;
        Time.timeScale = 1.0f; // a level replayed from the pause menu starts running
    }

    void Update()
    {
        if (GameIsFinished)
            return;
        foreach (GameObject _base in sceneGraph.basesInTheScene)
        {
            if (_base.GetComponent<baseManager>().baseAlliance != baseManager.baseSide.captured)
                return;
        }
        //EVERY BASE IS CAPTURED: THE LEVEL IS WON
        GameIsFinished = true;
        PlayerPrefs.SetInt("SavedLevel" + levelNumber, 1);
        levelCompleteMenu.SetActive(true);
        print("Level " + levelNumber + " complete!");
    }
}
