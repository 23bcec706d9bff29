/*
 * Moves a troop toward its target base and, on reaching it, settles the fight, then destroys the
 * troop.
 */
using UnityEngine;

public class troopMover : MonoBehaviour
{
    /// <summary>
    /// The casts in arrive depend on these values matching baseManager.baseSide's captured, enemy
    /// and outlander.
    /// </summary>
    public enum troopSide { captured = 0, enemy = 2, outlander = 3 } // the fighting sides, valued as in baseManager.baseSide
    public enum troopType { ground, aerial }

    public troopSide troopAlliance;
    public troopType troopAppliance;
    public int troopCount;
    public GameObject target;
    public float speed = 3.0f;

    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, target.transform.position, speed * Time.deltaTime);
        // MoveTowards lands exactly on the target once within one frame's step.
        if ((transform.position - target.transform.position).magnitude < 0.01f)
            arrive();
    }

    void arrive()
    {
        baseManager _base = target.GetComponent<baseManager>();
        if (_base.baseAlliance == (baseManager.baseSide)troopAlliance) // station with its own side
        {
            _base.troops += troopCount;
        }
        else if (troopCount > _base.troops) // outnumbered defenders: the base changes side with what is left
        {
            // 8 troops against a base holding 5 take it with 3 left.
            _base.baseAlliance = (baseManager.baseSide)troopAlliance;
            _base.troops = troopCount - _base.troops;
            print(target.name + " captured");
        }
        else
        {
            // A tie also lands here: 5 against 5 leaves 0 troops on the old side.
            _base.troops -= troopCount;
        }
        Destroy(gameObject);
    }
}
