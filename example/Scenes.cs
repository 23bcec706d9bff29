// The game's scenes, built in code as their scene files would be: objects, scripts, and the fields the inspector sets.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// One clip object is shared as menuTapSfx by the menu, level-select and quit screens.
    /// </summary>
    static readonly AudioClip menuTap = new AudioClip("menuTap", 0.2f);

    // menu, levelselect, quit, scene1 to scene18: levelmenu.nextlevel loads the next build index
    public static (string, Action)[] BuildOrder() =>
        new (string, Action)[] { ("menu", Menu), ("levelselect", LevelSelect), ("quit", Quit) }
            .Concat(Enumerable.Range(1, 18).Select(n => ("scene" + n, (Action)(() => Level(n)))))
            .ToArray();

    static void Menu()
    {
        MenuScreen<menuManager>().menuTapSfx = menuTap;
        Buttons(5);
        // The true flag makes this a prefab, kept out of the scene's objects, so Wake gives its
        // scripts no Awake; musicPlayerAlwaysAlive receives it as musicPlayerObject.
        GameObject music = new GameObject("musicPlayer", true);
        music.AddComponent<AudioSource>().clip = new AudioClip("music", 90f);
        music.AddComponent<musicPlayer>();
        new GameObject("musicPlayerAlwaysAlive").AddComponent<musicPlayerAlwaysAlive>().musicPlayerObject = music;
        new GameObject("ReklamScript").AddComponent<ReklamScript>();
    }

    static void LevelSelect()
    {
        MenuScreen<levelselectmanager>().menuTapSfx = menuTap;
        Buttons(18);
        MenuLevelLock locks = new GameObject("MenuLevelLock").AddComponent<MenuLevelLock>();
        for (int n = 2; n <= 18; n++) // a lock over each level's button but the first
        {
            // Each lock sits 0.5 above its button: for n = 8, ButtonSpot gives (-4.5, 0, 2), so
            // Lock_08 is at (-4.5, 0.5, 2).
            GameObject overlay = Box("Lock_" + n.ToString("00"), ButtonSpot(n) + new Vector3(0, 0.5f, 0), new Vector3(2, 0.2f, 1));
            // The field is found by name, level2Unlocked to level18Unlocked; a name MenuLevelLock
            // does not declare gives null from GetField, and the SetValue call then throws.
            typeof(MenuLevelLock).GetField("level" + n + "Unlocked").SetValue(locks, overlay);
        }
    }

    static void Quit()
    {
        MenuScreen<quitmenu>().menuTapSfx = menuTap;
        Buttons(7);
    }

    static void Level(int number)
    {
        Camera();
        // The ground's centre at -0.5 with height 1 puts its top at y = 0, the level the bases
        // stand on.
        Box("Ground", new Vector3(0, -0.5f, 0), new Vector3(30, 1, 30)).tag = "Deactivator";

        // The troop is a prefab kept out of the scene, carrying its audio and mover scripts; each
        // base gets it as troopPrefab.
        GameObject troop = new GameObject("Troop", true);
        troop.AddComponent<AudioSource>();
        troop.AddComponent<troopMover>();
        troopAudioManager sounds = troop.AddComponent<troopAudioManager>();
        sounds.tauntArray = new[] { new AudioClip("taunt_charge", 1.5f), new AudioClip("taunt_forward", 1.2f) };
        sounds.defaultTankSfx = new[] { new AudioClip("tank", 2f) };
        sounds.defaultPlaneSfx = new[] { new AudioClip("plane", 2f) };

        // the map: node 1 reaches 2 and 3, 3 reaches 4, 4 reaches 5; the outlander base is out of the ground base's reach
        Base("CapturedBase", baseManager.baseSide.captured, baseManager.baseType.ground, 1, new[] { 2, 3 }, 20, -4, 0, troop);
        Base("AerialBase", baseManager.baseSide.captured, baseManager.baseType.aerial, 2, new[] { 1 }, 10, 0, 4, troop);
        Base("NeutralBase", baseManager.baseSide.neutral, baseManager.baseType.ground, 3, new[] { 1, 4 }, 5, 0, -4, troop);
        Base("EnemyBase", baseManager.baseSide.enemy, baseManager.baseType.ground, 4, new[] { 3, 5 }, 8, 5, -3, troop);
        Base("OutlanderBase", baseManager.baseSide.outlander, baseManager.baseType.ground, 5, new[] { 4 }, 6, 5, 4, troop);

        GameObject circle = new GameObject("SelectionCircle");
        circle.transform.position = new Vector3(-12f, 0.19f, 10f);
        new GameObject("globalTouchManager").AddComponent<globalTouchManager>().selectionCircle = circle;
        new GameObject("sceneGraph").AddComponent<sceneGraph>();

        gameManager game = new GameObject("gameManager").AddComponent<gameManager>();
        game.levelNumber = number;
        // The level-complete menu starts inactive; gameManager activates it once every base in
        // sceneGraph.basesInTheScene is on the captured side.
        game.levelCompleteMenu = new GameObject("LevelCompleteMenu");
        game.levelCompleteMenu.SetActive(false);
        levelmenu menu = new GameObject("levelmenu").AddComponent<levelmenu>();
        menu.pausemenu = new GameObject("PauseMenu");
        menu.pausemenu.AddComponent<Timestop>();
        menu.pausemenu.SetActive(false);

        GameObject cloud = new GameObject("Cloud");
        cloud.transform.position = new Vector3(-10, 3, 6);
        cloud.AddComponent<Renderer>().material.color = new Color(0.8f, 0.8f, 0.8f, 1);
        cloud.AddComponent<resetMaterialColor>();
        cloud.AddComponent<CloudMover>();

        GameObject siren = new GameObject("SirenPlane");
        siren.AddComponent<Renderer>().material.color = new Color(1, 0, 0, 1);
        siren.AddComponent<AudioSource>();
        siren.AddComponent<sirenPlaneManager>().sirenSfx = new AudioClip("siren", 3f);

        GameObject stone = new GameObject("Stone");
        stone.AddComponent<stone>();
        new GameObject("WaveCircle").AddComponent<waveCircleManager>().target = stone;
    }

    static void Base(string name, baseManager.baseSide side, baseManager.baseType type, int node, int[] reach, int troops, float x, float z, GameObject troop)
    {
        // A unit box centred at y = 0.5 stands on the ground's top face.
        GameObject place = Box(name, new Vector3(x, 0.5f, z), new Vector3(1, 1, 1));
        place.tag = "Base";
        place.AddComponent<Renderer>().material.color = new Color(0.5f, 0.5f, 0.5f, 1);
        baseManager manager = place.AddComponent<baseManager>();
        manager.baseAlliance = side;
        manager.baseAppliance = type;
        manager.nodeID = node;
        manager.nodesInReach = reach;
        manager.troops = troops;
        manager.troopPrefab = troop;
    }

    // a menu screen: the camera, its manager with an audio source, and the loading overlay
    static T MenuScreen<T>() where T : MonoBehaviour, new()
    {
        Camera();
        GameObject overlay = new GameObject("NowLoading");
        // The overlay starts fully transparent; nowLoading raises its alpha to 1 over half a
        // second once nowLoading.canFade is set.
        overlay.AddComponent<Renderer>().material.color = new Color(0, 0, 0, 0);
        overlay.AddComponent<nowLoading>();
        // The object takes the script's type name, such as menuManager, which Host's show command
        // can then look up.
        GameObject manager = new GameObject(typeof(T).Name);
        // The AudioSource goes on before T, so it is already on the object when AddComponent runs
        // T's Awake.
        manager.AddComponent<AudioSource>();
        return manager.AddComponent<T>();
    }

    static void Camera()
    {
        // The MainCamera tag is what Unity's Camera.main finds, and Host's tap relies on
        // Camera.main to turn an object's position into a screen point.
        GameObject view = new GameObject("Main Camera") { tag = "MainCamera" };
        view.transform.position = new Vector3(0, 20, 0);
        view.AddComponent<Camera>();
    }

    static void Buttons(int count)
    {
        for (int n = 1; n <= count; n++)
            Box("MenuButton_" + n.ToString("00"), ButtonSpot(n), new Vector3(2, 0.2f, 1));
    }

    /// <summary>
    /// Six buttons a row, 3 apart from x = -7.5 to 7.5; integer division drops each later row 2 in
    /// z from 4, so n = 7 gives (-7.5, 0, 2) and n = 18 gives (7.5, 0, 0).
    /// </summary>
    static Vector3 ButtonSpot(int n) => new Vector3((n - 1) % 6 * 3 - 7.5f, 0, 4 - (n - 1) / 6 * 2);

    static GameObject Box(string name, Vector3 position, Vector3 scale)
    {
        GameObject box = new GameObject(name);
        box.transform.position = position;
        box.transform.localScale = scale;
        box.AddComponent<BoxCollider>();
        return box;
    }
}
