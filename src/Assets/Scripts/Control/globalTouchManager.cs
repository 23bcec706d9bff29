/*
 * Turns taps and mouse releases on the battlefield into base selections and troop orders. While
 * gameManager.GameIsFinished is false, Update starts touchManager every frame; it raycasts the
 * release point and branches on the hit object's tag, its baseManager.baseAlliance and the current
 * selection. Selection lives in static fields shared with other scripts. A first tap on a captured
 * base half-selects it, a second tap on the same base double-selects it, and a tap on another base
 * from a selected one sets canCreateTroops on the selected base. sceneGraph supplies neighbour
 * highlighting and the reach check.
 */
using System.Collections;
using UnityEngine;

public class globalTouchManager : MonoBehaviour
{
    //SCENE DATA
    public GameObject selectionCircle;
    /// <summary>
    /// Set when the circle is placed under a base and cleared by deactiveSelection; nothing in this
    /// file reads it.
    /// </summary>
    public static GameObject selectionCircleTarget;
    public static GameObject[] baseObjects;
    /// <summary>
    /// Null means nothing is selected, and the whole case chain keys on it. In this file it is only
    /// given a base by the two selection makers, and both are reached only after a captured-base
    /// check.
    /// </summary>
    public static GameObject selectedBase;
    public static int selectionLevel; //selection level 0 : none, 1: half , 2: double

    //INPUT DATA
    public static GameObject objectTapped;
    /// <summary>
    /// Both input branches require this to be true. Awake sets it and nothing in this file clears
    /// it, so blocking taps is left to other scripts.
    /// </summary>
    public static bool tapEnabled;
    RaycastHit hitInfo;
    Ray ray;

    void Awake()
    {
        tapEnabled = true;
        // Taken once, so deactiveSelection only resets bases that carried the Base tag when this
        // Awake ran.
        baseObjects = GameObject.FindGameObjectsWithTag("Base");
        // Gives objectTapped a non-null value before the first tap; the first successful raycast
        // overwrites it.
        objectTapped = GameObject.FindGameObjectWithTag("Deactivator"); //initialization

    }

    /// <summary>
    /// Static fields outlive scene loads in Unity, so the selection is reset here; otherwise a
    /// reloaded level would start with the previous selection.
    /// </summary>
    IEnumerator Start()
    {
        selectedBase = null;
        selectionLevel = 0;
        selectionCircleTarget = null;
        yield return new WaitForSeconds(1.0f);
    }

    void Update()
    {
        // A new coroutine starts every frame, and it ends at once unless a release happened this
        // frame.
        if (gameManager.GameIsFinished==false)
            StartCoroutine(touchManager());
    }

    /// <summary>
    /// Handles one release: it picks the screen point and raycasts, then runs the circle block, the
    /// Deactivator check and a single else-if chain of ten cases. Only the order cases yield,
    /// waiting 0.02 s before clearing the selection.
    /// </summary>
    IEnumerator touchManager()
    {
        //GET INPUT
        if (Input.touches.Length > 0 && Input.touches[0].phase == TouchPhase.Ended && tapEnabled == true)
        {
            // Only the first touch counts, and only in its Ended phase, so actions fire when the
            // finger lifts rather than when it presses.
            ray = Camera.main.ScreenPointToRay(Input.touches[0].position);
        }
        else if (Input.GetMouseButtonUp(0) && tapEnabled == true)
        {
            // A mouse release is used when there is no ended touch, so the same logic runs with a
            // mouse.
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);


        }
        else
            yield break;
        //****************************************************************RAY CASTING

        if (Physics.Raycast(ray, out hitInfo))
        {
            // Kept in the static field because makeBaseHalfSelected and makeBaseFullSelected read
            // the hit from there rather than from a parameter.
            objectTapped = hitInfo.transform.gameObject;

            //IF THE PLAYER TAPPED A BASE FOR THE FIRST TIME
            if (objectTapped.tag == "Base" && selectedBase == null)
            {
                // This block runs only while nothing is selected, so once a base is selected,
                // tapping another base moves neither the circle nor its target. Neutral bases
                // never get the circle.
                if (objectTapped.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.captured || //reveal circle & scale if tapped target is controlled or enemy or outlander base
               objectTapped.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.enemy ||
               objectTapped.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.outlander)
                {
                    print("Tapped base name: " + objectTapped.name + " - " + Time.time);
                    // Example: a base at (3, 0, 5) with scale (2, 1, 2) puts the circle at (3,
                    // -0.05, 4.65) with x scale 2.6 and z scale 1.2, keeping the circle's own y
                    // scale.
                    selectionCircle.transform.position = objectTapped.transform.position - new Vector3(0, 0.05f, 0.35f); // make circle follow tapped target
                    selectionCircle.transform.localScale = new Vector3(objectTapped.transform.localScale.x * 1.3f, selectionCircle.transform.localScale.y, objectTapped.transform.localScale.z * 0.6f); // make circle size equal tapped target
                    selectionCircleTarget = objectTapped; //Assign circle target
                }

            }
            //****************************************************************END CASE


            //IF THE PLAYER TAPPED A DESELECTOR
            if (objectTapped.tag == "Deactivator") //if the player tapped a deactivator, deselect everything
            {
                // Runs before the case chain; every case below requires the Base tag, so none of
                // them can fire for a Deactivator hit.
                deactiveSelection();
            }
            //****************************************************************END CASE

            //SELECTION 1 or 2 SCENARIOS(LEVELS)
            //CASE 1: A CONTROLLED BASE (CAPTURED) IS TAPPED(SELECTED) FOR THE FIRST TIME
            if (objectTapped.tag == "Base" && objectTapped.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.captured && selectedBase == null)
            {
                // The circle block above also ran with selectedBase still null, so a first tap on
                // a captured base both places the circle and half-selects it. Because the chain
                // uses else-if, the newly set selectedBase cannot reach case 2 in the same tap.
                makeBaseHalfSelected();
            }
            //***************************************************************END CASE 1

            //CASE 2: SELECT AGAIN A PREVIOUSLY SELECTED BASE UNIT
            else if (objectTapped.tag == "Base" && objectTapped.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.captured && selectedBase != null && selectedBase == objectTapped) // only get into here if you already tapped a controlled object first time and tap it again
            {
                // A second tap on the selected base raises it to level 2; any further tap on it
                // lands here again and repeats the same calls.
                makeBaseFullSelected();
            }
            //***************************************************************END CASE 2

            //CASE 3: TARGET A CAPTURED BASE WITH INTENTION TO STATION TROOPS
            else if (objectTapped.tag == "Base" && objectTapped.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.captured && selectedBase != null && (selectedBase.GetComponent<baseManager>().baseAppliance == baseManager.baseType.ground) && selectedBase != objectTapped)
            {
                // The target is passed first and the selected base second, so the check looks for
                // the target's nodeID in the selected base's nodesInReach. Only one-hop neighbours
                // of the sender pass. Unlike cases 4 to 6, this case does not test selectedBase's
                // alliance; in this file selectedBase is only ever set to a captured base.
                if (sceneGraph.checkPathBetweenBases(objectTapped, selectedBase))
                {
                    selectedBase.GetComponent<baseManager>().canCreateTroops = true;
                    // canCreateTroops is raised while the selection flags are still set, and they
                    // are cleared 0.02 s later. Update keeps starting coroutines during this wait.
                    yield return new WaitForSeconds(0.02f);
                    deactiveSelection();
                }
                else
                {
                    print("There is no way!");
                    // A failed reach check also clears the whole selection, so the player has to
                    // select again.
                    deactiveSelection();
                }
            }
            //***************************************************************END CASE 3

            //CASE 4: TARGET AN UNCONTROLLED BASE WITH INTENTION TO CONQUER
            else if (objectTapped.tag == "Base" && objectTapped.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.neutral && selectedBase != null && (selectedBase.GetComponent<baseManager>().baseAppliance == baseManager.baseType.ground) && selectedBase.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.captured && selectedBase != objectTapped)
            {
                // Same order flow as case 3 for a neutral target, with the selected base also
                // required to be captured.
                if (sceneGraph.checkPathBetweenBases(objectTapped, selectedBase))
                {
                    selectedBase.GetComponent<baseManager>().canCreateTroops = true;
                    yield return new WaitForSeconds(0.02f);
                    deactiveSelection();
                }
                else
                {
                    print("There is no way!");
                    deactiveSelection();
                }
            }
            //***************************************************************END CASE 4

            //CASE 5: TARGET AN ENEMY BASE WITH INTENTION TO CONQUER OR DEPLOY ASSETS
            else if (objectTapped.tag == "Base" && objectTapped.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.enemy && selectedBase != null && (selectedBase.GetComponent<baseManager>().baseAppliance == baseManager.baseType.ground) && selectedBase.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.captured && selectedBase != objectTapped)
            {
                if (sceneGraph.checkPathBetweenBases(objectTapped, selectedBase))
                {
                    selectedBase.GetComponent<baseManager>().canCreateTroops = true;
                    yield return new WaitForSeconds(0.02f);
                    deactiveSelection();
                }
                else
                {
                    print("There is no way!");
                    deactiveSelection();
                }
            }
            //***************************************************************END CASE 5

            //CASE 6: TARGET AN OUTLANDER BASE WITH INTENTION TO CONQUER OR DEPLOY ASSETS
            else if (objectTapped.tag == "Base" && objectTapped.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.outlander && selectedBase != null && (selectedBase.GetComponent<baseManager>().baseAppliance == baseManager.baseType.ground) && selectedBase.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.captured && selectedBase != objectTapped)
            {
                if (sceneGraph.checkPathBetweenBases(objectTapped, selectedBase))
                {
                    selectedBase.GetComponent<baseManager>().canCreateTroops = true;
                    yield return new WaitForSeconds(0.02f);
                    deactiveSelection();
                }
                else
                {
                    print("There is no way!");
                    deactiveSelection();
                }
            }
            //***************************************************************END CASE 6

            //CASE 7: A AERIAL UNIT TARGETS AN CAPTURED BASE
            else if (objectTapped.tag == "Base" && objectTapped.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.captured && selectedBase != null && selectedBase.GetComponent<baseManager>().baseAppliance == baseManager.baseType.aerial && selectedBase.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.captured && selectedBase != objectTapped)
            {
                // Aerial sources skip the reach check. In cases 7 to 10, any captured, neutral,
                // enemy or outlander base other than the selected one is a valid target, as long
                // as the selected base is captured.
                selectedBase.GetComponent<baseManager>().canCreateTroops = true;
                yield return new WaitForSeconds(0.02f);
                deactiveSelection();
            }
            //***************************************************************END CASE 7

            //CASE 8: A AERIAL UNIT TARGETS AN UNCONTROLLED BASE
            else if (objectTapped.tag == "Base" && objectTapped.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.neutral && selectedBase != null && selectedBase.GetComponent<baseManager>().baseAppliance == baseManager.baseType.aerial && selectedBase.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.captured && selectedBase != objectTapped)
            {
                selectedBase.GetComponent<baseManager>().canCreateTroops = true;
                yield return new WaitForSeconds(0.02f);
                deactiveSelection();
            }
            //***************************************************************END CASE 8

            //CASE 9: A AERIAL UNIT TARGETS AN ENEMY BSE
            else if (objectTapped.tag == "Base" && objectTapped.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.enemy && selectedBase != null && selectedBase.GetComponent<baseManager>().baseAppliance == baseManager.baseType.aerial && selectedBase.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.captured && selectedBase != objectTapped)
            {
                selectedBase.GetComponent<baseManager>().canCreateTroops = true;
                yield return new WaitForSeconds(0.02f);
                deactiveSelection();
            }
            //***************************************************************END CASE 9

            //CASE 10: A AERIAL UNIT TARGETS AN OUTLANDER BASE
            else if (objectTapped.tag == "Base" && objectTapped.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.outlander && selectedBase != null && selectedBase.GetComponent<baseManager>().baseAppliance == baseManager.baseType.aerial && selectedBase.GetComponent<baseManager>().baseAlliance == baseManager.baseSide.captured && selectedBase != objectTapped)
            {
                selectedBase.GetComponent<baseManager>().canCreateTroops = true;
                yield return new WaitForSeconds(0.02f);
                deactiveSelection();
            }
            //***************************************************************END CASE 10
        }

    }
    //selection level maker
    void makeBaseFullSelected()
    {
        // isHalfSelected is not cleared here, so a double-selected base carries both flags until
        // deactiveSelection runs.
        objectTapped.GetComponent<baseManager>().isDoubleSelected = true;
        objectTapped.GetComponent<baseManager>().getTotalSelectedUnits();
        // The half selection already highlighted these neighbours; this sets the same flags again.
        sceneGraph.highlightNeighbours(objectTapped);
        selectedBase = objectTapped;
        selectionLevel = 2;
    }

    void makeBaseHalfSelected()
    {
        objectTapped.GetComponent<baseManager>().isHalfSelected = true;
        objectTapped.GetComponent<baseManager>().getTotalSelectedUnits();
        sceneGraph.highlightNeighbours(objectTapped);
        selectedBase = objectTapped;
        selectionLevel = 1;
    }

    //selection base deactivator
    public void deactiveSelection()
    {
        // Clears all three flags on every base in the Awake list, not only the selected base and
        // its neighbours, so callers need not track which bases were flagged.
        for (int i = 0; i < baseObjects.Length; i++) // reset every base object
        {
            baseObjects[i].GetComponent<baseManager>().isHalfSelected = false;
            baseObjects[i].GetComponent<baseManager>().isDoubleSelected = false;
            baseObjects[i].GetComponent<baseManager>().isHighlighted = false;
        }
        selectedBase = null;
        selectionLevel = 0;
        // The circle is moved to a fixed spot rather than disabled, so placing it again only needs
        // a new position and scale.
        selectionCircle.transform.position = new Vector3(-12f, 0.19f, 10f); // hide circle
        selectionCircleTarget = null;
        print("Deselected all bases !");



    }

    void playSFX(AudioClip _sfx)
    {
        GetComponent<AudioSource>().clip = _sfx;
        if (!GetComponent<AudioSource>().isPlaying)
            GetComponent<AudioSource>().Play();
    }
}
