/*
 * Runs one base of the map. Each frame it sends a troop when another script sets canCreateTroops
 * and points globalTouchManager.objectTapped at the target, then paints its material by selection
 * state. getTotalSelectedUnits decides how many troops leave and what the player would send.
 */
using UnityEngine;

public class baseManager : MonoBehaviour
{
    public enum baseSide { captured, neutral, enemy, outlander } // captured: the player's
    public enum baseType { ground, aerial }

    public baseSide baseAlliance;
    public baseType baseAppliance;
    public int nodeID;
    public int[] nodesInReach; // node IDs this base has a path to
    public int troops;
    public GameObject troopPrefab;
    public bool isHalfSelected;
    public bool isDoubleSelected;
    public bool isHighlighted;
    public bool canCreateTroops;
    Color plainColor;

    void Start()
    {
        plainColor = GetComponent<Renderer>().material.color;
    }

    void Update()
    {
        if (canCreateTroops) // send the selected troops to the tapped base as one troop
        {
            // The flag is cleared before the spawn, so each time it is set exactly one troop
            // leaves.
            canCreateTroops = false;
            int _units = getTotalSelectedUnits();
            GameObject _troop = Instantiate(troopPrefab, transform.position, transform.rotation);
            troopMover _mover = _troop.GetComponent<troopMover>();
            // The casts keep each enum's underlying number, so side and type carry over by their
            // position in the enums.
            _mover.troopAlliance = (troopMover.troopSide)baseAlliance;
            _mover.troopAppliance = (troopMover.troopType)baseAppliance;
            _mover.troopCount = _units;
            _mover.target = globalTouchManager.objectTapped;
            troops -= _units;
            print("Sent " + _units + " troops from " + name + " to " + _mover.target.name);
        }

        //SHOW THE SELECTION STATE
        if (isHalfSelected || isDoubleSelected)
            GetComponent<Renderer>().material.color = new Color(0, 1, 0, 1);
        else if (isHighlighted)
            GetComponent<Renderer>().material.color = new Color(1, 1, 0, 1);
        else
            GetComponent<Renderer>().material.color = plainColor;
    }

    public int getTotalSelectedUnits()
    {
        // Double wins over half. Half uses integer division, so 21 troops give 10 and 1 troop
        // gives 0.
        if (isDoubleSelected)
            return troops;
        if (isHalfSelected)
            return troops / 2;
        return 0;
    }
}
